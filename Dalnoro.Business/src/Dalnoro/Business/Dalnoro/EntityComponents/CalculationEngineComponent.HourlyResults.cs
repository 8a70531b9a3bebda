/*
 * Turns per-employee hourly work data into result DTOs, one per input employee, in input order.
 * Each result gets the employee id and the errors from BuildHourlyErrorsAndFlags. Only an
 * error-free result also gets a Persian-calendar year and month, its summary and total minute
 * figures and, unless summaryOnly is set, one day record per entry in Days. Each day record is
 * filled from GetDayRelatedData and ToCalculationDataFileArrayFromWorkData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// The input list is iterated directly, so it must not be null; an empty list yields an
        /// empty array. Setting summaryOnly to true skips all per-day work.
        /// </summary>
        private static DtoCalculationHourlyResult[] BuildHourlyResults(List<CalculationHourlyEmployeeWorkData> employeeTotalWorkData, bool summaryOnly)
        {
            var results = new List<DtoCalculationHourlyResult>();
            foreach (var employeeData in employeeTotalWorkData)
            {
                var result = new DtoCalculationHourlyResult();
                result.EmployeeId = employeeData.EmployeeId;
                // The result is added before it is filled, so an employee with errors still
                // appears in the output, carrying only EmployeeId and Errors.
                results.Add(result);
                result.Errors = BuildHourlyErrorsAndFlags(employeeData);
                // Any() is called on the returned collection, so BuildHourlyErrorsAndFlags must
                // not return null.
                if (!result.Errors.Any())
                {
                    int? sumValueInMinute = employeeData.Summary.SumValueInMinute;
                    // A missing summary sum becomes 0; for example null gives 0, while 480 stays
                    // 480.
                    int sumInMinute = Convert.ToInt32(sumValueInMinute.GetValueOrDefault());
                    // Year and Month both come from StartDate read in the Persian calendar, not
                    // the Gregorian one, so a period starting in the first Persian month reports
                    // Month 1.
                    PersianDateTime date = new PersianDateTime(employeeData.StartDate);
                    result.Year = date.Year;
                    date = new PersianDateTime(employeeData.StartDate);
                    result.Month = date.Month;
                    // NormalWorkTime and RequiredOverTime come from Summary. The remaining
                    // figures, apart from the sum and WorkDayCount, come from Totals.
                    result.NormalWorkTime = employeeData.Summary.NormalWorkTime;
                    result.SumValueInMinute = sumInMinute;
                    result.OverTime = employeeData.Totals.OverTime;
                    result.NightShiftInMinute = employeeData.Totals.NightShiftInMinute;
                    result.FridayNormalInMinute = employeeData.Totals.FridayNormalInMinute;
                    result.FridayNightShiftInMinute = employeeData.Totals.FridayNightShiftInMinute;
                    result.RequiredOverTime = employeeData.Summary.RequiredOverTime;
                    result.WorkDayCount = employeeData.WorkDayCount;
                    result.FridayGapShiftInMinute = employeeData.Totals.FridayGapShiftInMinute;
                    result.HolidayNormalInMinute = employeeData.Totals.HolidayNormalInMinute;
                    result.HolidayNightShiftInMinute = employeeData.Totals.HolidayNightShiftInMinute;
                    result.HolidayGapShiftInMinute = employeeData.Totals.HolidayGapShiftInMinute;
                    result.SakkarLowInMinute = employeeData.Totals.SakkarLowInMinute;
                    result.SakkarHighInMinute = employeeData.Totals.SakkarHighInMinute;
                    result.HazardousLowInMinute = employeeData.Totals.HazardousLowInMinute;
                    result.HazardousHighInMinute = employeeData.Totals.HazardousHighInMinute;
                    result.RoofOwnerHoursInMinute = employeeData.Totals.RoofOwnerHoursInMinute;
                    result.BenefitHours = employeeData.Totals.BenefitHours;
                    // With summaryOnly set, DailyCalculationData is never assigned and keeps its
                    // default.
                    if (!summaryOnly)
                    {
                        var dailyWorkDataListOnInterval = new List<DtoCalculationHourlyDayData>();
                        foreach (var day in employeeData.Days)
                        {
                            // Days are visited in the order Days supplies them, and that order
                            // carries into DailyCalculationData.
                            var dailyWorkData = employeeData.GetDayRelatedData(day);
                            var dailyData = new DtoCalculationHourlyDayData();
                            date = dailyWorkData.Date;
                            // The calendar date is stored as the integer produced by
                            // ToShortDateInt of the day's Persian date.
                            dailyData.CalculationDate = date.ToShortDateInt();
                            dailyData.CalculationDateTime = dailyWorkData.CalculationDateTime;
                            dailyData.WorkHourDefinitionId = dailyWorkData.WorkHourDefinitionId;
                            // A day without MorMamInfo is reported as Enums.MorMam.Other; either
                            // value is narrowed to short.
                            dailyData.MorMamId = (short)(dailyWorkData.MorMamInfo == null ? (int)Enums.MorMam.Other : dailyWorkData.MorMamInfo.MorMamType);
                            dailyData.IsVacation = dailyWorkData.IsVacation;
                            dailyData.UsedDelay = dailyWorkData.UsedDelay;
                            // The record is listed before DataFiles and DailyWorkParameter are
                            // set; because the list holds the same object, those later assignments
                            // still appear in the output.
                            dailyWorkDataListOnInterval.Add(dailyData);
                            dailyData.DataFiles = ToCalculationDataFileArrayFromWorkData(dailyWorkData.DataFiles);
                            // A day with no DailyWorkInfo keeps DailyWorkParameter unset.
                            // Otherwise only the nine figures below are copied, and holiday night
                            // and gap minutes are not among them.
                            if (dailyWorkData.DailyWorkInfo != null)
                            {
                                var dailyWorkParameter = new DtoCalculationHourlyDailyWorkParameter();
                                dailyWorkParameter.SumValueInMinute = dailyWorkData.DailyWorkInfo.SumValueInMinute;
                                dailyWorkParameter.NormalWorkTime = dailyWorkData.DailyWorkInfo.NormalWorkTime;
                                dailyWorkParameter.OverTime = dailyWorkData.DailyWorkInfo.OverTime;
                                dailyWorkParameter.RequiredOverTime = dailyWorkData.DailyWorkInfo.RequiredOverTime;
                                dailyWorkParameter.NightShiftInMinute = dailyWorkData.DailyWorkInfo.NightShiftInMinute;
                                dailyWorkParameter.FridayNormalInMinute = dailyWorkData.DailyWorkInfo.FridayNormalInMinute;
                                dailyWorkParameter.FridayNightShiftInMinute = dailyWorkData.DailyWorkInfo.FridayNightShiftInMinute;
                                dailyWorkParameter.FridayGapShiftInMinute = dailyWorkData.DailyWorkInfo.FridayGapShiftInMinute;
                                dailyWorkParameter.HolidayNormalInMinute = dailyWorkData.DailyWorkInfo.HolidayNormalInMinute;
                                dailyData.DailyWorkParameter = dailyWorkParameter;
                            }
                        }
                        result.DailyCalculationData = dailyWorkDataListOnInterval.ToArray();
                    }
                }
            }
            return results.ToArray();
        }
    }
}
