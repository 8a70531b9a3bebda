/*
 * Turns each employee's clock records into daily and monthly hourly totals: presence, hourly
 * leaves, missions, and their rounded monthly sums. ProcessEmployees drives the run. For each
 * employee without a prior error it walks the day positions: SetDay moves the calendar position,
 * the day's records are read in order as entry, exit, entry after absence and so on, and
 * ResetAndAddDayData freezes the day's temp parameters into final ones. All card crediting goes
 * through ApplyHourlyCard, and CalculateMonthlyWorkParameters then caps hourly leave and rounds
 * the monthly totals. State passes between steps only through the work object's calendar position
 * and day data, so the call order within a day matters, and custom-routine failures are logged and
 * only flag the day or employee.
 */
#region

using System;
using System.Linq;
using Dalnoro.CustomRoutine;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

#endregion

namespace Singletons
{
    internal sealed partial class HourlyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Configuration handed in at construction and held for the life of the instance.
        /// </summary>
        private readonly NewCalculationHourlyEngineConfiguration _configuration;

        /// <summary>
        /// Only stores the configuration. The per-day and per-month helpers are static, so all
        /// calculation state travels in the employee work objects rather than in instance fields.
        /// </summary>
        public HourlyWorkCalculator(
            NewCalculationHourlyEngineConfiguration configuration)
        {
            _configuration = configuration;
        }

        /// <summary>
        ///     مرخصی های موجه تاخیر
        /// </summary>
        private static CardNumberEnumeration[] MovajahDelayCardNumbers { get; set; } =
            new CardNumberEnumeration[]
            {
                CardNumberEnumeration.FreeHourlyTimeAmountCard,
                CardNumberEnumeration.AnnualLeaveHourly,
                CardNumberEnumeration.SickLeaveHourly,
                CardNumberEnumeration.PregnantMotherHourly
            };

        /// <summary>
        /// Mission cards. ApplyHourlyCard records only counted minutes for these, so a gap longer
        /// than the declared duration adds nothing past that duration. None of these cards is in
        /// the other two lists, so their branches never compete.
        /// </summary>
        private static CardNumberEnumeration[] HourlyMissionCardNumbers { get; set; } =
            new[]
            {
                CardNumberEnumeration.HourlyOfficialMission,
                CardNumberEnumeration.OverTimeOfficialInWorkTimeMission,
                CardNumberEnumeration.OvertimeMissionAfterWorkTime
            };


        /// <summary>
        ///     مرخصی های ساعتی تماما
        /// </summary>
        private static CardNumberEnumeration[] HourlyVacationCardNumbers { get; set; } =
            new CardNumberEnumeration[]
            {
                CardNumberEnumeration.FreeHourlyTimeAmountCard, CardNumberEnumeration.AnnualLeaveHourly,
                CardNumberEnumeration.SickLeaveHourly, CardNumberEnumeration.PregnantMotherHourly,
                CardNumberEnumeration.HourlyDaysOFFPublic, CardNumberEnumeration.HourlyDaysOfFGeneral
            };


        /// <summary>
        /// Changes each element in place and returns the same array. An exception for one employee
        /// is logged with that employee's number and turns into UnknownException on that employee
        /// only. The loop then moves on, so one bad record does not stop the batch.
        /// </summary>
        public NewCalculationHourlyEmployeeWorkData[] ProcessEmployees(NewCalculationHourlyEmployeeWorkData[] employeeWorks)
        {
            foreach (var work in employeeWorks)
                try
                {
                    // Employees that already carry an error code are left untouched, including
                    // their monthly parameters.
                    if (work.CalculationProcessErrorCode != CalculationProcessErrors.None)
                        continue;

                    // With no day positions there are no clock records to walk. The monthly step
                    // still runs on a fresh monthly object, so hourly leave from
                    // TotalHourlyLeaveMinutes and the shift setting is still capped and rounded.
                    if (work.DataFileDaysPosition == null ||
                        work.DataFileDaysPosition.Length == 0)
                    {
                        work.NewCalculationMonthlyWorkParametersTemp = new NewCalculationHourlyMonthlyWorkParameter();
                        CalculateMonthlyWorkParameters(work);
                        continue;
                    }

                    CalculatedWorkData(work);
                }
                catch (Exception ex)
                {
                    var st1 = "Error On Calculation";
                    var tempS = "Employee number is: ";
                    tempS += (work.EmployeeNumber.ToString());
                    ex.LogError(st1, tempS);
                    // Because the error code is set here, a later ProcessEmployees call on the
                    // same array skips this employee via the check at the top of the loop.
                    work.CalculationProcessErrorCode = CalculationProcessErrors.UnknownException;
                }


            return employeeWorks;
        }

