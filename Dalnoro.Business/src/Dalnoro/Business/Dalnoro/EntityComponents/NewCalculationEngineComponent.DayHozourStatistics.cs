/*
 * Builds two attendance reports for a Persian date range from calculation-engine work data. Both
 * methods first narrow the employee search by employee type and load the matching employees
 * without authentication, returning null if none match. They then build a calculation
 * configuration from the component's flag fields and walk the work-data list returned by
 * CalculationHelperTask. GetHozourTimeInDay loads data in Dto mode and emits one row per usable
 * day whose owe and extra times fall within optional limits. HourlyCertificationStatistics loads
 * in Advanced mode and emits one summary row per work-data entry. Entries marked IsHozour get a
 * row holding only the employee id and national code.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Each of the four limits is optional, and a null limit skips its check. A day is dropped
        /// if its owe time (AmountOfTime after ToCentsPart) is below the minimum or above the
        /// maximum. It is also dropped if its extra time (TotalTime minus AmountOfTime, after
        /// ToCentsPart) falls outside its range. The bounds are inclusive. For example, with
        /// minShiftHozour 400, a day whose owe time converts to 350 is excluded, while one
        /// converting to exactly 400 is kept.
        /// </summary>
        public List<DtoNewCalculationEmployeeHozourInDay> GetHozourTimeInDay(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, int? minShiftHozour, int? maxShiftHozour, int? minEzafeHozour, int? maxEzafeHozour)
        {
            var returnValue = new List<DtoNewCalculationEmployeeHozourInDay>();
            // The employee-type filter is applied to the paging data before the employee load, so
            // the load sees the narrowed search.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var allEmployees = NewDalnoroEmployeeComponent.GetAllEmployeesReal_WithoutAuthentication(Context, HelperContext, IdentityContext, searchInfo, false, false).ToList();
            var employeeIds = allEmployees.Select(c => c.Id).ToList();
            // No matching employees yields null rather than an empty list, so callers must check
            // for null. If employees exist but no day passes the limits, the result is an empty
            // list instead.
            if (!employeeIds.Any())
            {
                return null;
            }
            // Each integer flag field counts as true only when it is greater than zero. The final
            // argument requests Dto loading, while HourlyCertificationStatistics builds the same
            // configuration with Advanced.
            var flags = new NewCalculationEngineConfiguration(NationalCode_EmployeeIdAlias, FirstName_Alias, LastName_Alias, SaveProcessFlag>0, IgnoreTimeDataChangeFlag>0, ReCalculateAbsoluteValuesFlag > 0, CheckEndDateFilledFlag > 0, RemoveBasedOnHozoorValueFlag > 0, ApplyBasedOnHozoorValueFlag > 0, DoubleClotingShiftPerDayFlag > 0, (CalculationSaveProcessEumeration)SaveProcessing, TransferTrafficTimeToDescriptionFlag > 0, AllowHourlyEmploymentAutoCorrection>0, ApplyFridayAsHolidayInAdvancedMode > 0, ApplyShiftAsExtraInAdvancedMode > 0, LocationSecurityMethod > 0, CheckInSecurityToleranceOut > 0, PreventFlexibleCalculation > 0, CalculateWorthStaff > 0, IsExceptionalHoliday > 0, CalculationLoadTypeEumeration.Dto);
            // Limits are kept in the output unit and compared against values converted with
            // ToCentsPart; each is read only when its original argument is non-null.
            var hozourMin = minShiftHozour;
            var hozourMax = maxShiftHozour;
            var ezafeMin = minEzafeHozour;
            var ezafeMax = maxEzafeHozour;
            foreach (var calculationEmployeeWorkData in CalculationHelperTask.GetCalculationEmployeeWorkDataList(Context, DataAuthenticationContext, HelperContext, employeeIds,startDatePersian,endDatePersian,flags))
            {
                ////محاسبه حضوری
                if (calculationEmployeeWorkData.IsHozour)
                {
                    // These rows carry no date or time values. One row is added per IsHozour
                    // entry, not one per day.
                    var dtoHozour = new DtoNewCalculationEmployeeHozourInDay();
                    dtoHozour.NewEmployeeId = calculationEmployeeWorkData.EmployeeId;
                    dtoHozour.NationalCode = calculationEmployeeWorkData.NationalCode;
                    returnValue.Add(dtoHozour);
                }
                else
                {
                    // Days are visited in the order the dictionary enumerates its keys, and that
                    // order sets the order of the output rows.
                    var dayIndexes = calculationEmployeeWorkData.DailyParameterDictionary.Keys;
                    foreach (var dayIndex in dayIndexes)
                    {
                        var dailyData = calculationEmployeeWorkData.GetDayRelatedDataInInterval(dayIndex);
                        // Days flagged UnusableDay are skipped entirely and never reach the limit
                        // checks.
                        if (!dailyData.HasFlag(CalculationProcessFlags.UnusableDay))
                        {
                            var dailyParameter = dailyData.SelectedIntervalMainFactors;
                            // The flag starts true, and each of the four checks can only clear it.
                            // Because the checks are independent, their order does not affect the
                            // result.
                            var apply = true;
                            if (minShiftHozour != null)
                            {
                                ////اگر این شیفت قبل از  حداقل زمان بعنوان حضور باشد، باید حذف گردد
                                if (dailyParameter.AmountOfTime.ToCentsPart() < hozourMin.Value)
                                {
                                    apply = false;
                                }
                            }
                            if (maxShiftHozour != null)
                            {
                                ////اگر این شیفت خارج از بازه حضور بودن باشد، باید حذف گردد
                                if (dailyParameter.AmountOfTime.ToCentsPart() > hozourMax.Value)
                                {
                                    apply = false;
                                }
                            }
                            // Extra time is the difference between TotalTime and AmountOfTime,
                            // taken before conversion. This matches the value stored in EzafeTime,
                            // so a row's stored EzafeTime is the same number that was tested here.
                            if (minEzafeHozour != null)
                            {
                                ////اگر این شیفت قبل ازبازه حضور بودن باشد، باید حذف گردد
                                if ((dailyParameter.TotalTime - dailyParameter.AmountOfTime).ToCentsPart() < ezafeMin.Value)
                                {
                                    apply = false;
                                }
                            }
                            if (maxEzafeHozour != null)
                            {
                                ////اگر این شیفت بعد از بازه ماندن بودن باشد، باید حذف گردد
                                if ((dailyParameter.TotalTime - dailyParameter.AmountOfTime).ToCentsPart() > ezafeMax.Value)
                                {
                                    apply = false;
                                }
                            }
                            if (apply)
                            {
                                var dtoHozour = new DtoNewCalculationEmployeeHozourInDay();
                                dtoHozour.NewEmployeeId = calculationEmployeeWorkData.EmployeeId;
                                dtoHozour.NationalCode = calculationEmployeeWorkData.NationalCode;
                                // The day's Persian date is split into separate year, month and
                                // day fields on the row.
                                var persianDate = dailyData.PersianDate();
                                dtoHozour.DateYear = persianDate.Year;
                                dtoHozour.DateMonth = persianDate.Month;
                                dtoHozour.DateDay = persianDate.Day;
                                // OwePart is read from SelectedInterval, while the times below
                                // come from SelectedIntervalMainFactors.
                                dtoHozour.OwePart = dailyData.SelectedInterval.OwePart;
                                // Stored values are converted with ToCentsPart, the same
                                // conversion used in the limit checks.
                                dtoHozour.OweTime = dailyParameter.AmountOfTime.ToCentsPart();
                                dtoHozour.EzafeTime = (dailyParameter.TotalTime - dailyParameter.AmountOfTime).ToCentsPart();
                                returnValue.Add(dtoHozour);
                            }
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Produces one row per work-data entry with no per-day breakdown and no filtering limits.
        /// Employee filtering and the null result for an empty employee set behave as in
        /// GetHozourTimeInDay.
        /// </summary>
        public List<DtoNewCalculationHourlyStatistics> HourlyCertificationStatistics(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            var returnValue = new List<DtoNewCalculationHourlyStatistics>();
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var allEmployees = NewDalnoroEmployeeComponent.GetAllEmployeesReal_WithoutAuthentication(Context, HelperContext, IdentityContext, searchInfo, false, false).ToList();
            var employeeIds = allEmployees.Select(c => c.Id).ToList();
            if (!employeeIds.Any())
            {
                return null;
            }
            // Advanced loading is requested here, which is the only difference from the
            // configuration used by GetHozourTimeInDay.
            var flags = new NewCalculationEngineConfiguration(NationalCode_EmployeeIdAlias, FirstName_Alias, LastName_Alias, SaveProcessFlag>0, IgnoreTimeDataChangeFlag>0, ReCalculateAbsoluteValuesFlag > 0, CheckEndDateFilledFlag > 0, RemoveBasedOnHozoorValueFlag > 0, ApplyBasedOnHozoorValueFlag > 0, DoubleClotingShiftPerDayFlag > 0, (CalculationSaveProcessEumeration)SaveProcessing, TransferTrafficTimeToDescriptionFlag > 0, AllowHourlyEmploymentAutoCorrection>0, ApplyFridayAsHolidayInAdvancedMode > 0, ApplyShiftAsExtraInAdvancedMode > 0, LocationSecurityMethod > 0, CheckInSecurityToleranceOut > 0, PreventFlexibleCalculation > 0, CalculateWorthStaff > 0, IsExceptionalHoliday > 0, CalculationLoadTypeEumeration.Advanced);

            foreach (var calculationEmployeeWorkData in CalculationHelperTask.GetCalculationEmployeeWorkDataList(Context, DataAuthenticationContext, HelperContext, employeeIds,startDatePersian,endDatePersian,flags))
            {
                ////محاسبه حضوری
                if (calculationEmployeeWorkData.IsHozour)
                {
                    // IsHozour entries get only identity fields, the same as in the per-day
                    // report.
                    var dtoHozour = new DtoNewCalculationHourlyStatistics();
                    dtoHozour.NewEmployeeId = calculationEmployeeWorkData.EmployeeId;
                    dtoHozour.NationalCode = calculationEmployeeWorkData.NationalCode;
                    returnValue.Add(dtoHozour);
                }
                else
                {
                    var dtoHozour = new DtoNewCalculationHourlyStatistics();
                    dtoHozour.NewEmployeeId = calculationEmployeeWorkData.EmployeeId;
                    dtoHozour.NationalCode = calculationEmployeeWorkData.NationalCode;
                    // Values are copied from the entry's totals rather than summed here. RawData
                    // is the only value cast to int on assignment.
                    dtoHozour.OfficialHousr = calculationEmployeeWorkData.EssentialForPayment;
                    dtoHozour.RawData = (int)calculationEmployeeWorkData.RawData;
                    dtoHozour.HourlyData = calculationEmployeeWorkData.Hourly;
                    dtoHozour.ShadowedRawData = calculationEmployeeWorkData.ShadowedRawData;
                    dtoHozour.ShadowedHourlyData = calculationEmployeeWorkData.ShadowedHourly;
                    dtoHozour.OweTime = calculationEmployeeWorkData.OweTime;
                    dtoHozour.TotalTime = calculationEmployeeWorkData.Total;
                    returnValue.Add(dtoHozour);
                }
            }
            return returnValue;
        }
    }
}
