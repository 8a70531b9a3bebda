/*
 * Validates shift data and throws a CustomOperationException carrying an OperationResultStatus
 * when a check fails. For overtime, each entry must have a unique overtime type. Its encoded
 * monthly and yearly limits are then compared against the shift's day, week, month and year base
 * durations before ValidateShiftOverTime runs. A shift number must not already be returned by
 * GetShiftByNo. A shift part's times, timetable indexes and custom validators are all checked, and
 * its failures are collected and thrown together in one exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
namespace Dalnoro.Business.Dalnoro.EntityComponents {
    public partial class ShiftComponent : BaseComponent {
        private static void ValidateOverTimeEntries(Shift shift) {
            // The loop runs only when IsCollectionNotNullOrEmpty returns true for ShiftOverTimes.
            if (shift.ShiftOverTimes.IsCollectionNotNullOrEmpty()) {
                foreach (var shiftOverTime in shift.ShiftOverTimes) {
                    // The reference inequality keeps an entry from matching itself. Two entries
                    // sharing an OverTimeTypeID therefore throw on whichever is visited first, and
                    // the scan grows quadratically with the entry count.
                    if (shift.ShiftOverTimes.Any(x => x != shiftOverTime && x.OverTimeTypeID == shiftOverTime.OverTimeTypeID))
                        throw CustomOperationException.Create(OperationResultStatus.DuplicateAssegmentOfOverTimeType);

                    // Each amount is packed as 100 times the amount plus its unit ID, or as just
                    // the unit ID when the amount is not positive. For example, a limit of 8 with
                    // unit ID 2 becomes 802, and a limit of 0 with unit ID 2 becomes 2. A positive
                    // CompareLimits result rejects the configuration.
                    if (OverTimeHelper.CompareLimits(
                            shiftOverTime.MonthOverTimeLimit > 0 ? 100 * shiftOverTime.MonthOverTimeLimit + (int)shiftOverTime.MonthOverTimeLimitUnitID : (int)shiftOverTime.MonthOverTimeLimitUnitID,
                            shiftOverTime.YearOverTimeLimit > 0 ? 100 * shiftOverTime.YearOverTimeLimit + (int)shiftOverTime.YearOverTimeLimitUnitID : (int)shiftOverTime.YearOverTimeLimitUnitID,
                            (int)shift.DurationUnitID,
                            shift.DayBaseDuration > 0 ? 100 * shift.DayBaseDuration + (int)shift.DayBaseDurationUnitID : (int)shift.DayBaseDurationUnitID) > 0)
                        throw CustomOperationException.Create(OperationResultStatus.InvalidOverTimeConfiguration);

                    // These are the same packed monthly and yearly limits, now compared against
                    // the weekly base duration.
                    if (OverTimeHelper.CompareLimits(
                            shiftOverTime.MonthOverTimeLimit > 0 ? 100 * shiftOverTime.MonthOverTimeLimit + (int)shiftOverTime.MonthOverTimeLimitUnitID : (int)shiftOverTime.MonthOverTimeLimitUnitID,
                            shiftOverTime.YearOverTimeLimit > 0 ? 100 * shiftOverTime.YearOverTimeLimit + (int)shiftOverTime.YearOverTimeLimitUnitID : (int)shiftOverTime.YearOverTimeLimitUnitID,
                            (int)shift.DurationUnitID,
                            shift.WeekBaseDuration > 0 ? 100 * shift.WeekBaseDuration + (int)shift.WeekBaseDurationUnitID : (int)shift.WeekBaseDurationUnitID) > 0)
                        throw CustomOperationException.Create(OperationResultStatus.InvalidOverTimeConfiguration);

                    if (OverTimeHelper.CompareLimits(
                            shiftOverTime.MonthOverTimeLimit > 0 ? 100 * shiftOverTime.MonthOverTimeLimit + (int)shiftOverTime.MonthOverTimeLimitUnitID : (int)shiftOverTime.MonthOverTimeLimitUnitID,
                            shiftOverTime.YearOverTimeLimit > 0 ? 100 * shiftOverTime.YearOverTimeLimit + (int)shiftOverTime.YearOverTimeLimitUnitID : (int)shiftOverTime.YearOverTimeLimitUnitID,
                            (int)shift.DurationUnitID,
                            shift.MonthBaseDuration > 0 ? 100 * shift.MonthBaseDuration + (int)shift.MonthBaseDurationUnitID : (int)shift.MonthBaseDurationUnitID) > 0)
                        throw CustomOperationException.Create(OperationResultStatus.InvalidOverTimeConfiguration);

                    // The yearly base duration is the last of the four comparisons.
                    if (OverTimeHelper.CompareLimits(
                            shiftOverTime.MonthOverTimeLimit > 0 ? 100 * shiftOverTime.MonthOverTimeLimit + (int)shiftOverTime.MonthOverTimeLimitUnitID : (int)shiftOverTime.MonthOverTimeLimitUnitID,
                            shiftOverTime.YearOverTimeLimit > 0 ? 100 * shiftOverTime.YearOverTimeLimit + (int)shiftOverTime.YearOverTimeLimitUnitID : (int)shiftOverTime.YearOverTimeLimitUnitID,
                            (int)shift.DurationUnitID,
                            shift.YearBaseDuration > 0 ? 100 * shift.YearBaseDuration + (int)shift.YearBaseDurationUnitID : (int)shift.YearBaseDurationUnitID) > 0)
                        throw CustomOperationException.Create(OperationResultStatus.InvalidOverTimeConfiguration);

                    // Entry-specific checks run only after all four comparisons pass for this
                    // entry.
                    ValidateShiftOverTime(shiftOverTime);
                }
            }
        }

        /// <summary>
        /// This is the one instance method here because it relies on the instance lookup
        /// GetShiftByNo. Any non-null result throws, with the shift number as the message text.
        /// </summary>
        private void ValidateShiftIsUnique(Shift shift) {
            if (GetShiftByNo(shift.No, null) != null)
                throw CustomOperationException.Create(OperationResultStatus.ShiftAlreadyExistsInRepository, string.Format("{0}", shift.No));
        }

        private static void ValidateShiftPart(ShiftPart shiftPart) {
            var sb = new StringBuilder();
            var errorReadOnlyCollection = new List<OperationResultStatus>();
            // The null check comes after the allocations, so a null part throws before anything is
            // added to them.
            if (shiftPart == null)
                throw CustomOperationException.Create(OperationResultStatus.ShiftPartDoesNotExist);
            // Failures are collected instead of thrown at once, so a single exception can report
            // several statuses. Equal from and to times count as a failure.
            if (shiftPart.ToTime <= shiftPart.FromTime)
                errorReadOnlyCollection.Add(OperationResultStatus.ShiftPartInTimetableZeroFlowError);
            if (shiftPart.TimetableStartRowIndex > shiftPart.TimetableLastRowIndex)
                errorReadOnlyCollection.Add(OperationResultStatus.TimetableStartIndexWrongNumber);
            if (shiftPart.TimetableEndRowIndex > shiftPart.TimetableLastRowIndex)
                errorReadOnlyCollection.Add(OperationResultStatus.ShiftPartInTimetableZeroFlowError);
            // Each custom validation result adds its status and a Min/Max fragment to the message.
            foreach (var data in CustomValidatorChecker.CheckValidity(shiftPart, null)) {
                errorReadOnlyCollection.Add(data.Status);
                sb.AppendFormat("{{Min : {0}, Max : {1}}}", data.MinValue, data.MaxValue);
            }
            if (errorReadOnlyCollection.Count < 1)
                return;
            else {
                // The title is appended after the range fragments, and the exception is raised
                // only when at least one status was collected.
                sb.Append(string.Format("{0}", shiftPart.Title));
                throw CustomOperationException.Create(errorReadOnlyCollection, sb.ToString());
            }
        }
    }
}