        /// <summary>
        /// Walks the employee's day positions in array order, filling each day's temp parameters
        /// from its clock records and freezing them into the final ones. It then runs the monthly
        /// step once after the last day. The monthly object is replaced first, so its totals start
        /// over on every call.
        /// </summary>
        private void CalculatedWorkData(NewCalculationHourlyEmployeeWorkData work)
        {
            ResetMonthlyMatrixValues(work);
            var dataFileDaysPosition = work.DataFileDaysPosition;

            foreach (var dataFileDayPosition in dataFileDaysPosition)
            {
                // SetDay must run before the day data is read below. It moves CurrentDay, points
                // the position at the day's first record, and gives the day a new temp object for
                // the handlers to fill.
                SetDay(work, dataFileDayPosition);
                var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;

                var flags = CalculationProcessFlags.DoNotAllowCorrection |
                            CalculationProcessFlags.FromVacationAndPresence;

                // Days carrying these flags are finalized as they are. None of their records is
                // read, so the temp object created by SetDay is what gets frozen.
                if (dayRelatedDataInInterval.ContainsFlag(flags))
                {
                    ResetAndAddDayData(work);
                    continue;
                }


                // Records are read by position. Index 0 is the first entry, each odd index is an
                // exit closing the pair opened before it, and each even index from 2 on is an
                // entry after an absence. With records at 480, 720, 780 and 1020 the steps are
                // first entry, exit, entry after absence, exit.
                switch (dayRelatedDataInInterval.DataFileInfoCount)
                {
                    // A day with no records only has its temp parameters frozen.
                    case 0:
                    {
                        ResetAndAddDayData(work);
                        break;
                    }
                    // A lone record can only be an entry with no exit. The day is therefore marked
                    // as having a missed record whether or not it is a holiday, and
                    // ProcessLastRecord is not called.
                    case 1:
                    {
                        ProcessFirstEntry(work);
                        work.CalendarMatrixPositionInt.HasMissedIo = true;
                        ResetAndAddDayData(work);
                        break;
                    }
                    default:
                    {
                        // Index 0 is handled outside the loop, which starts at 1 so that every
                        // later record has a previous one to measure from.
                        ProcessFirstEntry(work);

                        for (var index = 1; index < dayRelatedDataInInterval.DataFileInfoCount; index++)
                        {
                            // Moves the current record into the previous slot first. ProcessExit
                            // and ProcessEntryAfterAbsence both measure from the previous record
                            // to the current one.
                            SetDataFileRecord(work, dayRelatedDataInInterval, index);

                            if (index % 2 == 1)
                                ProcessExit(work);
                            else
                                ProcessEntryAfterAbsence(work);
                        }

                        // On holidays both the missed-record mark and the last-record card step
                        // are skipped.
                        if (!dayRelatedDataInInterval.ContainsFlag(CalculationProcessFlags.Holiday))
                        {
                            // An odd count means the last record is an entry that was never
                            // closed. With three records the day ends on entry, exit, entry and is
                            // marked.
                            if (dayRelatedDataInInterval.DataFileInfoCount % 2 == 1)
                                work.CalendarMatrixPositionInt.HasMissedIo = true;
                            // Runs on the final record whether it was an entry or an exit, after
                            // the pairing loop has already used that record.
                            ProcessLastRecord(work);
                        }

                        ResetAndAddDayData(work);
                        break;
                    }
                }
            }

            // Runs once per employee, after every day has been finalized.
            CalculateMonthlyWorkParameters(work);
        }

        /// <summary>
        /// Moves the calendar position from the previous day to dataFileDayPosition and prepares
        /// the day for processing. On a day with no records, the current record index and info keep
        /// the previous day's values; the zero-record path in CalculatedWorkData never reads them.
        /// </summary>
        private static void SetDay(NewCalculationHourlyEmployeeWorkData work, int dataFileDayPosition)
        {
            var matrixPosition = work.CalendarMatrixPositionInt;

            matrixPosition.PreviousDay = matrixPosition.CurrentDay;
            matrixPosition.PreviousDayIndex = matrixPosition.CurrentDayIndex;
            matrixPosition.CurrentDay = dataFileDayPosition;

            var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;

            matrixPosition.CurrentDayIndex = dayRelatedDataInInterval.DayIndex;

            if (dayRelatedDataInInterval.DataFileInfoCount > 0)
            {
                matrixPosition.CurrentDataFileIndex = 0;
                matrixPosition.CurrentDataFileInfo = dayRelatedDataInInterval.DataFileInfos[0];
            }

            // Each day starts with a new temp object, so totals from ApplyHourlyCard and
            // ProcessExit never carry over from the day before.
            dayRelatedDataInInterval.DailyWorkParameterTemp = new NewCalculationHourlyDailyWorkParameterTemp();
        }

        /// <summary>
        /// Replacing the object, rather than zeroing its fields, resets every monthly total at
        /// once.
        /// </summary>
        private static void ResetMonthlyMatrixValues(NewCalculationHourlyEmployeeWorkData work)
        {
            work.NewCalculationMonthlyWorkParametersTemp = new NewCalculationHourlyMonthlyWorkParameter();
        }

        /// <summary>
        /// Freezes the day: the final parameters are built from the temp object, and only then is
        /// the temp slot pointed at the holder's Current value. Swapping these two steps would
        /// freeze the holder's value instead of the day's totals.
        /// </summary>
        private static void ResetAndAddDayData(NewCalculationHourlyEmployeeWorkData work)
        {
            var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;

            dayRelatedDataInInterval.DailyWorkParameterFinal =
                NewCalculationHourlyDailyWorkParameterFinal.FromTemp(dayRelatedDataInInterval.DailyWorkParameterTemp);
            dayRelatedDataInInterval.DailyWorkParameterTemp = CalculationHourlyDailyWorkParameterHolder.Current;
        }

        /// <summary>
        /// Precondition: dataFileIndex must lie within the day's DataFileInfos. CalculatedWorkData
        /// keeps it below DataFileInfoCount.
        /// </summary>
        private static void SetDataFileRecord(NewCalculationHourlyEmployeeWorkData work,
            NewCalculationHourlyDayRelatedDataInInterval dayRelatedDataInInterval, int dataFileIndex)
        {
            var matrixPosition = work.CalendarMatrixPositionInt;

            matrixPosition.PreviousDataFileIndex = matrixPosition.CurrentDataFileIndex;
            matrixPosition.PreviousDataFileInfo = matrixPosition.CurrentDataFileInfo;
            matrixPosition.CurrentDataFileIndex = dataFileIndex;
            matrixPosition.CurrentDataFileInfo = dayRelatedDataInInterval.DataFileInfos[dataFileIndex];
        }

