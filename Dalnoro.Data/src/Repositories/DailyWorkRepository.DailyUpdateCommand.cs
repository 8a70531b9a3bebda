/*
 * Builds one daily-work UPDATE command by filling the CommandUpdate template with values from a
 * single day of an employee's calculated work data. GetUpdateCommand picks the day by index and
 * derives a few lookup values: the day status, the chart head, and up to twenty interval codes and
 * group work ids. It then fills a fixed 122-slot array in the order of the template's placeholder
 * indexes. Each value passes through QueryExecutor.GetDbValue before string.Format substitutes it,
 * so the template text and this array have to be changed together. The method returns the finished
 * command string.
 */
using MD.PersianDateTime;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Data.Repositories
{
    public partial class DailyWorkRepository : DailyWorkBaseRepository, IDailyWorkRepository
    {
        /// <summary>
        /// indexOfDay is a position in employeeWorkData.DayRelatedDatas, not a day of the month. A
        /// value outside that collection makes the indexer on the next line throw before any text
        /// is built. Each call yields the command for one day, so covering several days takes one
        /// call per index.
        /// </summary>
        public string GetUpdateCommand(NewCalculationEmployeeWorkData employeeWorkData, int indexOfDay)
        {
            // Every day-specific value below comes from this entry. Its
            // CalculationDailyWorkParameterFinal supplies most of the computed values in slots 45
            // to 118.
            NewCalculationDayRelatedDataInInterval dayRelatedData = employeeWorkData.DayRelatedDatas[indexOfDay];
            NewCalculationMonthlyWorkParameter monthlyWorkParameter = employeeWorkData.NewCalculationMonthlyWorkParameter;
            NewCalculationDailyWorkParameterFinal dailyWorksParameterFinal = dayRelatedData.CalculationDailyWorkParameterFinal;
            // The status is widened from short? to int? so that a missing status stays null and
            // reaches slot 3 as null rather than as zero.
            short? dayStatus = GetDayStatusNullable(dayRelatedData);
            int? dayStatusCode = dayStatus.HasValue ? (int?)dayStatus.Value : null;
            // The chart head stays null when the day has no ChartPost, so slot 4 carries no head
            // instead of failing on a null dereference.
            int? headId = null;
            if (dayRelatedData.ChartPost != null)
            {
                headId = dayRelatedData.ChartPost.ChartPersonHeadId;
            }
            // Both arrays are fixed at twenty entries, which matches slots 5 to 24 and 25 to 44.
            // Entries without a matching interval remain null.
            int?[] intervalCodes = new int?[20];
            int?[] groupWorkIds = new int?[20];
            // 4 * 0 evaluates to 0, so this guard only skips the loop for a day with no intervals.
            if (dayRelatedData.IntervalRelatedDatas.Count > 4 * 0)
            {
                // The i < 20 bound drops any interval past the twentieth instead of overrunning
                // the arrays. For example, with 3 intervals, indexes 0 to 2 are filled and reach
                // slots 5 to 7 and 25 to 27. Slots 8 to 24 and 28 to 44 stay null.
                for (int i = 4 * 0; i < dayRelatedData.IntervalRelatedDatas.Count && i < 20; i++)
                {
                    // Code and id are stored at the same index i, so the code in slot 5+i pairs
                    // with the group work id in slot 25+i.
                    intervalCodes[i] = (int)dayRelatedData.IntervalRelatedDatas[i].IntervalCode;
                    groupWorkIds[i] = (int)dayRelatedData.IntervalRelatedDatas[i].GroupWorkId;
                }
            }
            string sqlQuery = CommandUpdate;
            // The array size limits which placeholder indexes string.Format can fill. A
            // placeholder in CommandUpdate above {121} makes it throw a FormatException, while a
            // slot the template never references is ignored. Adding a column means growing this
            // array, assigning the new slot and editing the template together.
            object[] parameters = new object[122];
            parameters[0] = QueryExecutor.GetDbValue(employeeWorkData.EmployeeId);
            // Slot 1 holds the day's date converted to a system DateTime and then to Persian date
            // form. Slot 121 at the end carries the same day as a system DateTime instead.
            parameters[1] = QueryExecutor.GetDbValue(dayRelatedData.Date.ToSystemDateTime().ToPersianDate());
            // Slots 0 to 4 identify the row and its day-level codes. Slot 2 is computed by
            // ResolveAbsentDayCode from the day entry together with its final parameters.
            parameters[2] = QueryExecutor.GetDbValue(ResolveAbsentDayCode(dayRelatedData, dailyWorksParameterFinal));
            parameters[3] = QueryExecutor.GetDbValue(dayStatusCode);
            parameters[4] = QueryExecutor.GetDbValue(headId);
            // Slots 5 to 24 carry interval codes 0 to 19 in order. A code's slot position, not its
            // value, tells which interval it belongs to.
            parameters[5] = QueryExecutor.GetDbValue(intervalCodes[0]);
            parameters[6] = QueryExecutor.GetDbValue(intervalCodes[1]);
            parameters[7] = QueryExecutor.GetDbValue(intervalCodes[2]);
            parameters[8] = QueryExecutor.GetDbValue(intervalCodes[3]);
            parameters[9] = QueryExecutor.GetDbValue(intervalCodes[4]);
            parameters[10] = QueryExecutor.GetDbValue(intervalCodes[5]);
            parameters[11] = QueryExecutor.GetDbValue(intervalCodes[6]);
            parameters[12] = QueryExecutor.GetDbValue(intervalCodes[7]);
            parameters[13] = QueryExecutor.GetDbValue(intervalCodes[8]);
            parameters[14] = QueryExecutor.GetDbValue(intervalCodes[9]);
            parameters[15] = QueryExecutor.GetDbValue(intervalCodes[10]);
            parameters[16] = QueryExecutor.GetDbValue(intervalCodes[11]);
            parameters[17] = QueryExecutor.GetDbValue(intervalCodes[12]);
            parameters[18] = QueryExecutor.GetDbValue(intervalCodes[13]);
            parameters[19] = QueryExecutor.GetDbValue(intervalCodes[14]);
            parameters[20] = QueryExecutor.GetDbValue(intervalCodes[15]);
            parameters[21] = QueryExecutor.GetDbValue(intervalCodes[16]);
            parameters[22] = QueryExecutor.GetDbValue(intervalCodes[17]);
            parameters[23] = QueryExecutor.GetDbValue(intervalCodes[18]);
            parameters[24] = QueryExecutor.GetDbValue(intervalCodes[19]);
            // Slots 25 to 44 carry the group work ids in the same interval order as slots 5 to 24.
            parameters[25] = QueryExecutor.GetDbValue(groupWorkIds[0]);
            parameters[26] = QueryExecutor.GetDbValue(groupWorkIds[1]);
            parameters[27] = QueryExecutor.GetDbValue(groupWorkIds[2]);
            parameters[28] = QueryExecutor.GetDbValue(groupWorkIds[3]);
            parameters[29] = QueryExecutor.GetDbValue(groupWorkIds[4]);
            parameters[30] = QueryExecutor.GetDbValue(groupWorkIds[5]);
            parameters[31] = QueryExecutor.GetDbValue(groupWorkIds[6]);
            parameters[32] = QueryExecutor.GetDbValue(groupWorkIds[7]);
            parameters[33] = QueryExecutor.GetDbValue(groupWorkIds[8]);
            parameters[34] = QueryExecutor.GetDbValue(groupWorkIds[9]);
            parameters[35] = QueryExecutor.GetDbValue(groupWorkIds[10]);
            parameters[36] = QueryExecutor.GetDbValue(groupWorkIds[11]);
            parameters[37] = QueryExecutor.GetDbValue(groupWorkIds[12]);
            parameters[38] = QueryExecutor.GetDbValue(groupWorkIds[13]);
            parameters[39] = QueryExecutor.GetDbValue(groupWorkIds[14]);
            parameters[40] = QueryExecutor.GetDbValue(groupWorkIds[15]);
            parameters[41] = QueryExecutor.GetDbValue(groupWorkIds[16]);
            parameters[42] = QueryExecutor.GetDbValue(groupWorkIds[17]);
            parameters[43] = QueryExecutor.GetDbValue(groupWorkIds[18]);
            parameters[44] = QueryExecutor.GetDbValue(groupWorkIds[19]);
            // From here the computed daily values follow in placeholder-index order, not in name
            // order or grouped by meaning. A new value must go at the index its placeholder uses,
            // not where it reads best.
            parameters[45] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.PersonalTotalWorkTime);
            parameters[46] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.SurplusWorkTime);
            parameters[47] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkMissingTime);
            parameters[48] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.PersonalAssignedTime);
            parameters[49] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.ExcededWorkOnHolidayTime);
            parameters[50] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyNightlyTime);
            parameters[51] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyOvertimeNightlyTime);
            parameters[52] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkTimeFeatureTotalTime);
            parameters[53] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkOverTime);
            parameters[54] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.MonthEndExceptionCompleteTime);
            parameters[55] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.BusinessMissionTime);
            parameters[56] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CompensatoryWorkTime);
            parameters[57] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.MonthlyAppendTime);
            parameters[58] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.PersonalHaveToWorkTime);
            parameters[59] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyInOutMissionTime);
            parameters[60] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkTimeFeatureOutOfTimeLimitTime);
            parameters[61] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.UnPermittedDailyOverTime);
            parameters[62] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkTimeFeatureInTimeLimitTime);
            parameters[63] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CompletionOverallAttendanceTime);
            parameters[64] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.UnpermittedWorkTime);
            parameters[65] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.SystematicIncreasedWorkTime);
            parameters[66] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DayOperationTime);
            parameters[67] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.InformationalWorkTime);
            parameters[68] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.HourlyLeaveTime);
            parameters[69] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CompletionOvertimeTime);
            parameters[70] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyLastAbsenceFormatTime);
            parameters[71] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.TimeBongabad);
            parameters[72] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.ApprovedTransferTime);
            parameters[73] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.Write99Time);
            parameters[74] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyTotalTransferTime);
            parameters[75] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DailyNetLeaveOutsideIntervalTime);
            parameters[76] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.FreeJobTime);
            parameters[77] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyBenefit);
            parameters[78] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DailyLackOfFarGoing);
            parameters[79] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.Write96 );
            parameters[80] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.Write97 );
            parameters[81] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.Write98 );
            parameters[82] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.Write100 );
            parameters[83] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.TransferIdentificationOvertime);
            parameters[84] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.TransferIdentificationOvertimeInIntervalTime);
            parameters[85] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyTotalTransferTime2);
            parameters[86] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.GuardOnHolidayTime);
            parameters[87] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.OnCallDayTime);
            parameters[88] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.GuardtOnNoHolidayTime);
            parameters[89] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.OnCallNightTime);
            parameters[90] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.OnCallNightOnHolidayTime);
            parameters[91] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.PremiumTime);
            // HasMoreWork is a bool and is written as 1 or 0. CumulativeHaveMoreWork in slot 113
            // is passed through without that conversion.
            parameters[92] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.HasMoreWork ? 1 : 0);
            // The null-conditional reads leave slots 93 to 97 null when the day has no DailyWork,
            // instead of throwing.
            parameters[93] = QueryExecutor.GetDbValue(dayRelatedData.DailyWork?.DailyWorkIdSucceed);
            parameters[94] = QueryExecutor.GetDbValue(dayRelatedData.DailyWork?.DailyWorkIdChild);
            parameters[95] = QueryExecutor.GetDbValue(dayRelatedData.DailyWork?.DailyWorkIdParent);
            parameters[96] = QueryExecutor.GetDbValue(dayRelatedData.DailyWork?.DailyWorkIdBase);
            parameters[97] = QueryExecutor.GetDbValue(dayRelatedData.DailyWork?.DailyWorkIdChartAddition);
            // Slots 98 to 118 resume the final parameters, with the cumulative totals running from
            // slot 105 to 117.
            parameters[98] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.SurplusIntervalWorkTime);
            parameters[99] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkMissingIntervalTime);
            parameters[100] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.FloatLong);
            parameters[101] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CorrectionExitTime);
            parameters[102] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CorrectionExitTimInIntervalTime);
            parameters[103] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DaylyInOutMissionTimeForLastTime);
            parameters[104] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.WorkingOvertimeTime);
            parameters[105] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeOvertimeTime);
            parameters[106] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeHourlyLeaveTime);
            parameters[107] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeWorkAssistantTime);
            parameters[108] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeDailyBenefitTime);
            parameters[109] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeLackOfFarGoingTime);
            parameters[110] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeOnCallTime);
            parameters[111] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeOnCallNightTime);
            parameters[112] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativePremiumTime);
            parameters[113] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeHaveMoreWork);
            parameters[114] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeGuardOnHolidayTime);
            parameters[115] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeOnCallDayTime);
            parameters[116] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeGuardtOnNoHolidayTime);
            parameters[117] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.CumulativeOnCallNightOnHolidayTime);
            parameters[118] = QueryExecutor.GetDbValue(dailyWorksParameterFinal.DailyShiftGeneralCode);
            // Slot 119 takes the first interval's start time, or null for a day with no intervals.
            // The Count check keeps the [0] index from throwing on an empty list.
            parameters[119] = QueryExecutor.GetDbValue(dayRelatedData.IntervalRelatedDatas.Count > 0 ? dayRelatedData.IntervalRelatedDatas[0].IntervalStartTime : null);
            parameters[120] = QueryExecutor.GetDbValue(dayRelatedData.ChartId);
            // The Persian date is rebuilt from dayRelatedData.Date and converted back, so this
            // slot holds a system DateTime rather than the Persian form used in slot 1.
            parameters[121] = QueryExecutor.GetDbValue(new PersianDateTime(dayRelatedData.Date).ToSystemDateTime());
            // string.Format writes each slot with the current culture's formatting. The text of
            // numbers and dates in the command therefore depends on that culture and on what
            // GetDbValue returned for each slot.
            return string.Format(sqlQuery, parameters);
        }
    }
}
