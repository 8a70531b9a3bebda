/*
 * Validates a shift being saved. A shift is rejected when a stored in-shift workday record already
 * exists. It is also rejected when two overtimes share a type, or when an overtime window overlaps
 * any of its four entry or exit times. Shift parts and rest parts are rejected when their lengths
 * are inconsistent or their day type is undefined. Clock times are turned into minutes since
 * midnight before they are compared. The part validators first collect every failed rule, then
 * throw one exception that carries all the statuses and the part title; a null part throws at
 * once.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using Dalnoro.Common;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using Dalnoro.Business.Dalnoro;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewShiftComponent : NewBaseComponent
    {

        private void ValidateNoDuplicateShift(NewShift current)
        {

            // Copying the weekday list means a null InShiftDaysOfWeek becomes an empty list
            // instead of failing in Any().
            List<short> WeekDaysInShift = new List<short>();
            if (current.InShiftDaysOfWeek != null)
            {
                WeekDaysInShift.AddRange(current.InShiftDaysOfWeek);
            }
            // The predicate matches any stored record flagged both in-shift and workday. The three
            // flags passed are all true when at least one weekday is listed and all false
            // otherwise. Any match throws InShiftExist.
            if (this.GetEntityBy(iq => iq.IsInShift && iq.IsWorkDay, WeekDaysInShift.Any(), WeekDaysInShift.Any(), WeekDaysInShift.Any()).FirstOrDefault() != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InShiftExist, string.Format("{0}", "تاريخ وارد شده بين تاريخ شيفت هاي در جريان وجود دارد", "در شيفت  " + current));
            }
        }

        private static void ValidateOverTimes(NewShift current)
        {

            // Nothing is checked when the shift has no overtimes.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(current.OverTimes))
            {
                foreach (var OverTime in current.OverTimes)
                {
                    // Each overtime is compared against every other entry, and a second one with
                    // the same OverTimeType fails the whole shift with DuplicateOverTime.
                    if (current.OverTimes.Any(o => o != OverTime && o.OverTimeType == OverTime.OverTimeType))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.DuplicateOverTime);
                    }

                    // This gives minutes since midnight: 8:30 becomes 60*8+30 = 510, and with hour
                    // 0 only the minutes count, so 0:45 becomes 45.
                    var overTimeStart = OverTime.StartHour > 0
                        ? 60 * OverTime.StartHour + Convert.ToInt32(OverTime.StartMinute)
                        : Convert.ToInt32(OverTime.StartMinute);
                    var overTimeEnd = OverTime.EndHour > 0
                        ? 60 * OverTime.EndHour + Convert.ToInt32(OverTime.EndMinute)
                        : Convert.ToInt32(OverTime.EndMinute);
                    // The floating length is passed to GetOverlap together with each of the four
                    // boundary times.
                    var floatingLength = Convert.ToInt32(current.FloatingLength);

                    var firstEntry = current.FirstEntryHour > 0
                        ? 60 * current.FirstEntryHour + Convert.ToInt32(current.FirstEntryMinute)
                        : Convert.ToInt32(current.FirstEntryMinute);
                    // A positive overlap between the overtime window and the first entry time
                    // rejects the shift with FalseOverTime. The same test is repeated for first
                    // exit, second entry and second exit.
                    if (TimeHelper.GetOverlap(overTimeStart, overTimeEnd, floatingLength, firstEntry) > 0)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FalseOverTime);
                    }

                    var firstExit = current.FirstExitHour > 0
                        ? 60 * current.FirstExitHour + Convert.ToInt32(current.FirstExitMinute)
                        : Convert.ToInt32(current.FirstExitMinute);
                    if (TimeHelper.GetOverlap(overTimeStart, overTimeEnd, floatingLength, firstExit) > 0)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FalseOverTime);
                    }

                    var secondEntry = current.SecondEntryHour > 0
                        ? 60 * current.SecondEntryHour + Convert.ToInt32(current.SecondEntryMinute)
                        : Convert.ToInt32(current.SecondEntryMinute);
                    if (TimeHelper.GetOverlap(overTimeStart, overTimeEnd, floatingLength, secondEntry) > 0)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FalseOverTime);
                    }

                    var secondExit = current.SecondExitHour > 0
                        ? 60 * current.SecondExitHour + Convert.ToInt32(current.SecondExitMinute)
                        : Convert.ToInt32(current.SecondExitMinute);
                    if (TimeHelper.GetOverlap(overTimeStart, overTimeEnd, floatingLength, secondExit) > 0)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.FalseOverTime);
                    }

                    // The rules for a single overtime run only after that overtime has passed the
                    // duplicate and overlap checks.
                    ValidateOverTime(OverTime);
                }

            }
        }

        private static void NoOpShiftCheck(NewShift current)
        {
        }

        private static void ValidateShiftPart(NewShiftPart entity)
        {
            StringBuilder message = new StringBuilder();
            var errorStatuses = new List<OperationResultStatus>();

            // A missing part throws at once. The later rules collect statuses instead, so one
            // exception reports every failure.
            if (entity == null) throw new InputParameterValidationException(OperationResultStatus.NoTimeSpentInformationIsNotAvailable);

            // Work length must be strictly greater than prime length, so 480 against 480 fails.
            if (entity.DailyWorkTimeLength <= entity.DailyPrimeTimeLength)
                errorStatuses.Add(OperationResultStatus.RegularWorkingTimeNotBiggerThanRegularOvertime);

            // This rule and the next add the same status, so a part that breaks both reports it
            // twice.
            if (entity.DailyOverTimeLength > entity.DailyWorkTimeLengthShiftLimit)
                errorStatuses.Add(OperationResultStatus.OverTimringTimeBiggerThanShiftWorkingRegularTime);

            if (entity.DailyPrimeOverTimeLength > entity.DailyWorkTimeLengthShiftLimit)
                errorStatuses.Add(OperationResultStatus.OverTimringTimeBiggerThanShiftWorkingRegularTime);

            // DayType must be a named DayTypeEnumeration member, so a numeric value cast outside
            // the enum fails.
            if (!Enum.IsDefined(typeof(DayTypeEnumeration), entity.DayType))
                errorStatuses.Add(OperationResultStatus.EntryTypeIsNotInEntryModeSetOnShift);

            // An empty status list means the part is valid.
            if (errorStatuses.AnyValueExists() == false)
                return;

            // The part title is the only text in the message and identifies which part failed.
            message.AppendLine(string.Format("{0}", entity.Title));
            throw new InputParameterValidationException(errorStatuses.ToArray(), message.ToString());

        }

        private static void ValidateShiftRestPart(NewShiftRestPart entity)
        {
            StringBuilder message = new StringBuilder();
            var errorStatuses = new List<OperationResultStatus>();

            if (entity == null) throw new InputParameterValidationException(OperationResultStatus.NoTimeSpentInformationIsNotAvailable);

            if (entity.DailyWorkTimeLength <= entity.DailyPrimeTimeLength)
                errorStatuses.Add(OperationResultStatus.RegularWorkingTimeNotBiggerThanRegularOvertime);

            // Rest length must lie in the 0 to 1440 range, the number of minutes in a day, as
            // IsBetween judges it.
            if (!entity.RestTimeLength.IsBetween(0, 1440))
                errorStatuses.Add(OperationResultStatus.AtLeastOneBoundaryDontInWorkTime);

            // This is the same day type rule as for shift parts, but it reports a different
            // status.
            if (!Enum.IsDefined(typeof(DayTypeEnumeration), entity.DayType))
                errorStatuses.Add(OperationResultStatus.ShiftPartTypeNotCompatibleWithEnteryType);

            if (errorStatuses.Count <= 0)
                return;

            message.AppendLine(string.Format("{0}", entity.Title));
            throw new InputParameterValidationException(errorStatuses.ToArray(), message.ToString());

        }


    }
}
