/*
 * Derives an employee's monthly work caps, remaining work and overtime minutes, and kardex minute
 * values from a NewCalculationEmployeeWorkData record, and writes the results back into its
 * MonthlyWorkParameter and kardex properties. Thresholds, fallback values, factors and enum
 * selectors are read from EmbeddedDataReader at fixed offsets instead of being written as
 * literals. ApplyOvertimeAndRounding calls ApplyMonthlyWorkHours first, then turns the remaining
 * overtime into a rounded kardex value. ApplyKardexEntries builds the worked-minute kardex value,
 * and the two act on opposite settings of BeInDayForMonthlyCalculation.
 * CalculateIntervalWorkMinutes walks the days of an interval and sums how much of a minute range
 * falls inside each counted day's window. Every method here is static and shares state only
 * through the record it is given.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Business;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System.Transactions;
using System.IO.Compression;
using Newtonsoft.Json;


namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        #region methods  
        /// <summary>
        /// Sets the two per-work-type limits on MonthlyWorkParameter, choosing between a computed
        /// cap and fixed values by the employee's daily work duration.
        /// </summary>
        private static void ApplyShortDayHours(NewCalculationEmployeeWorkData employeeWorkData)
        {
            // Only programs whose daily duration is above the threshold read from data get a cap
            // derived from their own hours; the rest fall to the else branch.
            if (employeeWorkData.EmployeeWorkProgram.DailyWorkDuration > EmbeddedDataReader.ReadInt32(99632))
            {
                // The cap is the daily duration plus the program's average daily overtime, for
                // example 420 + 30 = 450 minutes.
                var maxminuteCount = employeeWorkData.EmployeeWorkProgram.DailyWorkDuration + employeeWorkData.WorkProgram.AverageDailyOverWorkDuration;
                // A cap below the floor threshold is replaced by a value read from data, so short
                // programs never end up with a cap under that floor.
                if (maxminuteCount < EmbeddedDataReader.ReadInt32(99636))
                {
                    maxminuteCount = EmbeddedDataReader.ReadInt32(99640);
                }
                // The sum is stored whole, so a cap above 255 minutes, for example 480 + 60 = 540,
                // is kept as 540.
                employeeWorkData.MonthlyWorkParameter.MaxMinuteCountInCalcEntireRangeByWorkType = maxminuteCount;
                // The overtime-duration control scales the last-day-plus-overtime figure by a
                // factor read from data, so it must already be filled in before this method runs.
                employeeWorkData.MonthlyWorkParameter.WorkDayOverDurationCtrlInMinute = employeeWorkData.MonthlyWorkParameter.LastDayHourCountInMinutePlusOverWork * EmbeddedDataReader.ReadInt32(99644);

            }

            else
            {
                // Both limits fall back to values read from data; the cap is passed through a byte
                // cast before it is stored.
                employeeWorkData.MonthlyWorkParameter.MaxMinuteCountInCalcEntireRangeByWorkType = (byte)EmbeddedDataReader.ReadInt32(99648);
                employeeWorkData.MonthlyWorkParameter.WorkDayOverDurationCtrlInMinute = EmbeddedDataReader.ReadInt32(99652);
            }
        }       
        #region Calculation

        /// <summary>
        /// Computes RemainingWorkMinuteCount and RemainingOverWorkMinuteCount by subtracting the
        /// minutes already used from the month's allowances, with data-driven floors and fallbacks.
        /// </summary>
        private static void ApplyMonthlyWorkHours(NewCalculationEmployeeWorkData employeeWorkData)
        {
            NewCalculationMonthlyWorkParameter monthlyWorkParameter = employeeWorkData.MonthlyWorkParameter;
            // Fixed fallback values apply only when every condition holds: the kardex company
            // index matches neither of two values read from data, the interval is short enough,
            // and presence, leave, mission and absence minutes are all zero.
            if ((int)employeeWorkData.EmployeeContract.KardexRelatedCompanyIndex != EmbeddedDataReader.ReadInt32(99656)
                && (int)employeeWorkData.EmployeeContract.KardexRelatedCompanyIndex != EmbeddedDataReader.ReadInt32(99660)
                && monthlyWorkParameter.IntervalDayCount <= EmbeddedDataReader.ReadInt32(99664)
                && monthlyWorkParameter.PresenceMinuteCount == 0
                && monthlyWorkParameter.LeaveMinuteCount == 0
                && monthlyWorkParameter.MissionMinuteCount == 0
                && monthlyWorkParameter.AbsenceMinuteCount == 0)
            {
                monthlyWorkParameter.RemainingWorkMinuteCount = EmbeddedDataReader.ReadInt32(99668);
                monthlyWorkParameter.RemainingOverWorkMinuteCount = EmbeddedDataReader.ReadInt32(99672);
            }
            else
            {
                // Remaining work is the last-day allowance minus worked and paid-leave minutes,
                // for example 10560 - 9000 - 120 = 1440.
                monthlyWorkParameter.RemainingWorkMinuteCount = monthlyWorkParameter.LastDayHourCountInMinutePlusOverWork;
                monthlyWorkParameter.RemainingWorkMinuteCount = monthlyWorkParameter.RemainingWorkMinuteCount - monthlyWorkParameter.WorkedMinuteCount;
                monthlyWorkParameter.RemainingWorkMinuteCount = monthlyWorkParameter.RemainingWorkMinuteCount - monthlyWorkParameter.PaidLeaveMinuteCount;
                // A result under the threshold read from data, such as a negative value when more
                // was worked than allowed, is replaced by the fallback value.
                if (monthlyWorkParameter.RemainingWorkMinuteCount < EmbeddedDataReader.ReadInt32(99676))
                {
                    monthlyWorkParameter.RemainingWorkMinuteCount = EmbeddedDataReader.ReadInt32(99680);
                }
            }

            // Overtime is recomputed only while remaining work is above the threshold; otherwise
            // remaining overtime gets a fixed value read from data.
            if (monthlyWorkParameter.RemainingWorkMinuteCount > EmbeddedDataReader.ReadInt32(99684))
            {
                // Remaining overtime starts from the allowance that includes holiday work, and
                // overtime, holiday, night and rotation minutes are each subtracted from it in
                // turn, for example 2000 - 600 - 120 - 60 - 20 = 1200.
                monthlyWorkParameter.RemainingOverWorkMinuteCount = monthlyWorkParameter.LastDayHourCountInMinutePlusOverWorkPlusHollidayWorks;
                monthlyWorkParameter.RemainingOverWorkMinuteCount = monthlyWorkParameter.RemainingOverWorkMinuteCount - monthlyWorkParameter.OverWorkMinuteCount;
                monthlyWorkParameter.RemainingOverWorkMinuteCount = monthlyWorkParameter.RemainingOverWorkMinuteCount - monthlyWorkParameter.HolidayWorkMinuteCount;
                monthlyWorkParameter.RemainingOverWorkMinuteCount = monthlyWorkParameter.RemainingOverWorkMinuteCount - monthlyWorkParameter.NightWorkMinuteCount;
                monthlyWorkParameter.RemainingOverWorkMinuteCount = monthlyWorkParameter.RemainingOverWorkMinuteCount - monthlyWorkParameter.RotationWorkMinuteCount;
                // The same kind of floor as for remaining work keeps an overdrawn overtime result
                // from being carried forward unchanged.
                if (monthlyWorkParameter.RemainingOverWorkMinuteCount < EmbeddedDataReader.ReadInt32(99688))
                {
                    monthlyWorkParameter.RemainingOverWorkMinuteCount = EmbeddedDataReader.ReadInt32(99692);
                }
            }
            else
            {
                monthlyWorkParameter.RemainingOverWorkMinuteCount = EmbeddedDataReader.ReadInt32(99696);
            }
        }

        /// <summary>
        /// Builds the kardex value for worked time, but only for programs that are not calculated
        /// per day for the month.
        /// </summary>
        private static void ApplyKardexEntries(NewCalculationEmployeeWorkData employeeWorkData)
        {
            if (!employeeWorkData.WorkProgram.BeInDayForMonthlyCalculation)
            {
                // Paid leave counts as worked time here; the sum is scaled by the program's kardex
                // coefficient, for example (120 + 9000) * 1 = 9120.
                int workedMinuteCount = (employeeWorkData.MonthlyWorkParameter.PaidLeaveMinuteCount + employeeWorkData.MonthlyWorkParameter.WorkedMinuteCount) * employeeWorkData.WorkProgram.KardexMinuteCoefficient;
                // A new kardex value is created and takes the raw kardex value's fields before
                // ValueMinute is overwritten with the computed minutes.
                NewCalculationKardexValue LastDayHourCountInMinuteInKardexValue = ConvertObjectHelperClass.GetNewCalculationKardexValue();
                ConvertObjectHelperClass.AddToNewCalculationKardexValue(LastDayHourCountInMinuteInKardexValue, employeeWorkData.NewCalculationKardexRawValue);
                LastDayHourCountInMinuteInKardexValue.ValueMinute = workedMinuteCount;
                employeeWorkData.LastDayHourCountInMinuteInKardexValue = LastDayHourCountInMinuteInKardexValue;
                // The contract item is recorded for its calculation column only when a raw value
                // exists for that column.
                if (employeeWorkData.KardexRawValueByKardexCalcColumn != null)
                {
                    employeeWorkData.WorkContractListByCalcColumn.Add(employeeWorkData.KardexRawValueByKardexCalcColumn.ContractRelatedItem);
                }
            }
        }

        /// <summary>
        /// Refreshes the remaining hours and then, for programs calculated per day for the month,
        /// stores the remaining overtime as a rounded kardex value.
        /// </summary>
        private static void ApplyOvertimeAndRounding(NewCalculationEmployeeWorkData employeeWorkData)
        {
            // This must run first because the overtime below reads RemainingOverWorkMinuteCount as
            // set by ApplyMonthlyWorkHours.
            ApplyMonthlyWorkHours(employeeWorkData);
            if (employeeWorkData.WorkProgram.BeInDayForMonthlyCalculation)
            {
                // Mission, training, rotation and night minutes are added on top of the remaining
                // overtime only when the matching program flag is set; for example 1200 plus 60
                // mission minutes gives 1260.
                int overWorkMinuteCount = employeeWorkData.MonthlyWorkParameter.RemainingOverWorkMinuteCount;
                if (employeeWorkData.WorkProgram.IncludeMissionInOverWork)
                {
                    overWorkMinuteCount += employeeWorkData.MonthlyWorkParameter.MissionWorkMinuteCount;
                }
                if (employeeWorkData.WorkProgram.IncludeTrainingInOverWork)
                {
                    overWorkMinuteCount += employeeWorkData.MonthlyWorkParameter.TrainingMinuteCount;
                }
                if (employeeWorkData.WorkProgram.IncludeNightAndRotationInOverWork)
                {
                    overWorkMinuteCount += employeeWorkData.MonthlyWorkParameter.RotationWorkMinuteCount;
                    overWorkMinuteCount += employeeWorkData.MonthlyWorkParameter.NightWorkMinuteCount;
                }
                // The total is divided by a divisor read from data, multiplied by the contract
                // program's overtime coefficient, truncated to an integer by the cast, and then
                // rounded with a rounding type read from data.
                int roundedMinuteCount = UtilityShared.RoundMinuteCount((int)(overWorkMinuteCount / EmbeddedDataReader.ReadDouble(99700) * employeeWorkData.EmployeeContract.EmployeeWorkProgram.OverWorkCoefficient), (RoundingTypeEnumeration)EmbeddedDataReader.ReadInt32(99708));
                NewCalculationKardexValue overWorkInKardexValue = ConvertObjectHelperClass.GetNewCalculationKardexValue();
                ConvertObjectHelperClass.AddToNewCalculationKardexValue(overWorkInKardexValue, employeeWorkData.NewCalculationKardexRawValue);
                // The rounded minutes are divided by a second divisor read from data, and
                // Math.Round settles halfway results to the even neighbour.
                overWorkInKardexValue.ValueMinute = (int)Math.Round(roundedMinuteCount / EmbeddedDataReader.ReadDouble(99712));
                employeeWorkData.OverWorkInKardexValue = overWorkInKardexValue;
                // As with worked time, the contract item is listed for the overtime calculation
                // column only when an overtime raw value exists.
                if (employeeWorkData.OverWorkKardexRawValueByKardexCalcColumn != null)
                {
                    employeeWorkData.OverWorkContractListByCalcColumn.Add(employeeWorkData.OverWorkKardexRawValueByKardexCalcColumn.ContractRelatedItem);
                }
            }
        }

        /// <summary>
        /// Returns how many minutes of the fromMinute to toMinute range fall inside the daily
        /// windows of the counted days, starting at the current day.
        /// </summary>
        private static int CalculateIntervalWorkMinutes(int fromMinute, int toMinute, NewCalculationEmployeeWorkData employeeWorkData)
        {
            int workMinuteCount = EmbeddedDataReader.ReadInt32(99720);
            NewCalculationDayRelatedDataInInterval currentDayRelatedData = employeeWorkData.CurrentDayRelatedDataInInterval;
            // A null day index becomes 0 through GetValueOrDefault, so the walk then starts at the
            // first day.
            int? startDayIndexValue = employeeWorkData.CurrentDayPosition.DayIndex;
            int startDayIndex = startDayIndexValue.GetValueOrDefault();
            int endDayIndex;
            // A missing work-program day status is treated as the enum's default value, which
            // spans the constraint's DayCount plus an offset read from data; any other status
            // spans a fixed count.
            if (currentDayRelatedData.DayStatusEmployeeWorkProgram.GetValueOrDefault() == default(DayStatusEmployeeWorkProgramEnumeration))
            {
                endDayIndex = startDayIndex + currentDayRelatedData.DayWorkingTimeConstraint.DayCount + EmbeddedDataReader.ReadInt32(99724);
            }
            else
            {
                endDayIndex = startDayIndex + EmbeddedDataReader.ReadInt32(99728);
            }

            int dayOffset = EmbeddedDataReader.ReadInt32(99732);
            // The end index is inclusive, and the step is re-read from data on every iteration.
            for (int dayIndex = startDayIndex; dayIndex <= endDayIndex; dayIndex += EmbeddedDataReader.ReadInt32(99808))
            {
                NewCalculationDayPositionInfo dayPositionInfo = employeeWorkData.GetDayPositionInfo(dayIndex);
                // Calendar status and weekday start as values read from data and are replaced only
                // when the day lies inside the interval or after it.
                DayStatusCalenEnumeration dayStatusCalendar = (DayStatusCalenEnumeration)EmbeddedDataReader.ReadInt32(99736);
                DayOfWeek dayOfWeek = (DayOfWeek)EmbeddedDataReader.ReadInt32(99740);
                CalculationDayPlaceEnumeration dayPlace = dayPositionInfo.DayPositionInfoType;
                if ((int)dayPlace == EmbeddedDataReader.ReadInt32(99744))
                {
                    NewCalculationDayRelatedDataInInterval dayRelatedDataInInterval = employeeWorkData.GetDayRelatedDataInInterval(dayPositionInfo.DayIndex);
                    dayStatusCalendar = dayRelatedDataInInterval.DayStatusCalendar;
                    dayOfWeek = dayRelatedDataInInterval.PersianDate.DayOfWeek;
                }
                else if ((int)dayPlace == EmbeddedDataReader.ReadInt32(99748))
                {
                    NewCalculationDayRelatedDataAfterInterval dayRelatedDataAfterInterval = employeeWorkData.GetDayRelatedDataAfterInterval(dayPositionInfo.DayIndex);
                    dayStatusCalendar = dayRelatedDataAfterInterval.DayStatusCalendar;
                    dayOfWeek = dayRelatedDataAfterInterval.PersianDate.DayOfWeek;
                }

                // A day's counted state starts as a value read from data, and at most one of the
                // three checks below overrides it, the first match winning.
                bool isCountedDay = EmbeddedDataReader.ReadInt32(99752) != 0;
                // Weekday, specific calendar status and any non-default calendar status each apply
                // only under their own non-working-day calculation type.
                if ((int)dayOfWeek == EmbeddedDataReader.ReadInt32(99756) && (int)employeeWorkData.WorkProgram.NonWorkingDayCalculationType == EmbeddedDataReader.ReadInt32(99760))
                {
                    isCountedDay = EmbeddedDataReader.ReadInt32(99764) != 0;
                }
                else if ((int)dayStatusCalendar == EmbeddedDataReader.ReadInt32(99768) && (int)employeeWorkData.WorkProgram.NonWorkingDayCalculationType == EmbeddedDataReader.ReadInt32(99772))
                {
                    isCountedDay = EmbeddedDataReader.ReadInt32(99776) != 0;
                }
                else if (dayStatusCalendar != default(DayStatusCalenEnumeration) && (int)employeeWorkData.WorkProgram.NonWorkingDayCalculationType == EmbeddedDataReader.ReadInt32(99780))
                {
                    isCountedDay = EmbeddedDataReader.ReadInt32(99784) != 0;
                }

                if (isCountedDay)
                {
                    // Each day's window is a fixed start and end moved along the minute axis by
                    // dayOffset times a per-day factor, all read from data.
                    int rangeStart = dayOffset * EmbeddedDataReader.ReadInt32(99788) + EmbeddedDataReader.ReadInt32(99792);
                    int rangeEnd = dayOffset * EmbeddedDataReader.ReadInt32(99796) + EmbeddedDataReader.ReadInt32(99800);
                    // The first two cases cover the range lying within the window and the window
                    // lying within the range; the next two choose the tail or head overlap helper
                    // for a partial overlap, and the head helper takes its arguments in the
                    // reverse order.
                    if (fromMinute >= rangeStart && toMinute <= rangeEnd)
                    {
                        workMinuteCount += UtilityShared.GetOverlapMinuteCount(fromMinute, toMinute, rangeStart, rangeEnd);
                    }
                    else if (rangeStart >= fromMinute && rangeEnd <= toMinute)
                    {
                        workMinuteCount += UtilityShared.GetOverlapMinuteCount(fromMinute, toMinute, rangeStart, rangeEnd);
                    }
                    else if (fromMinute <= rangeStart && toMinute <= rangeEnd)
                    {
                        workMinuteCount += UtilityShared.GetTailOverlapMinuteCount(fromMinute, toMinute, rangeStart, rangeEnd);
                    }
                    else if (fromMinute >= rangeStart && toMinute >= rangeEnd)
                    {
                        workMinuteCount += UtilityShared.GetHeadOverlapMinuteCount(rangeStart, rangeEnd, fromMinute, toMinute);
                    }
                    else
                    {
                        workMinuteCount += UtilityShared.GetOverlapMinuteCount(fromMinute, toMinute, rangeStart, rangeEnd);
                    }
                }
                // The offset advances on every day, counted or not, so each window stays tied to
                // its day's position.
                dayOffset += EmbeddedDataReader.ReadInt32(99804);
            }
            // The total starts from a value read from data, and days that are not counted add
            // nothing to it.
            return workMinuteCount;
        }

        #endregion
        #endregion

    }
}
