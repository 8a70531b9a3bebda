/*
 * Builds the text of an SQL update command that records one day of an hourly employee's work, by
 * filling the CommandUpdate format template with values computed for that day. It first collects
 * the day's data from the employee's work data and the day index, then derives the final daily
 * work parameters from that day data. The day's applied overtime settings are spread into two
 * fixed-size arrays, one for pay modifiers and one for weights, padded with nulls. Everything is
 * then passed to string.Format in a fixed order that the template's numbered placeholders must
 * match.
 */
using System;
using Dapper;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using OvertimeHourlySetting = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto.OvertimeHourlySetting;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace Dalnoro.Data.Repositories
{
    public partial class DailyWorkRepository
    {
        /// <summary>
        /// Takes the employee's work data and a day index and returns only the formatted command
        /// text. Nothing is executed against the database here.
        /// </summary>
        public string GetUpdateCommand(NewCalculationHourlyEmployeeWorkData employeeWorkData, int indexOfDay)
        {
            // The day data feeds the final parameters, the overtime arrays and many of the format
            // arguments directly, so it is fetched first.
            var dayRelatedDateInDynamic = GetDayRelatedDataForOneDayHourly(employeeWorkData, indexOfDay);
            var monthlyWorkParameter = GetMonthlyWorkParameterHourly(employeeWorkData);
            // The final parameters are computed from the day data alone and supply most of the
            // hour, lack-of-presence and exemption values in the command.
            var dailyWorkParameterFinal = GetDailyWorkParameterFinalHourly(dayRelatedDateInDynamic);
            // Stays null when the day has no payment number. string.Format renders a null argument
            // as an empty string.
            int? paymentSanadNumber = null;
            if (dayRelatedDateInDynamic.PaymentNumber != null)
                paymentSanadNumber = Convert.ToInt32(dayRelatedDateInDynamic.PaymentNumber);
            // Both arrays start as all nulls, so any slot with no applied overtime setting reaches
            // the template as empty text. The format call reads indexes 0 through 24, so the
            // settings count must be at least 25 or that call throws.
            int?[] overtimePayModifierArray = MapperForCalculation.GenerateArrayFillWithNull(ConstantValues.OvertimeHourlySettingsCount);
            int?[] overtimePayWeightArray = MapperForCalculation.GenerateArrayFillWithNull(ConstantValues.OvertimeHourlySettingsCount);
            // When the day has no overtime settings, both arrays stay entirely null.
            if (dayRelatedDateInDynamic.NumberOfOvertimeSettings > 0)
            {
                // The loop runs over the full settings count and skips the extra slots rather than
                // stopping at the number of applied settings.
                for (int i = 0; i < ConstantValues.OvertimeHourlySettingsCount; i++)
                {
                    // Example: with 3 applied settings, indexes 0 to 2 are filled and indexes 3 to
                    // 24 stay null. This also keeps reads of AppliedOvertimeSettings within the
                    // reported count.
                    if (i >= dayRelatedDateInDynamic.NumberOfOvertimeSettings)
                        continue;
                    // The pay modifier goes through Convert.ToInt32, while the weight on the next
                    // line uses a direct int cast.
                    overtimePayModifierArray[i] = Convert.ToInt32(dayRelatedDateInDynamic.AppliedOvertimeSettings[i].PayModifier);
                    overtimePayWeightArray[i] = (int)dayRelatedDateInDynamic.AppliedOvertimeSettings[i].Weight;
                }
            }
            // Arguments go in this order: personnel code, interval date, a no-valid-intervals
            // flag, hours and payment number, 25 modifiers then 25 weights, then status and
            // exemption values, then branch open and close. After those come a missed-interval
            // flag and seven entrance/exit pairs, then further hour totals, schedule data,
            // penalties and a final exemption flag. Some flags are passed as 1 or 0, for example 1
            // when there are zero valid intervals or the interval type is Miss. Others are passed
            // as booleans, such as whether the presence status description is non-null and whether
            // the exemption status flag is above zero. Booleans are written as True or False text.
            var query = string.Format(
                    CommandUpdate,
                    employeeWorkData.PersonnelCode,
                    dayRelatedDateInDynamic.DailyWorkParameterInitialDto.IntervalDate.ToString(),
                    ((dayRelatedDateInDynamic.NumberOfValidIntervals == 0) ? 1 : 0),
                    dailyWorkParameterFinal.DailyWorkHours,
                    paymentSanadNumber,
                    overtimePayModifierArray[0],
                    overtimePayModifierArray[1],
                    overtimePayModifierArray[2],
                    overtimePayModifierArray[3],
                    overtimePayModifierArray[4],
                    overtimePayModifierArray[5],
                    overtimePayModifierArray[6],
                    overtimePayModifierArray[7],
                    overtimePayModifierArray[8],
                    overtimePayModifierArray[9],
                    overtimePayModifierArray[10],
                    overtimePayModifierArray[11],
                    overtimePayModifierArray[12],
                    overtimePayModifierArray[13],
                    overtimePayModifierArray[14],
                    overtimePayModifierArray[15],
                    overtimePayModifierArray[16],
                    overtimePayModifierArray[17],
                    overtimePayModifierArray[18],
                    overtimePayModifierArray[19],
                    overtimePayModifierArray[20],
                    overtimePayModifierArray[21],
                    overtimePayModifierArray[22],
                    overtimePayModifierArray[23],
                    overtimePayModifierArray[24],
                    overtimePayWeightArray[0],
                    overtimePayWeightArray[1],
                    overtimePayWeightArray[2],
                    overtimePayWeightArray[3],
                    overtimePayWeightArray[4],
                    overtimePayWeightArray[5],
                    overtimePayWeightArray[6],
                    overtimePayWeightArray[7],
                    overtimePayWeightArray[8],
                    overtimePayWeightArray[9],
                    overtimePayWeightArray[10],
                    overtimePayWeightArray[11],
                    overtimePayWeightArray[12],
                    overtimePayWeightArray[13],
                    overtimePayWeightArray[14],
                    overtimePayWeightArray[15],
                    overtimePayWeightArray[16],
                    overtimePayWeightArray[17],
                    overtimePayWeightArray[18],
                    overtimePayWeightArray[19],
                    overtimePayWeightArray[20],
                    overtimePayWeightArray[21],
                    overtimePayWeightArray[22],
                    overtimePayWeightArray[23],
                    overtimePayWeightArray[24],
                    dailyWorkParameterFinal.StatusDescription,
                    dailyWorkParameterFinal.IsValidWorkTimeMoreThanLatTwoHours,
                    dailyWorkParameterFinal.ExemptionOfAttendance,
                    dailyWorkParameterFinal.ExemptionOfNotAttendance,
                    dailyWorkParameterFinal.DailyLackOfPresenceNew,
                    dailyWorkParameterFinal.DailyMissionLackOfPresence,
                    dailyWorkParameterFinal.IncompleteDayDescription,
                    employeeWorkData.BranchOpen,
                    employeeWorkData.BranchClose,
                    ((dayRelatedDateInDynamic.IntervalType == IntervalType.Miss) ? 1 : 0),
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance1,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit1,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance2,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit2,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance3,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit3,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance4,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit4,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance5,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit5,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance6,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit6,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalEntrance7,
                    dayRelatedDateInDynamic.ScheduleInfo.IntervalSchedule.IntervalExit7,
                    dailyWorkParameterFinal.DailyLackOfPresenceApprovedWithEffectOnSalary,
                    dailyWorkParameterFinal.DailyOfficialVacationLack,
                    dailyWorkParameterFinal.DailyWorkHourlyBasedOnEventualities,
                    dailyWorkParameterFinal.DailyPermittedDelayAndLeavingAdministrativeAbsenceHours,
                    dailyWorkParameterFinal.DailyWorkInHolidaysForDailyEmployee,
                    dailyWorkParameterFinal.DailyAbandonedWorkInHolidaysForDailyEmployee,
                    dailyWorkParameterFinal.DailyPermittedDelayAndLeavingHoursForEnsuringExistence,
                    dayRelatedDateInDynamic.ScheduleInfo.NumberOfScheduleIntervals,
                    (dailyWorkParameterFinal.DailyWorkHourlyBasedOnPresenceStatusDescription == null) ? false : true,
                    dayRelatedDateInDynamic.ScheduleInfo.IsReverseEmployment,
                    dayRelatedDateInDynamic.DailyWorkParameterInitialDto.DailyPaidDisciplinaryPenaltiesToBeAggregated,
                    dayRelatedDateInDynamic.DailyWorkParameterInitialDto.DailyUnpaidDisciplinaryPenaltiesToBeAggregated,
                    dailyWorkParameterFinal.IsExemptionOfAttendanceBasedOnStatusFlag > 0);

            // The caller receives a single command string covering exactly one day.
            return query;
        }
    }
}
