/*
 * Turns one employee's calculated daily work record into the text of an SQL insert statement. It
 * reads personnel details, dates, minute counts, rates, allowance amounts and flags from a
 * CalculationEmployeeWorkData and formats them into the InsertKarkerdSql template. The acting
 * user's id comes last. The method is static and keeps no state between calls, so it only returns
 * text and leaves running it to the caller. Any exception while reading or formatting is logged
 * and then rethrown.
 */
using System;
using System.Data.SqlClient;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        #region Insert karkerd Steps
        #region Refactoring Insert Karkerd

        /// <summary>
        /// Returns the SQL text; it does not open a connection or run anything. Every navigated
        /// member (Personnel, MonthlyWorkInfo, ExtraHours, Missions, the allowance objects and
        /// others) must be non-null except NightOverTime and OverTime, which are checked.
        /// </summary>
        private static string BuildKarkerdInsertCommand(CalculationEmployeeWorkData employeeWork, int userId)
        {
            // The try block covers the whole build, so a null member anywhere in the chain ends up
            // in the catch below.
            try
            {
                // Built once and read only for MonthlyHourlyWorkTime and MonthDaysNumber in the
                // values list.
                var monthlyWorkParam = employeeWork.CreateMonthlyWorkParameter();

                // Stays null when there is no night overtime, so the column can get SQL NULL
                // instead of 0.
                Nullable<short> nightOverTimeMinutes = null;

                if (employeeWork.NightOverTime != null)
                {
                    // Minutes are cast to short to match the other overtime minute values written
                    // below. For example, 90 minutes is written as 90.
                    nightOverTimeMinutes = (short)employeeWork.NightOverTime.GetTimeInMinutes();
                }

                // String.Format gets two arguments. The first is the first name. The second is
                // everything else joined into one string: it starts with the national code, closes
                // that code's quote itself, and ends with the closing parenthesis. So the opening
                // quote before the national code comes from the InsertKarkerdSql text. In both
                // names, single quotes are doubled, so O'Neil becomes O''Neil, and a null name
                // becomes empty text. Dates are quoted and written in the current culture's long
                // date pattern. The overtime flag is 1 only when OverTime exists and OFlag is
                // true; a missing OverTime gives 0. Night overtime is written as the bare word
                // NULL when absent. Numbers use their default ToString text. The order of the
                // values must match the column order in the template, so adding or moving a value
                // means changing both.
                return String.Format(InsertKarkerdSql,
                                employeeWork.Personnel.PersonalInfo.FirstName?.Replace("'", "''"),
                                employeeWork.Personnel.PersonalInfo.NationalCode?.Replace("'", "''") +"'," +
                                "'" + (employeeWork.WorkDate.ToLongDateString()) +"'," +
                                "'" + employeeWork.WorkTime.GetTimeInMinutes() + "'," +
                                "'" + employeeWork.CalculationOverTime.GetTimeInMinutes() + "'," +
                                "'" + (employeeWork.MonthlyWorkInfo.MDate.ToLongDateString()) +"'," +
                                employeeWork.MonthlyWorkInfo.JalaliMonth + "," + employeeWork.MonthlyWorkInfo.JalaliYear + "," +
                                employeeWork.DaysOfWeek + "," + employeeWork.CalculationWorkData.OK.BoolToInt() + "," + (employeeWork.OverTime != null && employeeWork.OverTime.OverTimeData.OFlag == true ? 1 : 0) + "," +
                                (nightOverTimeMinutes.HasValue ? nightOverTimeMinutes.Value.ToString() : "NULL") + "," + (short)employeeWork.RestdayAllOvertime.GetTimeInMinutes() + "," + (short)employeeWork.ThursdatAllOvertime.GetTimeInMinutes() + "," + (short)employeeWork.ThursdayNightAllOvertime.GetTimeInMinutes() + "," +
                                employeeWork.CalculationWorkData.HourlySalary + "," + employeeWork.CalculationWorkData.DailySalary + "," +
                                employeeWork.CalculationWorkData.WorkSalary + "," + employeeWork.CalculationAmount.OverTimeAmount + "," + employeeWork.CalculationAmount.NightOverTimeAmount + "," + employeeWork.CalculationAmount.RestTimeAmount + "," +
                                employeeWork.CalculationAmount.ThursdatAllOvertimeAmount + "," + employeeWork.CalculationAmount.ThursdayNightAllOvertimeAmount + "," +
                                "'" + (employeeWork.MonthlyWorkInfo.EMaashDate.ToLongDateString()) +"'," +
                                "'" + (employeeWork.MonthlyWorkInfo.YearMonthCode) +"'," +
                                employeeWork.WorkLocation.AppUser.DivisionId + "," +
                                employeeWork.CalculationWorkData.WorkDayOvertimeRate + "," + employeeWork.CalculationWorkData.NightOvertimeRate + "," + employeeWork.CalculationWorkData.RestdayOvertimeRate + "," + employeeWork.CalculationWorkData.RestdayNightovertimeRate + "," +
                                employeeWork.CalculationWorkData.HalfRestdayOvertimeRate + "," + employeeWork.CalculationWorkData.HalfRestdayNightovertimeRate + "," +
                                monthlyWorkParam.MonthlyHourlyWorkTime + "," + monthlyWorkParam.MonthDaysNumber + "," +
                                employeeWork.ExtraHours.ThursdayExtraHour.CalculatedAmount + "," + employeeWork.ExtraHours.RestdayExtraHour.CalculatedAmount + "," + employeeWork.HolidayWork.CalculatedAmount + "," + employeeWork.LongshiftWork.CalculatedAmount + "," + employeeWork.PerformanceBonus.CalculatedAmount + "," +
                                employeeWork.Missions.IsInProvince + "," + employeeWork.Missions.IsMountainTown + "," + employeeWork.Missions.IsOutOfProvince + "," + employeeWork.Missions.IsOutOfProvinceByAgent + "," +
                                employeeWork.Personnel.Job.IsTravelCoorespondent.BoolToInt() + "," + employeeWork.Personnel.Job.IsNightCoorespondent.BoolToInt() + "," + employeeWork.Personnel.Job.IsDriver.BoolToInt() + "," + employeeWork.Personnel.MissionPerfectIssue.IsMobileInsurer.BoolToInt() + "," +
                                employeeWork.Personnel.MissionPerfectIssue.IsActing.BoolToInt() + "," + employeeWork.Personnel.MissionPerfectIssue.IsAsistance.BoolToInt() + "," + employeeWork.Personnel.MissionPerfectIssue.IsStruggleExpert.BoolToInt() + "," +
                                employeeWork.Personnel.MissionPerfectIssue.IsPerfectIssue.BoolToInt() + "," + employeeWork.Personnel.DefactoCategory.BoolToSmallInt() + "," +
                                employeeWork.ExtraHours.WorkDayExtraHour.ExtraHourOutRange + "," + employeeWork.ExtraHours.WorkDayExtraHour.ExtraHourInRange + "," + employeeWork.ExtraHours.WorkDayExtraHour.ExtraHour100Rate + "," + employeeWork.ExtraHours.WorkDayExtraHour.ExtraHour75Rate + "," + employeeWork.ExtraHours.WorkDayExtraHour.ExtraHour50Rate + "," +
                                employeeWork.ExtraHours.RestdayExtraHour.ExtraHourInRange + "," + employeeWork.ExtraHours.RestdayExtraHour.ExtraHour75Rate + "," +
                                employeeWork.ExtraHours.ThursdayExtraHour.ExtraHourInRange + "," + employeeWork.ExtraHours.ThursdayExtraHour.ExtraHour75Rate + "," + employeeWork.ExtraHours.ThursdayExtraHour.ExtraHour250Rate + "," +
                                employeeWork.ExtraHours.HolidayExtraHour.ExtraHourInRange + "," + employeeWork.ExtraHours.HolidayExtraHour.ExtraHour75Rate + "," + employeeWork.ExtraHours.HolidayExtraHour.ExtraHour150Rate + "," + employeeWork.ExtraHours.HolidayExtraHour.ExtraHour200Rate + ", " +
                                employeeWork.Missions.CalculatedAmount + "," + employeeWork.FewTimeAssurance.CalculatedAmount + "," + employeeWork.JobAllowance.CalculatedAmount + "," + employeeWork.TravelCoorAllowance.CalculatedAmount + "," + employeeWork.NightCoorAllowance.CalculatedAmount + "," + employeeWork.DriverAllowance.CalculatedAmount + "," + employeeWork.CalculationRestAgent.CalculatedAmount + ", " +
                                employeeWork.MissionPerfectIssue.MobileInsurerAllowance.CalculatedAmount + "," + employeeWork.MissionPerfectIssue.ActingAllowance.CalculatedAmount + "," + employeeWork.MissionPerfectIssue.AssistanceAllowance.CalculatedAmount + "," + employeeWork.MissionPerfectIssue.StruggleExpertAllowance.CalculatedAmount + "," +
                                employeeWork.MissionPerfectIssue.PerfectIssueAllowance.CalculatedAmount + "," + employeeWork.CalculationRemainVacation.CalculatedAmount + "," + employeeWork.Missions.GetMissionDays() + "," +
                                userId +
                            ")");
            }
            catch (Exception e)
            {
                // Logging here records the failure with a fixed message before the caller sees it.
                ErrorLogComponent.InsertError(e, "Error while get karkerd insert command");
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers still have to handle the failure themselves.
                throw;
            }
        }
        #endregion

        #endregion
    }
}