        /// <summary>
        /// Handles the day's first record. It applies the floating allowance, credits any card that
        /// declares a duration in full, and then runs the entry custom routine.
        /// </summary>
        private static void ProcessFirstEntry(NewCalculationHourlyEmployeeWorkData work)
        {
            var currentDataFileInfo = work.CalendarMatrixPositionInt.CurrentDataFileInfo;
            var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;
            var dailyWorkParameter = dayRelatedDataInInterval.DailyWorkParameterTemp;

            // Floating time moves the entry earlier by the shift's floating minutes. For example,
            // an entry at 490 with 15 floating minutes becomes 475. Zero, negative or missing
            // values leave the entry unchanged.
            if (work.CalendarMatrixPositionInt.IsFloatingTimeAllowed && work.ShiftSetting.FloatingMinutes.HasValue)
            {
                if (work.ShiftSetting.FloatingMinutes > 0)
                {
                    currentDataFileInfo.TimeV =
                        (short) (currentDataFileInfo.TimeV - (short) work.ShiftSetting.FloatingMinutes.Value);
                }
            }

            // Only records that declare a duration are credited here. Time and counted minutes
            // both equal the whole duration, since there is no earlier record to measure against.
            if (currentDataFileInfo.DurationMinutes > 0)
            {
                if (MovajahDelayCardNumbers.Contains(currentDataFileInfo.CardNumber))
                {
                    var timeMinutes = currentDataFileInfo.DurationMinutes;
                    var countedMinutes = currentDataFileInfo.DurationMinutes;
                    ApplyHourlyCard(currentDataFileInfo, timeMinutes, countedMinutes, dailyWorkParameter);
                }
                else if (HourlyMissionCardNumbers.Contains(currentDataFileInfo.CardNumber))
                {
                    ApplyHourlyCard(currentDataFileInfo, currentDataFileInfo.DurationMinutes,
                        currentDataFileInfo.DurationMinutes, dailyWorkParameter);
                }
                else if (HourlyVacationCardNumbers.Contains(currentDataFileInfo.CardNumber))
                {
                    // Cards already matched by the first list take that branch, so this branch is
                    // reached only for the two hourly holiday cards of the vacation list.
                    ApplyHourlyCard(currentDataFileInfo, currentDataFileInfo.DurationMinutes,
                        currentDataFileInfo.DurationMinutes, dailyWorkParameter);
                }
            }

            // The entry routine runs after the card has been credited. A failure is logged and
            // flags the day, and the rest of the day is still processed.
            if (work.ParamFileMonthlyInfo.HasEntryCustomRoutine)
            {
                try
                {
                    CustomRoutineExecutor.RunEntryRoutine(HourlyCustomRoutineData.FromDay(work));
                }
                catch (Exception ex)
                {
                    ex.LogError();
                    dayRelatedDataInInterval.AddCalculationFlag(CalculationProcessFlags.CustomRoutineError);
                }
            }
        }

        /// <summary>
        /// Handles an entry that follows an exit. If the previous record is a delay-excused or
        /// mission card, it is credited for the gap between the two records. Unlike
        /// ProcessFirstEntry, the entry routine runs before the credit and no floating adjustment
        /// is applied.
        /// </summary>
        private static void ProcessEntryAfterAbsence(NewCalculationHourlyEmployeeWorkData work)
        {
            var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;
            var paramFileInfo = work.ParamFileMonthlyInfo;
            var dailyWorkParameter = dayRelatedDataInInterval.DailyWorkParameterTemp;
            var currentDataFileInfo = work.CalendarMatrixPositionInt.CurrentDataFileInfo;
            var previousDataFileInfo = work.CalendarMatrixPositionInt.PreviousDataFileInfo;

            if (paramFileInfo.HasEntryCustomRoutine)
            {
                try
                {
                    CustomRoutineExecutor.RunEntryRoutine(HourlyCustomRoutineData.FromDay(work));
                }
                catch (Exception ex)
                {
                    ex.LogError();
                    dayRelatedDataInInterval.AddCalculationFlag(CalculationProcessFlags.CustomRoutineError);
                }
            }

            // Example: the previous record is at 600 with a 60-minute duration and this entry is
            // at 700. Since 660 < 700 the gap is longer than declared, so time is 100 and counted
            // is 60. With this entry at 650, both are 50. A zero duration never counts as
            // exceeded, so the full gap is counted.
            if (MovajahDelayCardNumbers.Contains(previousDataFileInfo.CardNumber))
            {
                var exceedsDuration = false;
                if (previousDataFileInfo.DurationMinutes > 0)
                    exceedsDuration = previousDataFileInfo.TimeV + previousDataFileInfo.DurationMinutes <
                                      currentDataFileInfo.TimeV;

                int timeMinutes, countedMinutes;
                // Time minutes is the full gap in both branches; only the counted minutes differ.
                if (exceedsDuration)
                {
                    timeMinutes = currentDataFileInfo.TimeV - previousDataFileInfo.TimeV;
                    countedMinutes = previousDataFileInfo.DurationMinutes;
                }
                else
                {
                    // If this entry is at or before the previous record, both values are zero or
                    // negative and ApplyHourlyCard adds nothing.
                    timeMinutes = currentDataFileInfo.TimeV - previousDataFileInfo.TimeV;
                    countedMinutes = timeMinutes;
                }

                // ApplyHourlyCard also sets the previous record's EndTime from its counted
                // minutes. In the exceeded case, EndTime therefore stops at the declared duration
                // rather than at this entry.
                ApplyHourlyCard(previousDataFileInfo, timeMinutes, countedMinutes, dailyWorkParameter);
                // Returning here keeps the mission check below from running; the two lists share
                // no card.
                return;
            }

            // Same gap rule as above, applied to mission cards.
            if (HourlyMissionCardNumbers.Contains(previousDataFileInfo.CardNumber))
            {
                var exceedsDuration = false;
                if (previousDataFileInfo.DurationMinutes > 0)
                    exceedsDuration = previousDataFileInfo.TimeV + previousDataFileInfo.DurationMinutes <
                                      currentDataFileInfo.TimeV;

                int timeMinutes, countedMinutes;
                if (exceedsDuration)
                {
                    timeMinutes = currentDataFileInfo.TimeV - previousDataFileInfo.TimeV;
                    countedMinutes = previousDataFileInfo.DurationMinutes;
                }
                else
                {
                    timeMinutes = currentDataFileInfo.TimeV - previousDataFileInfo.TimeV;
                    countedMinutes = timeMinutes;
                }

                ApplyHourlyCard(previousDataFileInfo, timeMinutes, countedMinutes, dailyWorkParameter);
            }
        }

