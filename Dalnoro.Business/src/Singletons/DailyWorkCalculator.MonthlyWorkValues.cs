/*
 * Fills an employee's monthly working record for one calculation run. One path copies the daily
 * work summary into it, a second drives ApplyCalculationSteps with flags, and a third starts the
 * month's kardex value. Each of the first two skips null or excluded employees and acts only when
 * OutputData.CalculationType equals its own value read through EmbeddedDataReader. Both then call
 * ApplyShortDayHours, ApplyMonthlyWorkHours and ApplyOvertimeAndRounding in that order on the
 * record they have just filled. All three change the NewCalculationEmployeeWorkData passed in
 * rather than returning a result.
 */
using System;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed partial class DailyWorkCalculator : IDisposable
    {
        /// <summary>
        /// Copies the daily summary into MonthlyWorkingData field by field, derives the hours for
        /// each kind of day, then hands the record to the three follow-up steps.
        /// </summary>
        private static void ApplyMonthlyWorkValues(NewCalculationEmployeeWorkData employeeWorkData)
        {
            // A missing employee, a missing monthly record or an excluded employee ends the method
            // silently, with nothing written and no error set.
            if (employeeWorkData == null || employeeWorkData.MonthlyWorkingData == null ||
                employeeWorkData.IsExcludedFromCalculation)
                return;

            if (employeeWorkData.OutputData.CalculationType != EmbeddedDataReader.ReadInt32(99576))
                return;

            // A missing summary is the only case reported here: CalculationError is set and the
            // monthly record keeps whatever values it already had.
            if (employeeWorkData.DailyWorkSummary == null)
            {
                employeeWorkData.CalculationError = (CalculationProcessErrors)EmbeddedDataReader.ReadInt32(99580);
                return;
            }

            var monthlyWorkingData = employeeWorkData.MonthlyWorkingData;
            // WriteWorkData is called before any summary field is copied into the record.
            WriteWorkData(employeeWorkData);

            var summary = employeeWorkData.DailyWorkSummary;

            // Day counts are narrowed to byte, so the record can hold only 0 to 255 for each
            // count.
            monthlyWorkingData.WorkDayCount = (byte)summary.WorkDays;
            monthlyWorkingData.WorkHours = summary.WorkHours;
            monthlyWorkingData.ShiftDayCount = (byte)summary.ShiftDays;
            monthlyWorkingData.ShortDayCount = (byte)summary.ShortDays;
            monthlyWorkingData.NightDayCount = (byte)summary.NightDays;
            monthlyWorkingData.HolidayWorkDayCount = (byte)summary.HolidayWorkDays;
            monthlyWorkingData.AbsenceDayCount = (byte)summary.AbsenceDays;
            monthlyWorkingData.LeaveDayCount = (byte)summary.LeaveDays;
            monthlyWorkingData.SickLeaveDayCount = (byte)summary.SickLeaveDays;
            monthlyWorkingData.UnpaidLeaveDayCount = (byte)summary.UnpaidLeaveDays;
            monthlyWorkingData.MissionDayCount = (byte)summary.MissionDays;
            monthlyWorkingData.TrainingDayCount = (byte)summary.TrainingDays;

            // Hours for these kinds of day are the day count times the length of one such day,
            // e.g. 3 short days of 2.5 hours give ShortDayHours 7.5.
            monthlyWorkingData.ShortDayHours = summary.ShortDays * summary.ShortDayLength;
            monthlyWorkingData.NightHours = summary.NightDays * summary.NightDayHours;
            monthlyWorkingData.ShiftHours = summary.ShiftDays * summary.ShiftDayHours;
            monthlyWorkingData.HolidayWorkHours = summary.HolidayWorkDays * summary.HolidayWorkDayHours;

            monthlyWorkingData.OvertimeMinutes = summary.OvertimeMinutes;
            monthlyWorkingData.TardinessMinutes = summary.TardinessMinutes;
            monthlyWorkingData.EarlyLeaveMinutes = summary.EarlyLeaveMinutes;
            // The Raw fields receive the same summary tardiness and early-leave minutes as the two
            // fields above, giving a second copy of those figures as they stand at this point.
            monthlyWorkingData.RawTardinessMinutes = summary.TardinessMinutes;
            monthlyWorkingData.RawEarlyLeaveMinutes = summary.EarlyLeaveMinutes;
            monthlyWorkingData.TotalWorkedHours = summary.TotalWorkedHours;
            monthlyWorkingData.PayableWorkedHours = summary.PayableWorkedHours;
            monthlyWorkingData.HourlyLeaveMinutes = summary.HourlyLeaveMinutes;
            monthlyWorkingData.HourlyMissionMinutes = summary.HourlyMissionMinutes;
            monthlyWorkingData.ShortageMinutes = summary.ShortageMinutes;
            monthlyWorkingData.NightWorkMinutes = summary.NightWorkMinutes;
            monthlyWorkingData.HolidayWorkMinutes = summary.HolidayWorkMinutes;
            monthlyWorkingData.FridayWorkMinutes = summary.FridayWorkMinutes;
            monthlyWorkingData.StandbyMinutes = summary.StandbyMinutes;
            monthlyWorkingData.TravelMinutes = summary.TravelMinutes;
            monthlyWorkingData.TrainingMinutes = summary.TrainingMinutes;
            monthlyWorkingData.OffsiteMinutes = summary.OffsiteMinutes;
            monthlyWorkingData.RestMinutes = summary.RestMinutes;
            monthlyWorkingData.BreakMinutes = summary.BreakMinutes;
            monthlyWorkingData.ShiftAllowanceMinutes = summary.ShiftAllowanceMinutes;
            monthlyWorkingData.SpecialWorkMinutes = summary.SpecialWorkMinutes;
            monthlyWorkingData.ExtraWorkMinutes = summary.ExtraWorkMinutes;
            monthlyWorkingData.UnpaidMinutes = summary.UnpaidMinutes;
            monthlyWorkingData.PaidMinutes = summary.PaidMinutes;
            monthlyWorkingData.ResidualMinutes = summary.ResidualMinutes;
            monthlyWorkingData.NightRestMinutes = summary.NightRestMinutes;
            monthlyWorkingData.BreakfastCount = summary.BreakfastCount;
            monthlyWorkingData.LunchCount = summary.LunchCount;
            monthlyWorkingData.DinnerCount = summary.DinnerCount;
            monthlyWorkingData.AbsenceMinutes = summary.AbsenceMinutes;
            monthlyWorkingData.DailyLeaveMinutes = summary.DailyLeaveMinutes;
            monthlyWorkingData.SickLeaveMinutes = summary.SickLeaveMinutes;
            monthlyWorkingData.WorkDayFlags = summary.WorkDayFlags;

            // These run only after every copied and derived field is in place, so they work on the
            // summary values.
            ApplyShortDayHours(employeeWorkData);
            ApplyMonthlyWorkHours(employeeWorkData);
            ApplyOvertimeAndRounding(employeeWorkData);
        }

        /// <summary>
        /// Runs ApplyCalculationSteps with seven flags, each true when its embedded value is
        /// nonzero, then the same three follow-up steps, and finally sets the state, totals and
        /// monthly rules.
        /// </summary>
        private static void ApplyWorkFlagsAndTotals(NewCalculationEmployeeWorkData employeeWorkData)
        {
            if (employeeWorkData == null || employeeWorkData.MonthlyWorkingData == null ||
                employeeWorkData.IsExcludedFromCalculation)
                return;

            if (employeeWorkData.OutputData.CalculationType != EmbeddedDataReader.ReadInt32(99584))
                return;

            var monthlyWorkingData = employeeWorkData.MonthlyWorkingData;
            ApplyCalculationSteps(monthlyWorkingData,
                EmbeddedDataReader.ReadInt32(99588) != 0,
                EmbeddedDataReader.ReadInt32(99592) != 0,
                EmbeddedDataReader.ReadInt32(99596) != 0,
                EmbeddedDataReader.ReadInt32(99600) != 0,
                EmbeddedDataReader.ReadInt32(99604) != 0,
                EmbeddedDataReader.ReadInt32(99608) != 0,
                EmbeddedDataReader.ReadInt32(99612) != 0);

            ApplyShortDayHours(employeeWorkData);
            ApplyMonthlyWorkHours(employeeWorkData);
            ApplyOvertimeAndRounding(employeeWorkData);

            monthlyWorkingData.CalculationState = EmbeddedDataReader.ReadInt32(99616);

            // When the output's worked hours exceed an embedded threshold, they replace
            // TotalWorkedHours, and PayableWorkedHours takes AdjustedWorkedHours as it stands
            // after the steps above; otherwise both keep what those steps left.
            if (employeeWorkData.OutputData.TotalWorkedHours > EmbeddedDataReader.ReadDouble(99620))
            {
                monthlyWorkingData.TotalWorkedHours = employeeWorkData.OutputData.TotalWorkedHours;
                monthlyWorkingData.PayableWorkedHours = monthlyWorkingData.AdjustedWorkedHours;
            }

            // Runs last, after the calculation state and totals are settled.
            ApplyMonthlyWorkRules(employeeWorkData, EmbeddedDataReader.ReadInt32(99628) != 0);
        }

        /// <summary>
        /// Precondition: OutputData and MonthlyWorkingData must be non-null, as neither is checked
        /// before use. Each call replaces CurrentMonthKardexValue with a new value for this
        /// employee and month.
        /// </summary>
        private static void AppendKardexEntry(NewCalculationEmployeeWorkData employeeWorkData)
        {
            if (!employeeWorkData.OutputData.IsKardexEnabled)
                return;

            var kardexValue = new NewCalculationKardexValue();
            kardexValue.EmployeeId = employeeWorkData.EmployeeId;
            kardexValue.Month = employeeWorkData.MonthlyWorkingData.Month;
            employeeWorkData.CurrentMonthKardexValue = kardexValue;

            // Carries the leave balance forward from the previous month's value; with no previous
            // value the field keeps whatever a new NewCalculationKardexValue starts with.
            if (employeeWorkData.PreviousMonthKardexValue != null)
            {
                employeeWorkData.CurrentMonthKardexValue.RemainLeaveBalanceGrantedLastMonth =
                    employeeWorkData.PreviousMonthKardexValue.RemainLeaveBalanceGrantedLastMonth;
            }
        }
    }
}
