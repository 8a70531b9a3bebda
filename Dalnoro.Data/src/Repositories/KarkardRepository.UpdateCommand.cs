/*
 * Builds the text of an update command for one employee's work day by filling the CommandUpdate
 * format template through string.Format. Monthly parameters derived from the work data supply the
 * needed duration and the workday count. The work data itself supplies times and confirmed
 * durations, converted through FloatNumber. Most remaining slots take the class's Command members,
 * and a few are produced by Command methods, one of which receives the work data.
 */
using System;
using Dalnoro.ServiceShared;
using System.Data.Entity;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.ServiceShared.HelperAndUtilities;


namespace Dalnoro.Data.Repositories
{
    public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository
    {
        /// <summary>
        /// The result depends only on the argument and the class's command members, and nothing is
        /// written here, so the caller decides when and where the returned text is run.
        /// </summary>
        public string GetUpdateCommand(NewCalculationEmployeeWorkData employeeWorkData)
        {
            // Computed once so that the needed duration and the workday count used in the template
            // come from the same derivation for this work data.
            NewCalculationMonthlyWorkParameter monthlyWorkParameter =
                CalculationSharedFunctions.GetMonthlyWorkParameterFrom(employeeWorkData);

            // Stays null when no confirmed exit time exists; string.Format renders a null argument
            // as an empty string, so that template slot is left blank rather than showing zero.
            short? exitTime = null;

            if (employeeWorkData.ConfirmedWorkExitTime != null)
            {
                // Convert.ToInt16 throws an OverflowException if the FloatNumber value falls
                // outside the short range, so an out-of-range exit time fails the whole command
                // build.
                exitTime = Convert.ToInt16(employeeWorkData.ConfirmedWorkExitTime?.FloatNumber());
            }

            // Arguments bind to the template's placeholders by position, so index 0 is the
            // employee code and each later argument fills the next index; inserting or removing
            // one shifts every following placeholder. Some values, such as the needed duration and
            // the Shamsi date, are passed in more than one position. When GetPersianDate returns
            // null, Convert.ToInt32 receives null and yields 0 for those date slots. The off-day
            // comparison is a bool, which formats as True or False.
            return string.Format(
                CommandUpdate,
                employeeWorkData.Code,
                monthlyWorkParameter.NeededDuration,
                monthlyWorkParameter.NeededDuration,
                employeeWorkData.NeededWorkStartTime.FloatNumber(),
                employeeWorkData.NeededWorkEndTime.FloatNumber(),
                employeeWorkData.NeededLunchBreakDurationSpecified.BooleanAsInt(),
                employeeWorkData.NeededLunchBreakStartTime.FloatNumber(),
                employeeWorkData.NeededLunchBreakEndTime.FloatNumber(),
                employeeWorkData.HourTripDuration.FloatNumber(),
                employeeWorkData.ConfirmedKhoroujDuration.FloatNumber(),
                employeeWorkData.ConfirmedForceMajeureDuration.FloatNumber(),
                employeeWorkData.ConfirmedMissionDuration.FloatNumber(),
                employeeWorkData.ConfirmedNotEnteredTripDuration.FloatNumber(),
                employeeWorkData.ConfirmedSickDayDuration.FloatNumber(),
                employeeWorkData.MergedConfirmedLeaveWithTotalHourLeaveDurationBeforeWorkStartIfExisted.FloatNumber(),
                employeeWorkData.MergedConfirmedLeaveWithTotalHourLeaveDurationAfterWorkEndIfExisted.FloatNumber(),
                employeeWorkData.ConfirmedTotalHoraOrMorakhasiLeaveDuration.FloatNumber(),
                monthlyWorkParameter.WorkdayCount,
                CommandWorkDayMorningState,
                CommandWorkDayEveningState,
                CommandLunchBreakMorningState,
                CommandLunchBreakEveningState,
                CommandLeaveMorningState,
                CommandLeaveEveningState,
                CommandMissionMorningState,
                CommandMissionEveningState,
                CommandKhoroujMorningState,
                CommandKhoroujEveningState,
                CommandForceMajeureMorningState,
                CommandForceMajeureEveningState,
                CommandHalfDayTripDuration,
                CommandNotEnteredTripDurationMorningState,
                CommandNotEnteredTripDurationEveningState,
                CommandTrafficDuration,
                CommandSickDayDuration,
                CommandWarningDuration,
                CommandIsWorkDuration,
                CommandOffDayTripDuration,
                CommandOffDayTripCount,
                CommandShiftDuration,
                CommandShiftStartTime,
                CommandSupplyTame,
                CommandOvertimePayingDay1Duration,
                CommandOvertimePayingDay2Duration,
                CommandOvertimePayingDay3Duration,
                CommandOvertimePayingDay4Duration,
                CommandOvertimePayingDay5Duration,
                CommandOvertimePayingDay6Duration,
                CommandOvertimePayingDay7Duration,
                CommandOvertimePayingOffDayDuration,
                CommandOvertimeNotPayingDay1Duration,
                CommandOvertimeNotPayingDay2Duration,
                CommandOvertimeNotPayingDay3Duration,
                CommandOvertimeNotPayingDay4Duration,
                CommandOvertimeNotPayingDay5Duration,
                CommandOvertimeNotPayingDay6Duration,
                CommandOvertimeNotPayingDay7Duration,
                CommandOvertimeNotPayingOffDayDuration,
                CommandWorkAtOvertimeWorkOffDayDuration,
                CommandGetAllowablePaidAdditionalHour(employeeWorkData),
                Convert.ToInt32(employeeWorkData.GetPersianDate()?.ShamsiDate()),
                employeeWorkData.GetWorkDayStateType() == WorkDayStateType.OffDay,
                Convert.ToInt32(employeeWorkData.GetPersianDate()?.ShamsiDate()),
                exitTime,
                employeeWorkData.NeededLunchBreakDurationSpecified.BooleanAsInt(),
                CalculationSharedFunctions.HasNeededLunchBreak(employeeWorkData),
                CommandLeaveMorningWorkDay,
                CommandLeaveEveningWorkDay,
                CommandMissionMorningWorkDay,
                CommandMissionEveningWorkDay,
                CommandForceMajeureMorningWorkDay,
                CommandForceMajeureEveningWorkDay,
                CommandFullDayLeaveStateWidthOutRules(),
                CommandShortLeaveStateWidthOutRules(),
                CommandTotalLeaveDuration(),
                employeeWorkData.ConfirmedWorkEntranceTime.FloatNumber());
        }

    }
}
