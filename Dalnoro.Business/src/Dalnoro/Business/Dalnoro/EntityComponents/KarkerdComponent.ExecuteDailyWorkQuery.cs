/*
 * Builds the text of one daily work record for one employee and one day by filling the format
 * string InsertDailyWorkSql with positional values. The day's interval data is looked up first;
 * the daily parameters, effective karkerd code and day code are all derived from it, while the
 * monthly totals come straight from the employee data. Up to 24 shift indicators are flattened
 * into two fixed-width groups of arguments. The method returns the finished text and runs nothing
 * itself.
 */
using Dalnoro.Data ;
using Dalnoro.SharedConcepts ;
using Dalnoro.ServiceShared ;
using Dalnoro.ServiceShared.HelperAndUtilities ;
using CalculationSharedDto = Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

using System ;
using System.Data.Common ;
using System.Data.SqlClient ;
#region using region


#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class KarkerdComponent : BaseComponent
	{

		#region Region Mapper
		/// <summary>
		/// Static and stateless: day selects the interval entry for the employee, and row is passed
		/// through unchanged as the last format argument.
		/// </summary>
		private static string ExecuteDailyWorkQuery (CalculationSharedDto.CalculationEmployeeWorkData employeeData, int day, int row)
		{

			// Must come first, because the daily parameters, the karkerd code, the shift list and
			// the actual date are all read from this result.
			CalculationSharedDto.CalculationDayRelatedDataInInterval workData = GetPersonOneIntervalPeriodWorkData (employeeData, day);

// Monthly totals depend only on the employee, so every day's record for the same employee carries
// the same monthly values.
CalculationSharedDto.CalculationMonthlyWorkParameter monthlyWorkParameter = GetMonthlyWorkParameter (employeeData);
			CalculationSharedDto.CalculationDailyWorkParameterFinal dailyWorkParameter = GetDailyWorkParameter (workData);

// A null result here leaves the heyat column null, and string.Format writes a null argument as
// empty text.
short? tmpShort = CalculationEngineComponent.GetEffectiveKarkerdCode (workData);

// Widens short? to int? without changing the value: 3 stays 3 and null stays null.
int? heyatTypeFromKarkerdOrWorkPlace = tmpShort.HasValue ? (int?)tmpShort : (int?) null;


// Stays null unless an outer workflow schedule item exists, so in that case its argument is
// formatted as empty text.
int? karkerdTypeFromKarkerdOrWorkPlace =  (int?) null;


if (workData.OuterWorkflowOfficialScheduledWorkingHourItem != null)
{
	karkerdTypeFromKarkerdOrWorkPlace = Convert.ToInt32(workData.OuterWorkflowOfficialScheduledWorkingHourItem.ReferencedRuleObject.ArzeshiKarkerdType.SysValue);
}

// Fixed at 24 because the format call below always passes exactly 24 slots from each array; slots
// with no shift stay null and format as empty.
int?[] activeShift = new int?[24]; 
int?[] spentTimeKaryedFromBegining = new int?[24]; 
if (workData.ShiftListOfIndicatorsInDay.Count > 0)  
{ 
	// The index < 24 bound drops any shifts past the 24th; with 3 shifts, slots 0 to 2 are filled
	// and slots 3 to 23 stay null.
	for (int index = 0; index < workData.ShiftListOfIndicatorsInDay.Count && index < 24; index++)
	{
		// Convert.ToInt32 on a bool gives 1 for the active shift and 0 otherwise.
		activeShift[index] = Convert.ToInt32(workData.ShiftListOfIndicatorsInDay[index].IsCurrentActiveShift);
		// The cast truncates fractional minutes toward zero, so a span of 90.7 minutes is stored
		// as 90.
		spentTimeKaryedFromBegining[index] = (int)workData.ShiftListOfIndicatorsInDay[index].SpentTimeKaryedFromBegining.TotalMinutes;
	}
}

// The record's date comes from the official schedule item, not from the day argument.
var actualDate = workData.OfficialScheduledWorkingHourItem.ActualDate;

			// Arguments are matched to placeholders only by position, so adding, removing or
			// reordering any entry shifts every later index and must be mirrored in
			// InsertDailyWorkSql; the literal zeros keep their slots filled. The night-shift
			// values fall back to 0 when no night-shift data was calculated, and the shift-worker
			// flag is written as 1 or 0.
			return string.Format (InsertDailyWorkSql, new object[] {
							  employeeData.EmployeeCode ,
					actualDate.ToShortDateInt ,
ResolveDayCode (workData, dailyWorkParameter) ,
heyatTypeFromKarkerdOrWorkPlace ,
karkerdTypeFromKarkerdOrWorkPlace ,

activeShift[0] ,
activeShift[1] ,
activeShift[2] ,
activeShift[3] ,
activeShift[4] ,
activeShift[5] ,
activeShift[6] ,
activeShift[7] ,
activeShift[8] ,
activeShift[9] ,
activeShift[10] ,
activeShift[11] ,
activeShift[12] ,
activeShift[13] ,
activeShift[14] ,
activeShift[15] ,
activeShift[16] ,
activeShift[17] ,
activeShift[18] ,
activeShift[19] ,
activeShift[20] ,
activeShift[21] ,
activeShift[22] ,
activeShift[23] ,

spentTimeKaryedFromBegining[0] ,
spentTimeKaryedFromBegining[1] ,
spentTimeKaryedFromBegining[2] ,
spentTimeKaryedFromBegining[3] ,
spentTimeKaryedFromBegining[4] ,
spentTimeKaryedFromBegining[5] ,
spentTimeKaryedFromBegining[6] ,
spentTimeKaryedFromBegining[7] ,
spentTimeKaryedFromBegining[8] ,
spentTimeKaryedFromBegining[9] ,
spentTimeKaryedFromBegining[10] ,
spentTimeKaryedFromBegining[11] ,
spentTimeKaryedFromBegining[12] ,
spentTimeKaryedFromBegining[13] ,
spentTimeKaryedFromBegining[14] ,
spentTimeKaryedFromBegining[15] ,
spentTimeKaryedFromBegining[16] ,
spentTimeKaryedFromBegining[17] ,
spentTimeKaryedFromBegining[18] ,
spentTimeKaryedFromBegining[19] ,
spentTimeKaryedFromBegining[20] ,
spentTimeKaryedFromBegining[21] ,
spentTimeKaryedFromBegining[22] ,
spentTimeKaryedFromBegining[23] ,

dailyWorkParameter.IsNonWorkDayType ,
dailyWorkParameter.TotalOfficialHourRequestedToEmployee ,
dailyWorkParameter.TotalPresenceMinutes ,
dailyWorkParameter.TotalKarkerdMinutes ,
dailyWorkParameter.TotalEzafeKariMinutes ,
dailyWorkParameter.TotalTakhirMinutes ,
dailyWorkParameter.TotalTajilMinutes ,
dailyWorkParameter.TotalGheibatMinutes ,
dailyWorkParameter.TotalHourlyMorakhasiMinutes ,
dailyWorkParameter.TotalDailyMorakhasi ,
dailyWorkParameter.TotalHourlyMamooriatMinutes ,
dailyWorkParameter.TotalDailyMamooriat ,
dailyWorkParameter.TotalNightShiftMinutes ,
dailyWorkParameter.TotalHolidayWorkMinutes ,
0 ,
dailyWorkParameter.TotalShiftWorkMinutes ,
dailyWorkParameter.TotalEstelajiMinutes ,
dailyWorkParameter.TotalBimariMinutes ,
dailyWorkParameter.TotalTashvighiMinutes ,
dailyWorkParameter.TotalBedoneHoghoghMinutes ,
dailyWorkParameter.TotalOutOfTownMamooriatMinutes ,
dailyWorkParameter.ShiftCode ,
dailyWorkParameter.TotalEzafeKariBeforeShiftMinutes ,
dailyWorkParameter.TotalEzafeKariAfterShiftMinutes ,
dailyWorkParameter.TotalEzafeKariHolidayMinutes ,
dailyWorkParameter.TotalEzafeKariNightMinutes ,
dailyWorkParameter.TotalAllowedEzafeKariMinutes ,
dailyWorkParameter.TotalRejectedEzafeKariMinutes ,
dailyWorkParameter.TotalDailyMamooriat ,
dailyWorkParameter.TotalTaradodCount ,
dailyWorkParameter.TotalIncompleteTaradodCount ,
dailyWorkParameter.TotalKasreKarMinutes ,
dailyWorkParameter.TotalJobranKasreKarMinutes ,
dailyWorkParameter.TotalNoonBreakMinutes ,
dailyWorkParameter.TotalOnCallMinutes ,
dailyWorkParameter.TotalTrainingMinutes ,
workData.IsManzartafrig ,
dailyWorkParameter.TotalRemoteWorkMinutes ,
dailyWorkParameter.TotalFloatingMinutes ,
dailyWorkParameter.TotalWorkInRestDayMinutes ,
0 ,
dailyWorkParameter.TotalShiftChangeCount ,
0 ,
employeeData.PersonnelInfo.IsShiftWorker ? 1 : 0 ,
workData.NightShiftNightShiftCalculatedData == null ? (int?)0 : workData.NightShiftNightShiftCalculatedData.NightShiftMinutes ,
workData.NightShiftNightShiftCalculatedData == null ? (int?)0 : workData.NightShiftNightShiftCalculatedData.NightShiftOverMinutes ,
workData.NightShiftNightShiftCalculatedData == null ? (int?)0 : workData.NightShiftNightShiftCalculatedData.NightShiftHolidayMinutes ,
workData.NightShiftNightShiftCalculatedData == null ? (int?)0 : workData.NightShiftNightShiftCalculatedData.NightShiftRequestedMinutes ,
dailyWorkParameter.TotalDelayAllowanceMinutes ,
dailyWorkParameter.TotalOfficialHourRequestedToEmployee ,
dailyWorkParameter.TotalPresenceMinutes ,

monthlyWorkParameter.TotalMonthlyOfficialMinutes ,
monthlyWorkParameter.TotalMonthlyPresenceMinutes ,
monthlyWorkParameter.TotalMonthlyKarkerdMinutes ,
monthlyWorkParameter.TotalMonthlyEzafeKariMinutes ,
monthlyWorkParameter.TotalMonthlyAllowedEzafeKariMinutes ,
monthlyWorkParameter.TotalMonthlyTakhirMinutes ,
monthlyWorkParameter.TotalMonthlyTajilMinutes ,
monthlyWorkParameter.TotalMonthlyGheibatMinutes ,
monthlyWorkParameter.TotalMonthlyHourlyMorakhasiMinutes ,
monthlyWorkParameter.TotalMonthlyDailyMorakhasi ,
monthlyWorkParameter.TotalMonthlyHourlyMamooriatMinutes ,
monthlyWorkParameter.TotalMonthlyDailyMamooriat ,
monthlyWorkParameter.TotalMonthlyNightShiftMinutes ,
monthlyWorkParameter.TotalMonthlyHolidayWorkMinutes ,
monthlyWorkParameter.TotalMonthlyShiftWorkMinutes ,
monthlyWorkParameter.TotalMonthlyKasreKarMinutes ,
monthlyWorkParameter.TotalMonthlyWorkDays ,
monthlyWorkParameter.TotalMonthlyNonWorkDays ,

dailyWorkParameter.TotalFinalKarkerdMinutes ,
dailyWorkParameter.TotalFinalEzafeKariMinutes ,
dailyWorkParameter.WorkOrder ,
row
} ) ;			

		}

		#endregion




		#region Region Assembler

		#endregion
	}
}