        /// <summary>
        /// Closes the pair opened by the previous record. It runs the exit routine, pushes the exit
        /// later by the floating allowance, adds the pair's length to presence and counted minutes,
        /// and recomputes the period overlaps.
        /// </summary>
        private static void ProcessExit(NewCalculationHourlyEmployeeWorkData work)
        {
            var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;
            var paramFileInfo = work.ParamFileMonthlyInfo;
            var dailyWorkParameter = dayRelatedDataInInterval.DailyWorkParameterTemp;
            var currentDataFileInfo = work.CalendarMatrixPositionInt.CurrentDataFileInfo;
            var previousDataFileInfo = work.CalendarMatrixPositionInt.PreviousDataFileInfo;

            if (paramFileInfo.HasExitCustomRoutine)
            {
                try
                {
                    CustomRoutineExecutor.RunExitRoutine(HourlyCustomRoutineData.FromDay(work));
                }
                catch (Exception ex)
                {
                    ex.LogError();
                    dayRelatedDataInInterval.AddCalculationFlag(CalculationProcessFlags.CustomRoutineError);
                }
            }

            // Mirror of the entry adjustment: an exit at 1020 with 15 floating minutes becomes
            // 1035. Paired with a first entry adjusted to 475, this adds 560 presence minutes.
            if (work.CalendarMatrixPositionInt.IsFloatingTimeAllowed)
            {
                if (work.ShiftSetting.FloatingMinutes.HasValue)
                {
                    if (work.ShiftSetting.FloatingMinutes > 0)
                    {
                        currentDataFileInfo.TimeV =
                            (short) (currentDataFileInfo.TimeV + (short) work.ShiftSetting.FloatingMinutes.Value);
                    }
                }
            }

            // The length is taken after the floating shift, and both totals grow by the same
            // amount. An exit earlier than its entry would lower them.
            dailyWorkParameter.PresenceMinutes += currentDataFileInfo.TimeV - previousDataFileInfo.TimeV;
            dailyWorkParameter.TotalCountedMinutes += currentDataFileInfo.TimeV - previousDataFileInfo.TimeV;

            // Period figures come from this pair alone; CalculatePeriodPresence explains how
            // several pairs in one day combine.
            CalculatePeriodPresence(previousDataFileInfo.TimeV, currentDataFileInfo.TimeV, work);
        }

        /// <summary>
        /// Credits the day's final record in full when it declares a duration and is a
        /// delay-excused or mission card. Unlike ProcessFirstEntry, hourly holiday cards are not
        /// handled here.
        /// </summary>
        private static void ProcessLastRecord(NewCalculationHourlyEmployeeWorkData work)
        {
            var dailyWorkParameter = work.CalendarDayRelatedDataInInterval.DailyWorkParameterTemp;
            var currentDataFileInfo = work.CalendarMatrixPositionInt.CurrentDataFileInfo;

            if (currentDataFileInfo.DurationMinutes > 0)
            {
                if (MovajahDelayCardNumbers.Contains(currentDataFileInfo.CardNumber))
                {
                    var timeMinutes = currentDataFileInfo.DurationMinutes;
                    var countedMinutes = currentDataFileInfo.DurationMinutes;
                    ApplyHourlyCard(currentDataFileInfo, timeMinutes, countedMinutes, dailyWorkParameter);
                    return;
                }

                if (HourlyMissionCardNumbers.Contains(currentDataFileInfo.CardNumber))
                {
                    ApplyHourlyCard(currentDataFileInfo, currentDataFileInfo.DurationMinutes,
                        currentDataFileInfo.DurationMinutes, dailyWorkParameter);
                }
            }
        }

