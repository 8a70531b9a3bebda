/*
 * Builds the text of one SQL INSERT that adds a single row to the table variable
 * @tblOverTimeHourly, describing one employee's hourly-overtime day for a given month process
 * state. It takes the final daily work parameters for that state and derives from them a day id,
 * an entry date and up to twelve start/end interval pairs from the work group's actual traffic
 * list. These are then spliced, with monthly and rule parameters, into the VALUES list by string
 * concatenation. Values are matched to the 46 columns purely by position, and the statement only
 * runs inside a batch that declares @tblOverTimeHourly.
 */
using LinqKit;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using System;
using System.Transactions;
using System.Globalization;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.Common;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using CalculationSharedDto = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Constant = Dalnoro.ServiceShared.Constant;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class KarkerdComponent : BaseComponent
    {
        /// <summary>
        /// ovrType changes the output only when it equals HourlyNightHolidayOvertime: the day id is
        /// then forced to Friday and the second flag after the intervals becomes 1.
        /// </summary>
        private static string BuildHourlyPayrollRecord(CalculationSharedDto.CalculationHourlyEmployeeWorkData employeeWorkData, int monthProcessStateId, int ovrType)
        {
            var calculationHourlyDayRelatedData = employeeWorkData.GetCalculationHourlyDayRelatedDataInIntervals(monthProcessStateId);

            var monthlyWorkParameter = employeeWorkData.CalculationHourlyMonthlyWorkParameter;
            // WorkGroupData on the final parameters may be null, so every later read of it is
            // guarded by a null check.
            var calculationHourlyDailyWorkParameterFinal = calculationHourlyDayRelatedData.GetCalculationHourlyDailyWorkParameterFinal();

            // With night-holiday overtime the day id is Friday whatever the work date is.
            // Otherwise the work group's own day id is used, and with no work group data the
            // column gets NULL.
            int? currentdayId = ovrType == (int)OverTimeEnum.HourlyNightHolidayOvertime ? (int)Constant.DayOfWeek.Friday : (calculationHourlyDailyWorkParameterFinal.WorkGroupData != null ? calculationHourlyDailyWorkParameterFinal.WorkGroupData.GetCurrentDayId() : (int?)null);

            // Stays null when there is no work group data; the date goes into the SQL as invariant
            // ISO text, or as NULL.
            DateTime? enterDateTime = null;

            if (calculationHourlyDailyWorkParameterFinal.WorkGroupData != null)
            {
                // The stored work date is converted to a Gregorian DateTime so it can be formatted
                // as invariant ISO text in the VALUES list.
                enterDateTime = calculationHourlyDailyWorkParameterFinal.WorkGroupData.WorkDateTime.GetGregorianDateTime().Value.DateTime;
            }

            // There are twenty-five slots, all null at first, but only even indexes are filled and
            // only indexes 0 to 22 are written to the SQL.
            var workingIntervalStarts = new int?[]{ null,null,null,null,null,
              null,null,null,null,null,
              null,null,null,null,null,
              null,null,null,null,null,
              null,null,null,null,null};


            var workingIntervalEnds = new int?[] { null,null,null,null,null,
              null,null,null,null,null,
              null,null,null,null,null,
              null,null,null,null,null,
              null,null,null,null,null};

            // Consecutive traffic records are paired as start and end: records 0 and 1 go to slot
            // 0, records 2 and 3 to slot 2. With five records the loop runs for i = 0 and 2 and
            // stops at 4 because there is no record 5, so the unpaired last record is left out.
            for (int i = 0; calculationHourlyDailyWorkParameterFinal.WorkGroupData != null && i + 1 < calculationHourlyDailyWorkParameterFinal.WorkGroupData.DailyWorkerActualTrafficList.Count && i < 25; i += 2)
            {
                workingIntervalStarts[i] = (int)calculationHourlyDailyWorkParameterFinal.WorkGroupData.DailyWorkerActualTrafficList[i].TrafficRecordIntervalId;
                workingIntervalEnds[i] = (int)calculationHourlyDailyWorkParameterFinal.WorkGroupData.DailyWorkerActualTrafficList[i + 1].TrafficRecordIntervalId;
            }


            // The column list fixes the order of every value appended below, so adding or moving a
            // column means changing the concatenation step in the same position.
            string queryString = @"


INSERT INTO @tblOverTimeHourly 
  ([EmployeeId]
           ,[EnterDate]
           ,[IsHoliday]
           ,[CurrentDayId]
           ,[EstelamHourId]
           ,[WorkingIntervalStart1]
           ,[WorkingIntervalEnd1]
           ,[WorkingIntervalStart2]
           ,[WorkingIntervalEnd2]
           ,[WorkingIntervalStart3]
           ,[WorkingIntervalEnd3]
           ,[WorkingIntervalStart4]
           ,[WorkingIntervalEnd4]
           ,[WorkingIntervalStart5]
           ,[WorkingIntervalEnd5]
           ,[WorkingIntervalStart6]
           ,[WorkingIntervalEnd6]
           ,[WorkingIntervalStart7]
           ,[WorkingIntervalEnd7]
           ,[WorkingIntervalStart8]
           ,[WorkingIntervalEnd8]
           ,[WorkingIntervalStart9]
           ,[WorkingIntervalEnd9]
           ,[WorkingIntervalStart10]
           ,[WorkingIntervalEnd10]
           ,[WorkingIntervalStart11]
           ,[WorkingIntervalEnd11]
           ,[WorkingIntervalStart12]
           ,[WorkingIntervalEnd12]
           ,[InsureMaxOverTime]
           ,[InsureMinOverTime]

           ,[ContractNormalDailyWorkHour]
           ,[ContractShiftWorkDailyWorkHour]
           ,[ContractHazardousDailyWorkHour]
           ,[ContractHazardousUnderGroudDailyWorkHour]
           ,[ContractBroadCastingDailyWorkHour]

           ,[OvertimeScenarioType1]
           ,[OvertimeScenarioType2]
           ,[OvertimeScenarioType3]

           ,[OvertimeScenario1Ratio]
           ,[OvertimeScenario2Ratio]
           ,[OvertimeScenario3Ratio]


           ,[BoxOvertimeHourlyScenario1]
           ,[BoxOvertimeHourlyScenario2]

           ,[RuleOvertimeHourlyScenario1]
           ,[RuleOvertimeHourlyScenario2]
  ) 
  VALUES("+employeeWorkData.DocumentEmployeeId+@","+(enterDateTime.HasValue ? "'" + enterDateTime.Value.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "'" : "NULL")+@","+(calculationHourlyDailyWorkParameterFinal.WorkGroupData?.IsHoliday == true ? 1: 0) + ","+ (currentdayId?.ToString() ?? "NULL") + "," + employeeWorkData.CalculationHourlyRuleParameter.EstelamHourId + ",";

            // The twelve interval pairs follow, each start and end read from the even slot where
            // the loop above stored it; an empty slot is written as NULL.
            for (int i = 0; i < 24; i += 2)
            {
                queryString += (workingIntervalStarts[i]?.ToString() ?? "NULL") + "," + (workingIntervalEnds[i]?.ToString() ?? "NULL") + ",";
            }

            // By position, the Thursday flag fills InsureMaxOverTime and the night-holiday flag
            // fills InsureMinOverTime. A null entry date gives 0 for the Thursday flag, and
            // NormalWorkHour then fills ContractNormalDailyWorkHour.
            queryString += (enterDateTime?.DayOfWeek == DayOfWeek.Thursday ? 1 : 0) + ","+ (short)((OverTimeEnum) ovrType == OverTimeEnum.HourlyNightHolidayOvertime ? 1 : 0) + "," + monthlyWorkParameter.NormalWorkHour + ",";

            // Three fixed '-1' values are written as quoted text, followed by the month's
            // broadcasting work hours.
            queryString += "'" + "-1" + @"'," +"'-1'," +"'-1'," + monthlyWorkParameter.BroadcastingWorkHour + ",";

            // Scenario types 1 to 3 fill OvertimeScenarioType1 to OvertimeScenarioType3 in order.
            queryString += employeeWorkData.CalculationHourlyRuleParameter.OvertimeCalculationScenarioType1 + "," + employeeWorkData.CalculationHourlyRuleParameter.OvertimeCalculationScenarioType2 + "," + employeeWorkData.CalculationHourlyRuleParameter.OvertimeCalculationScenarioType3 + ",";
            // The ratios follow in the same scenario order and are appended with their default
            // ToString.
            queryString += employeeWorkData.CalculationHourlyRuleParameter.OvertimeScenario1Ratio + "," +employeeWorkData.CalculationHourlyRuleParameter.OvertimeScenario2Ratio + "," +employeeWorkData.CalculationHourlyRuleParameter.OvertimeScenario3Ratio + ",";


            // These two quoted '-1' values fill BoxOvertimeHourlyScenario1 and
            // BoxOvertimeHourlyScenario2.
            queryString += "'" + "-1" + "',"+ "'"  + "-1" + "',";

            // The last two '-1' values fill RuleOvertimeHourlyScenario1 and
            // RuleOvertimeHourlyScenario2, and the parenthesis closes the VALUES list.
            queryString += "'" + "-1" + "'," + "'-1')";


            return queryString;

        }
    }
}
