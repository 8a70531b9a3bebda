/*
 * Turns one employee's monthly work data into a single text by filling the numbered placeholders
 * of the UpdateKarkerdSql format string. Values are read from the employee and working-month
 * objects, from the monthly calculation parameters, and from a few values on the daily parameter
 * object. Each value goes through ToSqlValue and is stored in a fixed slot of a 166-element
 * argument array. string.Format then substitutes the slots into the template. No state is kept
 * between calls, and the method returns the text without running it.
 */
using System;
using System.Data.Entity;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using EntityState = System.Data.Entity.EntityState;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        /// <summary>
        /// Static and stateless, so the result depends only on the argument and the
        /// UpdateKarkerdSql template. A null employeeWorkData, or a null
        /// CalculationMonthlyWorkParameter, Employee or WorkingMonth inside it, raises
        /// NullReferenceException at the first member access below, before any formatting happens.
        /// </summary>
        private static string FormatMonthlyWorkReport(CalculationEmployeeWorkData employeeWorkData)
        {
            // Cached once because almost every slot below reads from this parameter object. Slots
            // that come from it mix freely with slots from employeeWorkData, so the source of each
            // index must be checked one by one.
            CalculationMonthlyWorkParameter monthlyWorkParameter = employeeWorkData.CalculationMonthlyWorkParameter;
            // Holds null unless MinSpecialWorkingTime is set. Despite its name, it is filled from
            // MinSpecialWorkingTime and is written to args[116]. It is separate from args[93],
            // which takes MaxCountedOverTimeMinutes from the daily parameter object.
            short? maxCountedOverTimeMinutes = null;
            if (employeeWorkData.MinSpecialWorkingTime!=null)
            {
                // The explicit cast turns the minute total into a nullable short. For example, a
                // span of one hour and thirty minutes gives 90. When MinSpecialWorkingTime is
                // null, the variable stays null and ToSqlValue receives null.
                maxCountedOverTimeMinutes = (short?) employeeWorkData.MinSpecialWorkingTime.TotalMinutes;
            }

            // Slot numbers below are the placeholder indices in this template, so args[k] replaces
            // {k}. Adding or removing a value means changing the template and every later index
            // together. Otherwise values land in the wrong places without any error.
            string format = UpdateKarkerdSql;
            // The length of 166 must exceed the highest placeholder index in the template. If the
            // template uses {166} or above, string.Format throws FormatException at the end of
            // this method. Every slot from 0 to 165 is filled below.
            object[] args = new object[166];
            // Slots 0 to 4 identify the row data: the employee number, the employee Uid, the
            // working month's start date in two forms, and the month's Uid.
            args[0] = ToSqlValue(employeeWorkData.EmployeeNo);
            args[1] = ToSqlValue(employeeWorkData.Employee.Uid);
            // The same StartDate is passed twice, once converted with ToDateTime() and once as
            // ToShortDateString() text in slot 3. The template can therefore use either form.
            args[2] = ToSqlValue(employeeWorkData.WorkingMonth.StartDate.ToDateTime());
            args[3] = ToSqlValue(employeeWorkData.WorkingMonth.StartDate.ToShortDateString());
            args[4] = ToSqlValue(employeeWorkData.WorkingMonth.Uid);
            // From here to slot 81, each slot copies one monthly calculation setting unchanged,
            // apart from the ToSqlValue conversion. The order follows the template's placeholder
            // numbering, not any grouping by meaning.
            args[5] = ToSqlValue(monthlyWorkParameter.MergeMonthlyGiftMinutes);
            args[6] = ToSqlValue(monthlyWorkParameter.AccumulateGift);
            args[7] = ToSqlValue(monthlyWorkParameter.UseAbsenceMinutes);
            args[8] = ToSqlValue(monthlyWorkParameter.AccumulateAbsence);
            args[9] = ToSqlValue(monthlyWorkParameter.AddMonthlyGiftToMonthlyAbsenceMinutes);
            args[10] = ToSqlValue(monthlyWorkParameter.CalculationAlgorithmType);
            args[11] = ToSqlValue(monthlyWorkParameter.AddCountControlOnAccumulate);
            args[12] = ToSqlValue(monthlyWorkParameter.ExceptionalAddCountControlOnAccumulate);
            args[13] = ToSqlValue(monthlyWorkParameter.SaleDailyWorkingHour);
            args[14] = ToSqlValue(monthlyWorkParameter.AddPunishDailyWorkingHour);
            args[15] = ToSqlValue(monthlyWorkParameter.MonthlyGiftMinutesControlOnDailyShortage);
            args[16] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyGiftMinutesControlOnDailyShortage);
            args[17] = ToSqlValue(monthlyWorkParameter.MonthlyAbsenceMinutesControlOnDailyShortage);
            args[18] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyAbsenceMinutesControlOnDailyShortage);
            args[19] = ToSqlValue(monthlyWorkParameter.DailyShortageMinute);
            args[20] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyGiftMinutesControlOnDailyShortage);
            args[21] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyGiftMinutesControlOnDailyShortage);
            args[22] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyAbsenceMinutesControlOnDailyShortage);
            args[23] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyAbsenceMinutesControlOnDailyShortage);
            args[24] = ToSqlValue(monthlyWorkParameter.DailyWorkingMinuteControlOnPunishDailyWorkingHour);
            args[25] = ToSqlValue(monthlyWorkParameter.MonthlyGiftMinutesControlOnPunishDailyShortage);
            args[26] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyGiftMinutesControlOnPunishDailyShortage);
            args[27] = ToSqlValue(monthlyWorkParameter.MonthlyAbsenceMinutesControlOnPunishDailyShortage);
            args[28] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyAbsenceMinutesControlOnPunishDailyShortage);
            args[29] = ToSqlValue(monthlyWorkParameter.DailyShortageMinuteControlOnPunishDailyWorkingHour);
            args[30] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyGiftMinutesControlOnPunishDailyShortage);
            args[31] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyGiftMinutesControlOnPunishDailyShortage);
            args[32] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyAbsenceMinutesControlOnPunishDailyShortage);
            args[33] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyAbsenceMinutesControlOnPunishDailyShortage);
            args[34] = ToSqlValue(monthlyWorkParameter.Punish);
            args[35] = ToSqlValue(monthlyWorkParameter.PunishDailyWorkingHour);
            args[36] = ToSqlValue(monthlyWorkParameter.ReduceDailyWorkingHour);
            args[37] = ToSqlValue(monthlyWorkParameter.AddCountControlOnPunish);
            args[38] = ToSqlValue(monthlyWorkParameter.MonthlyGiftMinutesControlOnDailyPunishShortage);
            args[39] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyGiftMinutesControlOnDailyPunishShortage);
            args[40] = ToSqlValue(monthlyWorkParameter.MonthlyAbsenceMinutesControlOnDailyPunishShortage);
            // A literal zero sits in this slot instead of a parameter value. The template
            // therefore always receives 0 here, whatever the monthly parameters hold.
            args[41] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyAbsenceMinutesControlOnDailyPunishShortage);
            args[42] = ToSqlValue(monthlyWorkParameter.DailyPunishShortageMinute);
            args[43] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyGiftMinutesControlOnDailyPunishShortage);
            args[44] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyGiftMinutesControlOnDailyPunishShortage);
            args[45] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyAbsenceMinutesControlOnDailyPunishShortage);
            args[46] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyAbsenceMinutesControlOnDailyPunishShortage);
            args[47] = ToSqlValue(monthlyWorkParameter.AddAccumulateOnPunishDailyWorkingHour);
            args[48] = ToSqlValue(monthlyWorkParameter.MonthlyAccumulateGiftMinutesControlOnPunishShortage);
            args[49] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyAccumulateGiftMinutesControlOnPunishShortage);
            args[50] = ToSqlValue(monthlyWorkParameter.MonthlyAccumulateAbsenceMinutesControlOnPunishShortage);
            args[51] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyAccumulateAbsenceMinutesControlOnPunishShortage);
            args[52] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyAccumulateGiftMinutesControlOnPunishShortage);
            args[53] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyAccumulateGiftMinutesControlOnPunishShortage);
            args[54] = ToSqlValue(monthlyWorkParameter.DontUseMonthlyAccumulateAbsenceMinutesControlOnPunishShortage);
            args[55] = ToSqlValue(monthlyWorkParameter.DontUseExceptionalMonthlyAccumulateAbsenceMinutesControlOnPunishShortage);
            args[56] = ToSqlValue(monthlyWorkParameter.MonthlyAbsenceMinutesControlOnPunishShortage);
            // Slots 82 and 83 take employee-level values (the monthly gift minutes and the
            // personnel code) in the middle of the parameter block. Copying a neighbouring line
            // must keep the right source object.
            args[57] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyAbsenceMinutesControlOnPunishShortage);
            args[58] = ToSqlValue(monthlyWorkParameter.ControlMonthlyAbsenceMinutesControlOnLeaveMinutes);
            args[59] = ToSqlValue(monthlyWorkParameter.ExceptionalControlMonthlyAbsenceMinutesControlOnLeaveMinutes);
            args[60] = ToSqlValue(monthlyWorkParameter.MonthlyGiftMinutesControlOnMonthlyShortage);
            args[61] = ToSqlValue(monthlyWorkParameter.ControlShortageOnDailyShortage);
            args[62] = ToSqlValue(monthlyWorkParameter.ControlShortageOnDailyPunishShortage);
            args[63] = ToSqlValue(monthlyWorkParameter.MonthlyShortageAccumulate);
            args[64] = ToSqlValue(monthlyWorkParameter.MonthlyShortageAccumulateCostOnNotMonthlyWorkingHour);
            args[65] = ToSqlValue(monthlyWorkParameter.PunishMonthlyShortageAccumulate);
            args[66] = ToSqlValue(0);
            args[67] = ToSqlValue(monthlyWorkParameter.PunishMonthlyShortageAccumulateCostOnNotMonthlyWorkingHour);
            // This is the only slot filled from the daily parameter's MaxCountedOverTimeMinutes.
            // The MinSpecialWorkingTime-based value goes separately to slot 116.
            args[68] = ToSqlValue(monthlyWorkParameter.MonthlySpecialAbsenceAccumulate);
            args[69] = ToSqlValue(monthlyWorkParameter.MonthlyGiftMinutesControlOnAccumulateAbsence);
            args[70] = ToSqlValue(monthlyWorkParameter.ExceptionalMonthlyGiftMinutesControlOnAccumulateAbsence);
            args[71] = ToSqlValue(monthlyWorkParameter.MonthlyGiftMinutesControlOnMonthlyPunishShortage);
            args[72] = ToSqlValue(monthlyWorkParameter.MinimumPunishShortageMinuteOnMonthlyPunishShortage);
            args[73] = ToSqlValue(monthlyWorkParameter.AccumulateAbsenceOnFridayLateAtWork);
            args[74] = ToSqlValue(monthlyWorkParameter.DontUsePunishShortageMinute);
            args[75] = ToSqlValue(monthlyWorkParameter.IgnoreLeaveDeservedMinuteLossOnAbsence);
            args[76] = ToSqlValue(monthlyWorkParameter.IgnoreLeaveDeservedMinuteLossOnEarlyExit);
            args[77] = ToSqlValue(monthlyWorkParameter.IgnoreLeaveDeservedMinuteLossOnLateAtWork);
            args[78] = ToSqlValue(monthlyWorkParameter.IligalLeavePunishMonthlyShortage);
            args[79] = ToSqlValue(monthlyWorkParameter.IllegalAccumulateLeavePunishMonthlyShortage);
            args[80] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinute);
            args[81] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteOnHoliday);
            args[82] = ToSqlValue(employeeWorkData.MonthlyGiftMinutes);
            args[83] = ToSqlValue(employeeWorkData.Employee.PersonnelCode);
            args[84] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteOnNightWork);
            args[85] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteOnNightWorkAndHoliday);
            args[86] = ToSqlValue(monthlyWorkParameter.UseOverTimeCoefficientAfterMaxMinute);
            args[87] = ToSqlValue(monthlyWorkParameter.CoefficientAfterMaxOverTimeMinutes);
            args[88] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteUntilWorkingMinute);
            // Slots 114 to 116 again switch to per-employee values: monthly absence minutes,
            // personnel number, and the minute value derived at the top of the method.
            args[89] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteUntilWorkingMinuteOnHoliday);
            args[90] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteUntilWorkingMinuteOnNightWork);
            args[91] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteUntilWorkingMinuteOnNightWorkAndHoliday);
            args[92] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteAndUntilMaxMinute);
            args[93] = ToSqlValue(employeeWorkData.CalculationDailyWorkParameter.MaxCountedOverTimeMinutes);
            args[94] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteAndUntilMaxMinuteOnHoliday);
            args[95] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteAndUntilMaxMinuteOnNightWork);
            args[96] = ToSqlValue(monthlyWorkParameter.OverTimeCoefficientAfterMaxMinuteAndUntilMaxMinuteOnNightWorkAndHoliday);
            args[97] = ToSqlValue(monthlyWorkParameter.MaxOverTimeCoefficientHour);
            args[98] = ToSqlValue(monthlyWorkParameter.AccumulateMonthlyAbsenceMinutesControlOnMonthlyShortage);
            args[99] = ToSqlValue(monthlyWorkParameter.BanAbsenceAccumulate);
            // A fixed zero, like slot 66.
            args[100] = ToSqlValue(monthlyWorkParameter.CalculationNightWorkAndHoliday);
            args[101] = ToSqlValue(monthlyWorkParameter.NightWorkOverTimeCoefficient);
            // The monthly working hour after the reduction, converted to int. If the difference is
            // fractional, Convert.ToInt32 rounds to the nearest integer with halves going to the
            // even value: 176.5 gives 176 and 177.5 gives 178. A difference outside the int range
            // throws OverflowException.
            args[102] = ToSqlValue(monthlyWorkParameter.HolidayOverTimeCoefficient);
            args[103] = ToSqlValue(monthlyWorkParameter.NightWorkAndHolidayOverTimeCoefficient);
            args[104] = ToSqlValue(monthlyWorkParameter.NonWorkingDayOverTimeCoefficient);
            // The total day count of the month, taken as working days plus holidays. For example,
            // 26 working days and 4 holidays give 30.
            args[105] = ToSqlValue(monthlyWorkParameter.UseMonthlyAccumulateGiftMinutes);
            args[106] = ToSqlValue(monthlyWorkParameter.UseMonthlyAccumulateAbsenceMinutes);
            args[107] = ToSqlValue(monthlyWorkParameter.MonthlyAccumulateAbsenceMinutesControlOnMonthlyPunishShortage);
            // Slots 133 to 139 are all fixed zeros, so these seven placeholders never carry
            // parameter data.
            args[108] = ToSqlValue(monthlyWorkParameter.UsePunishMonthlyShortageAccumulate);
            args[109] = ToSqlValue(monthlyWorkParameter.DailyGiftMinutesControlOnDailyShortage);
            args[110] = ToSqlValue(monthlyWorkParameter.DailyGiftMinutesControlOnDailyPunishShortage);
            args[111] = ToSqlValue(monthlyWorkParameter.DailyGiftMinutesControlOnPunishDailyShortage);
            args[112] = ToSqlValue(monthlyWorkParameter.SeparatePunishDailyShortageFromDailyShortage);
            args[113] = ToSqlValue(monthlyWorkParameter.IllegalLeaveMinutesControlOnPunishShortage);
            args[114] = ToSqlValue(employeeWorkData.MonthlyAbsenceMinutes);
            // Slots 140 to 142 pass the rounding settings for overtime, shortage and absence
            // minutes. Slot 143 then switches back to an employee-level value.
            args[115] = ToSqlValue(employeeWorkData.Employee.PersonnelNo);
            args[116] = ToSqlValue(maxCountedOverTimeMinutes);
            args[117] = ToSqlValue(monthlyWorkParameter.AbsenceAlgorithm);
            args[118] = ToSqlValue(monthlyWorkParameter.FridayOverTimeCoefficient);
            args[119] = ToSqlValue(monthlyWorkParameter.MaxFridayOverTimeMinutes);
            args[120] = ToSqlValue(monthlyWorkParameter.MaxHolidayOverTimeMinutes);
            // This value is computed at formatting time, not read from a stored field. The monthly
            // parameter's CalculateMonthlyWorkingMinutes is called with the daily parameter's
            // MonthlyWorkingHour and DailyWorkingHour, so its result follows whatever those two
            // values are at this moment.
            args[121] = ToSqlValue(monthlyWorkParameter.MaxNightWorkMinutes);
            args[122] = ToSqlValue(monthlyWorkParameter.MaxMonthlyOverTimeMinutes);
            args[123] = ToSqlValue(monthlyWorkParameter.MaxMonthlyGiftMinutes);
            args[124] = ToSqlValue(monthlyWorkParameter.MaxMonthlyAbsenceMinutes);
            // Slots 150 and 151 come from employeeWorkData, not from the monthly parameters, even
            // though their neighbours do.
            args[125] = ToSqlValue(0);
            args[126] = ToSqlValue(monthlyWorkParameter.MaxMonthlyLeaveMinutes);
            // Slots 152 to 156 carry the shift settings. Slots 157 to 162 carry the mission
            // settings, which run to the last parameter slot.
            args[127] = ToSqlValue(Convert.ToInt32(monthlyWorkParameter.CalculationMonthlyWorkingHour - monthlyWorkParameter.ReduceMonthlyWorkingHour));
            args[128] = ToSqlValue(monthlyWorkParameter.ExtraWorkCoefficient);
            args[129] = ToSqlValue(monthlyWorkParameter.MissionCoefficient);
            args[130] = ToSqlValue(employeeWorkData.WorkingMonth.WorkingDayCount + employeeWorkData.WorkingMonth.HolidayCount);
            args[131] = ToSqlValue(monthlyWorkParameter.AccumulateLeave);
            args[132] = ToSqlValue(monthlyWorkParameter.AccumulateOverTime);
            args[133] = ToSqlValue(0);
            args[134] = ToSqlValue(0);
            args[135] = ToSqlValue(0);
            args[136] = ToSqlValue(0);
            args[137] = ToSqlValue(0);
            // Slots 163 to 165 repeat the values of slots 0, 2 and 3 under new indices, so the
            // template can use them a second time. They are computed from the same sources, so
            // both copies always match within one call.
            args[138] = ToSqlValue(0);
            args[139] = ToSqlValue(0);
            args[140] = ToSqlValue(monthlyWorkParameter.RoundOverTimeMinutes);
            args[141] = ToSqlValue(monthlyWorkParameter.RoundShortageMinutes);
            args[142] = ToSqlValue(monthlyWorkParameter.RoundAbsenceMinutes);
            args[143] = ToSqlValue(employeeWorkData.AddDailyMinutes);
            args[144] = ToSqlValue(monthlyWorkParameter.UseMonthlyGiftMinutesOnOverTime);
            args[145] = ToSqlValue(monthlyWorkParameter.UseMonthlyAbsenceMinutesOnOverTime);
            args[146] = ToSqlValue(monthlyWorkParameter.CalculateMonthlyWorkingMinutes(
                employeeWorkData.CalculationDailyWorkParameter.MonthlyWorkingHour,
                employeeWorkData.CalculationDailyWorkParameter.DailyWorkingHour));
            args[147] = ToSqlValue(monthlyWorkParameter.OverTimeMinutesControlOnShortage);
            args[148] = ToSqlValue(monthlyWorkParameter.OverTimeMinutesControlOnAbsence);
            args[149] = ToSqlValue(monthlyWorkParameter.OverTimeMinutesControlOnPunishShortage);
            args[150] = ToSqlValue(employeeWorkData.AddWorkingHourMax);
            args[151] = ToSqlValue(employeeWorkData.AddWorkingHourGiftMax);
            args[152] = ToSqlValue(monthlyWorkParameter.ShiftOverTimeCoefficient);
            args[153] = ToSqlValue(monthlyWorkParameter.ShiftNightWorkCoefficient);
            args[154] = ToSqlValue(monthlyWorkParameter.ShiftHolidayCoefficient);
            args[155] = ToSqlValue(monthlyWorkParameter.ShiftCost);
            args[156] = ToSqlValue(monthlyWorkParameter.ShiftAllowanceMinutes);
            args[157] = ToSqlValue(monthlyWorkParameter.MissionMinutesControlOnShortage);
            args[158] = ToSqlValue(monthlyWorkParameter.MissionMinutesControlOnAbsence);
            args[159] = ToSqlValue(monthlyWorkParameter.MaxMissionMinutes);
            args[160] = ToSqlValue(monthlyWorkParameter.MaxDailyMissionMinutes);
            args[161] = ToSqlValue(monthlyWorkParameter.UseMissionAsOverTime);
            args[162] = ToSqlValue(monthlyWorkParameter.UseMissionAsWorkingMinutes);
            args[163] = ToSqlValue(employeeWorkData.EmployeeNo);
            args[164] = ToSqlValue(employeeWorkData.WorkingMonth.StartDate.ToDateTime());
            args[165] = ToSqlValue(employeeWorkData.WorkingMonth.StartDate.ToShortDateString());

            // Every placeholder {n} is replaced by the text of args[n]. A malformed brace or an
            // index out of range in the template throws FormatException, and literal braces in the
            // template have to be doubled.
            string result = string.Format(format, args);

            // Only the text is returned. Nothing is run against a database here, so any execution
            // and error handling belong to the caller.
            return result;
        }
    }
}