        /// <summary>
        /// Adds the employee's hourly leave to the carried-over amount, floors it at zero and caps
        /// it at the shift maximum, runs the monthly routine, then rounds each monthly total.
        /// Example: 500 leave minutes plus 100 carried over with a 480 maximum gives an excess of
        /// 120 and leave of 480. A total of 300 instead leaves 180 remaining.
        /// </summary>
        private static void CalculateMonthlyWorkParameters(NewCalculationHourlyEmployeeWorkData work)
        {
            var monthlyWorkParameter = work.NewCalculationMonthlyWorkParametersTemp;
            var paramFileInfo = work.ParamFileMonthlyInfo;

            // Both additions go onto the object the caller has just replaced, not onto a previous
            // run's totals.
            monthlyWorkParameter.HourlyLeaveMinutes += work.TotalHourlyLeaveMinutes;
            monthlyWorkParameter.HourlyLeaveMinutes += work.ShiftSetting.PreviousHourlyLeaveMinutes;

            // A negative carry-over can pull the sum below zero. Flooring it before the cap means
            // the remaining figure is at most the maximum.
            if (monthlyWorkParameter.HourlyLeaveMinutes < 0)
                monthlyWorkParameter.HourlyLeaveMinutes = 0;

            var maxHourlyLeaveMinutes = work.ShiftSetting.MaxHourlyLeaveMinutes.GetValueOrDefault();

            // A missing or non-positive maximum disables the cap, and then neither the excess nor
            // the remaining figure is set here.
            if (maxHourlyLeaveMinutes > 0)
            {
                if (monthlyWorkParameter.HourlyLeaveMinutes > maxHourlyLeaveMinutes)
                {
                    monthlyWorkParameter.ExcessHourlyLeaveMinutes =
                        monthlyWorkParameter.HourlyLeaveMinutes - maxHourlyLeaveMinutes;
                    monthlyWorkParameter.HourlyLeaveMinutes = maxHourlyLeaveMinutes;
                }
                else
                {
                    monthlyWorkParameter.RemainingHourlyLeaveMinutes =
                        maxHourlyLeaveMinutes - monthlyWorkParameter.HourlyLeaveMinutes;
                }
            }

            // Runs after the cap and before the rounding below. A failure flags the whole employee
            // rather than a day, and the rounding still runs.
            if (paramFileInfo.HasMonthlyCustomRoutine)
            {
                try
                {
                    CustomRoutineExecutor.RunMonthlyRoutine(HourlyCustomRoutineData.FromMonth(work));
                }
                catch (Exception ex)
                {
                    work.AddCalculationFlag(CalculationProcessFlags.CustomRoutineError);
                    ex.LogError();
                }
            }

            #region Leaves

            // Leave and holiday totals are rounded by the leave unit. HourlyLeaveMinutes and its
            // excess and remaining figures are not rounded.
            monthlyWorkParameter.AnnualLeaveRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.AnnualLeaveMinutes, paramFileInfo.LeaveRoundingUnit);
            monthlyWorkParameter.SickLeaveRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.SickLeaveMinutes, paramFileInfo.LeaveRoundingUnit);
            monthlyWorkParameter.PregnantMotherRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.PregnantMotherMinutes, paramFileInfo.LeaveRoundingUnit);
            monthlyWorkParameter.PublicHolidayRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.PublicHolidayMinutes, paramFileInfo.LeaveRoundingUnit);
            monthlyWorkParameter.GeneralHolidayRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.GeneralHolidayMinutes, paramFileInfo.LeaveRoundingUnit);
            monthlyWorkParameter.FreeTimeRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.FreeTimeMinutes, paramFileInfo.LeaveRoundingUnit);

            #endregion

            #region Missions and others

            // Missions, plus encouragement, nursing, compensatory and education leave and
            // overtime, are rounded by the mission unit, not the leave unit.
            monthlyWorkParameter.OfficialMissionRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.OfficialMissionMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.InWorkTimeMissionRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.InWorkTimeMissionMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.AfterWorkTimeMissionRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.AfterWorkTimeMissionMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.TrainingMissionRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.TrainingMissionMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.EncouragementLeaveRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.EncouragementLeaveMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.NursingLeaveRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.NursingLeaveMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.CompensatoryLeaveRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.CompensatoryLeaveMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.EducationLeaveRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.EducationLeaveMinutes, paramFileInfo.MissionRoundingUnit);
            monthlyWorkParameter.OvertimeRoundedMinutes =
                Utility.RoundMinutes(monthlyWorkParameter.OvertimeMinutes, paramFileInfo.MissionRoundingUnit);

            #endregion
        }

        /// <summary>
        /// Measures how much of one entry-exit pair falls in each of the three configured periods.
        /// It passes the pair and each period's start and end to Utility.GetOverlapMinutes.
        /// </summary>
        private static void CalculatePeriodPresence(int entryTime, int exitTime, NewCalculationHourlyEmployeeWorkData work)
        {
            var dayRelatedDataInInterval = work.CalendarDayRelatedDataInInterval;

            // Minutes are assigned, not added, so with several pairs in a day each period holds
            // the figure from the latest pair. The presence flags are only ever set to true here,
            // so once any pair touches a period its flag stays set, even if a later pair
            // overwrites the minutes with zero.
            dayRelatedDataInInterval.DailyWorkParameterTemp.FirstPeriodPresenceMinutes = Convert.ToInt32(
                Utility.GetOverlapMinutes(entryTime, exitTime, work.ParamFileMonthlyInfo.FirstPeriodStart,
                    work.ParamFileMonthlyInfo.FirstPeriodEnd));
            if (dayRelatedDataInInterval.DailyWorkParameterTemp.FirstPeriodPresenceMinutes > 0)
                dayRelatedDataInInterval.DailyWorkParameterTemp.IsFirstPeriodPresent = true;

            dayRelatedDataInInterval.DailyWorkParameterTemp.SecondPeriodPresenceMinutes = Convert.ToInt32(
                Utility.GetOverlapMinutes(entryTime, exitTime, work.ParamFileMonthlyInfo.SecondPeriodStart,
                    work.ParamFileMonthlyInfo.SecondPeriodEnd));
            if (dayRelatedDataInInterval.DailyWorkParameterTemp.SecondPeriodPresenceMinutes > 0)
                dayRelatedDataInInterval.DailyWorkParameterTemp.IsSecondPeriodPresent = true;

            dayRelatedDataInInterval.DailyWorkParameterTemp.ThirdPeriodPresenceMinutes = Convert.ToInt32(
                Utility.GetOverlapMinutes(entryTime, exitTime, work.ParamFileMonthlyInfo.ThirdPeriodStart,
                    work.ParamFileMonthlyInfo.ThirdPeriodEnd));
            if (dayRelatedDataInInterval.DailyWorkParameterTemp.ThirdPeriodPresenceMinutes > 0)
                dayRelatedDataInInterval.DailyWorkParameterTemp.IsThirdPeriodPresent = true;
        }

        /// <summary>
        /// Clears the selected periods' fields on a final day object. Options can be combined; for
        /// example, Primary | Tertiary clears the first and third periods. With resetPresenceOnly,
        /// only the presence flags are cleared and the minutes, late and early-exit figures are
        /// kept.
        /// </summary>
        private static void ResetPeriodData(NewCalculationHourlyDailyWorkParameterFinal dailyWorkParameterFinal,
            ProcessingOptions options, bool resetPresenceOnly)
        {
            if (options.HasFlag(ProcessingOptions.Primary))
            {
                if (resetPresenceOnly)
                {
                    dailyWorkParameterFinal.IsFirstPeriodPresent = false;
                }
                else
                {
                    dailyWorkParameterFinal.FirstPeriodPresenceMinutes = 0;
                    dailyWorkParameterFinal.IsFirstPeriodPresent = false;
                    dailyWorkParameterFinal.FirstPeriodLateMinutes = 0;
                    dailyWorkParameterFinal.FirstPeriodEarlyExitMinutes = 0;
                }
            }

            if (options.HasFlag(ProcessingOptions.Secondary))
            {
                if (resetPresenceOnly)
                {
                    dailyWorkParameterFinal.IsSecondPeriodPresent = false;
                }
                else
                {
                    dailyWorkParameterFinal.SecondPeriodPresenceMinutes = 0;
                    dailyWorkParameterFinal.IsSecondPeriodPresent = false;
                    dailyWorkParameterFinal.SecondPeriodLateMinutes = 0;
                    dailyWorkParameterFinal.SecondPeriodEarlyExitMinutes = 0;
                }
            }

            if (options.HasFlag(ProcessingOptions.Tertiary))
            {
                if (resetPresenceOnly)
                {
                    dailyWorkParameterFinal.IsThirdPeriodPresent = false;
                    // This return only skips the rest of the third-period block, which is the last
                    // block, so the first two periods are unaffected.
                    return;
                }

                dailyWorkParameterFinal.ThirdPeriodPresenceMinutes = 0;
                dailyWorkParameterFinal.IsThirdPeriodPresent = false;
                dailyWorkParameterFinal.ThirdPeriodLateMinutes = 0;
                dailyWorkParameterFinal.ThirdPeriodEarlyExitMinutes = 0;
            }
        }

        /// <summary>
        /// Zeroes the counts, minutes, period figures, first entry and last exit times of the day's
        /// final parameters in place, and marks them as not calculated. The temp parameters are not
        /// touched. DailyWorkParameterFinal must already be set, since it is dereferenced directly.
        /// </summary>
        public static void ResetIntervalData(NewCalculationHourlyDayRelatedDataInInterval dayRelatedDataInInterval)
        {
            var dailyWorkParameterFinal = dayRelatedDataInInterval.DailyWorkParameterFinal;

            dailyWorkParameterFinal.AnnualLeaveCount = 0;
            dailyWorkParameterFinal.SickLeaveCount = 0;
            dailyWorkParameterFinal.OfficialMissionCount = 0;
            dailyWorkParameterFinal.InWorkTimeMissionCount = 0;
            dailyWorkParameterFinal.AfterWorkTimeMissionCount = 0;
            dailyWorkParameterFinal.TrainingMissionCount = 0;
            dailyWorkParameterFinal.AnnualLeaveMinutes = 0;
            dailyWorkParameterFinal.SickLeaveMinutes = 0;
            dailyWorkParameterFinal.OfficialMissionMinutes = 0;
            dailyWorkParameterFinal.InWorkTimeMissionMinutes = 0;
            dailyWorkParameterFinal.AfterWorkTimeMissionMinutes = 0;
            dailyWorkParameterFinal.TrainingMissionMinutes = 0;
            dailyWorkParameterFinal.FreeTimeMinutes = 0;
            dailyWorkParameterFinal.PregnantMotherMinutes = 0;
            dailyWorkParameterFinal.PublicHolidayMinutes = 0;
            dailyWorkParameterFinal.GeneralHolidayMinutes = 0;
            dailyWorkParameterFinal.EncouragementLeaveMinutes = 0;
            dailyWorkParameterFinal.NursingLeaveMinutes = 0;
            dailyWorkParameterFinal.FreeTimeCount = 0;
            dailyWorkParameterFinal.UnpaidLeaveMinutes = 0;
            dailyWorkParameterFinal.PregnantMotherCount = 0;
            dailyWorkParameterFinal.AbsenceMinutes = 0;
            dailyWorkParameterFinal.PublicHolidayCount = 0;
            dailyWorkParameterFinal.GeneralHolidayCount = 0;
            dailyWorkParameterFinal.EncouragementLeaveCount = 0;
            dailyWorkParameterFinal.NursingLeaveCount = 0;
            dailyWorkParameterFinal.UnpaidLeaveCount = 0;
            dailyWorkParameterFinal.AbsenceCount = 0;
            dailyWorkParameterFinal.DelayWithoutPermissionCount = 0;
            dailyWorkParameterFinal.CompensatoryLeaveCount = 0;
            dailyWorkParameterFinal.EducationLeaveCount = 0;
            dailyWorkParameterFinal.DelayWithoutPermissionMinutes = 0;
            dailyWorkParameterFinal.CompensatoryLeaveMinutes = 0;
            dailyWorkParameterFinal.EducationLeaveMinutes = 0;
            dailyWorkParameterFinal.PresenceMinutes = 0;
            dailyWorkParameterFinal.TotalCountedMinutes = 0;
            dailyWorkParameterFinal.LateEntryMinutes = 0;
            dailyWorkParameterFinal.EarlyExitMinutes = 0;
            dailyWorkParameterFinal.OvertimeMinutes = 0;
            dailyWorkParameterFinal.AbsenceWithoutLeaveMinutes = 0;
            dailyWorkParameterFinal.NightWorkMinutes = 0;
            dailyWorkParameterFinal.HolidayWorkMinutes = 0;
            dailyWorkParameterFinal.ShiftWorkMinutes = 0;
            dailyWorkParameterFinal.FloatingMinutes = 0;
            dailyWorkParameterFinal.FirstEntryTime = 0;
            dailyWorkParameterFinal.LastExitTime = 0;
            dailyWorkParameterFinal.EntryCount = 0;
            dailyWorkParameterFinal.ExitCount = 0;
            dailyWorkParameterFinal.MissedIoCount = 0;
            dailyWorkParameterFinal.PermissionMinutes = 0;
            dailyWorkParameterFinal.FirstPeriodPresenceMinutes = 0;
            dailyWorkParameterFinal.SecondPeriodPresenceMinutes = 0;
            dailyWorkParameterFinal.ThirdPeriodPresenceMinutes = 0;
            dailyWorkParameterFinal.IsFirstPeriodPresent = false;
            dailyWorkParameterFinal.IsSecondPeriodPresent = false;
            dailyWorkParameterFinal.IsThirdPeriodPresent = false;
            dailyWorkParameterFinal.FirstPeriodLateMinutes = 0;
            dailyWorkParameterFinal.SecondPeriodLateMinutes = 0;
            dailyWorkParameterFinal.ThirdPeriodLateMinutes = 0;
            dailyWorkParameterFinal.FirstPeriodEarlyExitMinutes = 0;
            dailyWorkParameterFinal.SecondPeriodEarlyExitMinutes = 0;
            dailyWorkParameterFinal.ThirdPeriodEarlyExitMinutes = 0;
            dailyWorkParameterFinal.IsCalculated = false;
            dailyWorkParameterFinal.CalculationStatus = 0;
        }

        /// <summary>
        /// Credits one card to the day's temp parameters and sets the card record's EndTime. The
        /// early return requires both values to be non-positive, so a record with positive counted
        /// minutes still counts even when its time minutes are zero or negative.
        /// </summary>
        private static void ApplyHourlyCard(NewCalculationDataFileInfo dataFileInfo, int timeMinutes,
            int countedMinutes, NewCalculationHourlyDailyWorkParameterTemp dailyWorkParameter)
        {
            if (timeMinutes <= 0 && countedMinutes <= 0)
                return;

            // Leave and holiday cards add time minutes to their Minutes field and counted minutes
            // to their CountedMinutes field. Mission and training cards add counted minutes to
            // both. For example, a gap of 100 with 60 counted gives 100 and 60 for annual leave,
            // but 60 and 60 for an official mission.
            switch (dataFileInfo.CardNumber)
            {
                case CardNumberEnumeration.PregnantMotherHourly:
                    dailyWorkParameter.PregnantMotherMinutes += timeMinutes;
                    dailyWorkParameter.PregnantMotherCountedMinutes += countedMinutes;
                    dailyWorkParameter.PregnantMotherCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyDaysOfFGeneral:
                    dailyWorkParameter.GeneralHolidayMinutes += timeMinutes;
                    dailyWorkParameter.GeneralHolidayCountedMinutes += countedMinutes;
                    dailyWorkParameter.GeneralHolidayCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyEncouragementLeave:
                    dailyWorkParameter.EncouragementLeaveMinutes += timeMinutes;
                    dailyWorkParameter.EncouragementLeaveCountedMinutes += countedMinutes;
                    dailyWorkParameter.EncouragementLeaveCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyDaysOFFPublic:
                    dailyWorkParameter.PublicHolidayMinutes += timeMinutes;
                    dailyWorkParameter.PublicHolidayCountedMinutes += countedMinutes;
                    dailyWorkParameter.PublicHolidayCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyNursingLeave:
                    dailyWorkParameter.NursingLeaveMinutes += timeMinutes;
                    dailyWorkParameter.NursingLeaveCountedMinutes += countedMinutes;
                    dailyWorkParameter.NursingLeaveCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                // Unpaid leave, absence and delay without permission are recorded but add nothing
                // to TotalCountedMinutes; every other card in this switch does.
                case CardNumberEnumeration.HourlyUnpaidLeave:
                    dailyWorkParameter.UnpaidLeaveMinutes += timeMinutes;
                    dailyWorkParameter.UnpaidLeaveCountedMinutes += countedMinutes;
                    dailyWorkParameter.UnpaidLeaveCount++;
                    break;
                case CardNumberEnumeration.HourlyAbsence:
                    dailyWorkParameter.AbsenceMinutes += timeMinutes;
                    dailyWorkParameter.AbsenceCountedMinutes += countedMinutes;
                    dailyWorkParameter.AbsenceCount++;
                    break;
                case CardNumberEnumeration.HourlyDelayWithoutPermission:
                    dailyWorkParameter.DelayWithoutPermissionMinutes += timeMinutes;
                    dailyWorkParameter.DelayWithoutPermissionCountedMinutes += countedMinutes;
                    dailyWorkParameter.DelayWithoutPermissionCount++;
                    break;
                case CardNumberEnumeration.FreeHourlyTimeAmountCard:
                    dailyWorkParameter.FreeTimeMinutes += timeMinutes;
                    dailyWorkParameter.FreeTimeCountedMinutes += countedMinutes;
                    dailyWorkParameter.FreeTimeCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.AnnualLeaveHourly:
                    dailyWorkParameter.AnnualLeaveMinutes += timeMinutes;
                    dailyWorkParameter.AnnualLeaveCountedMinutes += countedMinutes;
                    dailyWorkParameter.AnnualLeaveCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.SickLeaveHourly:
                    dailyWorkParameter.SickLeaveMinutes += timeMinutes;
                    dailyWorkParameter.SickLeaveCountedMinutes += countedMinutes;
                    dailyWorkParameter.SickLeaveCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyOfficialMission:
                    dailyWorkParameter.OfficialMissionMinutes += countedMinutes;
                    dailyWorkParameter.OfficialMissionCountedMinutes += countedMinutes;
                    dailyWorkParameter.OfficialMissionCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.OverTimeOfficialInWorkTimeMission:
                    dailyWorkParameter.InWorkTimeMissionMinutes += countedMinutes;
                    dailyWorkParameter.InWorkTimeMissionCountedMinutes += countedMinutes;
                    dailyWorkParameter.InWorkTimeMissionCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.OvertimeMissionAfterWorkTime:
                    dailyWorkParameter.AfterWorkTimeMissionMinutes += countedMinutes;
                    dailyWorkParameter.AfterWorkTimeMissionCountedMinutes += countedMinutes;
                    dailyWorkParameter.AfterWorkTimeMissionCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyTrainingMission:
                    dailyWorkParameter.TrainingMissionMinutes += countedMinutes;
                    dailyWorkParameter.TrainingMissionCountedMinutes += countedMinutes;
                    dailyWorkParameter.TrainingMissionCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                // Education and compensatory leave have no CountedMinutes field. Their counted
                // minutes go only into their Minutes field and the total.
                case CardNumberEnumeration.HourlyEducationLeave:
                    dailyWorkParameter.EducationLeaveMinutes += countedMinutes;
                    dailyWorkParameter.EducationLeaveCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
                case CardNumberEnumeration.HourlyCompensatoryLeave:
                    dailyWorkParameter.CompensatoryLeaveMinutes += countedMinutes;
                    dailyWorkParameter.CompensatoryLeaveCount++;
                    dailyWorkParameter.TotalCountedMinutes += countedMinutes;
                    break;
            }

            // Lists the same cards as the switch above. A card handled there also gets an EndTime,
            // and any other card is left entirely unchanged.
            switch (dataFileInfo.CardNumber)
            {
                case CardNumberEnumeration.AnnualLeaveHourly:
                case CardNumberEnumeration.SickLeaveHourly:
                case CardNumberEnumeration.HourlyOfficialMission:
                case CardNumberEnumeration.OverTimeOfficialInWorkTimeMission:
                case CardNumberEnumeration.OvertimeMissionAfterWorkTime:
                case CardNumberEnumeration.HourlyTrainingMission:
                case CardNumberEnumeration.FreeHourlyTimeAmountCard:
                case CardNumberEnumeration.PregnantMotherHourly:
                case CardNumberEnumeration.HourlyDaysOFFPublic:
                case CardNumberEnumeration.HourlyDaysOfFGeneral:
                case CardNumberEnumeration.HourlyEncouragementLeave:
                case CardNumberEnumeration.HourlyNursingLeave:
                case CardNumberEnumeration.HourlyUnpaidLeave:
                case CardNumberEnumeration.HourlyAbsence:
                case CardNumberEnumeration.HourlyDelayWithoutPermission:
                case CardNumberEnumeration.HourlyCompensatoryLeave:
                case CardNumberEnumeration.HourlyEducationLeave:
                    // EndTime is the start plus counted minutes, not time minutes. A start of 600
                    // with 60 counted gives 660 even when the gap ran to 700.
                    dataFileInfo.EndTime = (short?) (dataFileInfo.StartTime + (short) countedMinutes);
                    break;
            }
        }

        /// <summary>
        /// Dispose2 holds no release logic, so disposing changes no employee data.
        /// </summary>
        public void Dispose()
        {
            Dispose2(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose2(bool isDisposing)
        {
        }

        /// <summary>
        /// Values are distinct powers of two so ResetPeriodData can test each period with HasFlag.
        /// Primary | Secondary | Tertiary is 7 and selects all three.
        /// </summary>
        [Flags]
        private enum ProcessingOptions
        {
            Primary = 1,
            Secondary = 2,
            Tertiary = 4
        }
    }
}
