/*
 * Builds per-employee overtime and attendance rows for a filtered set of employees by running the
 * calculation engine and copying selected figures into DTOs. Both methods take the same path: they
 * narrow the paging filter by employee type, load the matching employees, return null when none
 * match, build an engine configuration from application settings, and then calculate over the
 * requested dates. GetEzafeInDate calculates one day and keeps only employees whose overtime lies
 * within optional bounds, optionally adding IO text and unused overtime. GetHozourTime calculates
 * a date range and reads monthly attendance totals. In both, pre-employment employees come back
 * with only EmployeeId and EmployeeName set.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns one row per employee for a single day, or null when the filter matches no
        /// employees. minimumEzafe and maximumEzafe are inclusive minute bounds, and a null bound
        /// leaves that side open. returnIo adds the IO records text to each row, and
        /// calculateUnusedOvers adds UnusedOverTimeInMinutes.
        /// </summary>
        public List<DtoNewCalculationEzafeInDate> GetEzafeInDate(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            MD.PersianDateTime.PersianDateTime datePersian, int? minimumEzafe, int? maximumEzafe, bool returnIo, bool calculateUnusedOvers)
        {
            var returnId = new List<DtoNewCalculationEzafeInDate>();
            // The employee-type filter is applied to the paging data before the employee lookup,
            // so the lookup only returns employees of the allowed types.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            // The hozour inclusion flags passed here are the same settings given to the engine
            // configuration below, so the employee list and the calculation agree on which hozour
            // records count.
            var predefinedEmployees = new NewDalnoroEmployeeComponent(this.CurrentLoginData, this.HostAddress).GetEmployeesInRootItem(this.CurrentWorkPeriod,
                this.CurrentDataAccess, searchInfo, includeHozourListRecords: Properties.Settings.Default.CalculationIncludeHozour,
            includePreEmploymentHozourListRecords: Properties.Settings.Default.CalculationIncludePreEmploymentHozour);
            var employeesId = predefinedEmployees.Select(g => g.Id).ToList();
            // With no employees the method returns null rather than an empty list, so callers must
            // handle both null and an empty result.
            if (!employeesId.Any())
                return null;
            // Every option comes from application settings except three fixed values: the save
            // process is NullForThisInterval, the unnamed flag is false and the load type is
            // Normal.
            var configurationInfo = new NewCalculationEngineConfiguration(
                this.CurrentLoginData.UserLanguage,
                PersianHelper.GetWorkDayInWeek(),
                Properties.Settings.Default.CalculationIncludeHozour,
                Properties.Settings.Default.CalculationIncludeMaskan,
                 Properties.Settings.Default.CalculationIncludeMoraghabat,
                 Properties.Settings.Default.CalculationIncludeMission,
                 Properties.Settings.Default.CalculationIncludePreEmploymentHozour,
                 Properties.Settings.Default.CalculationIncludeSick,
                 Properties.Settings.Default.CalculationIncludeBon,
                 Properties.Settings.Default.CalculationIncludeDayOff,
                 Properties.Settings.Default.CalculationIncludeEzafeKar,
                 CalculationSaveProcessEumeration.NullForThisInterval,
                 Properties.Settings.Default.CalculationCallForApproveeByEmployee,
                 Properties.Settings.Default.CalculationCallForApproveeByDepartmentManager,
                 Properties.Settings.Default.CalculationCallForApproveeByPersonelAffairManager,
                 Properties.Settings.Default.CalculationCallForApproveeByHoghoghManager,
                 false,
                CalculationLoadTypeEumeration.Normal
                , Properties.Settings.Default.CalculateEzafeKarDailyOnHolidayswithiCompanyWizardSetting,
                 Properties.Settings.Default.CalculationExecuteCallForCalculationProgramChangeInPreSave,
                 Properties.Settings.Default.CalculationExecuteCallForCalculationProgramHolidayChange);
            // The same date is passed as both start and end, so the engine calculates exactly one
            // day per employee.
            var calculatedData = new BaseCalculationEngine(this.CurrentLoginData, this.HostAddress).Calculate(employeesId, datePersian, datePersian, configurationInfo);
            foreach (var nextEmployeeData in calculatedData)
            {
                var dtoRecord = new DtoNewCalculationEzafeInDate();
                dtoRecord.EmployeeId = nextEmployeeData.EmployeeId;
                // EmployeeName is filled from CollectErrorsAndFlags on the calculated result, not
                // from the employee list loaded above.
                dtoRecord.EmployeeName = CollectErrorsAndFlags(nextEmployeeData);
                // Pre-employment employees are added right away with only their id and name, and
                // they skip the overtime range filter.
                if (NewDalnoroEmployeeComponent.IsPreEmployementEmployee(dtoRecord))
                    returnId.Add(dtoRecord);
                else
                {
                    var nextDayData = nextEmployeeData.GetDayRelatedData(datePersian.GetTagMD());
                    // When the engine has no data for this day tag, the employee is left out of
                    // the result entirely.
                    if (nextDayData != null)
                    {
                        var calculationFlags = nextDayData.GetCalculationFlags();
                        // A day with any one of these three flags is skipped even if its overtime
                        // would pass the range filter.
                        if (calculationFlags.AtLeastOneOfTheFlagsAreEnable(CalculationProcessFlags.CompletelyUnExceptedHolidayDueToPersonalCauses
                            | CalculationProcessFlags.UnExceptedDueToPersonalCauses
                            | CalculationProcessFlags.UnExceptedHolidayDueToPersonalCauses))
                        {
                            // به منظور عدم نمایش روزهایی که غیبت در آن اجرا می شود و مبلغ کسری صفر دارند
                            // مانند جمعه و یا غیب در روزهای آخر ماه که تنخواه کارگر به ماه بعد موکول می شود
                            continue;
                        }
                        // Both bounds compare against the same GetEzafeInMinutes value. For
                        // example, with minimum 30 and maximum 120, a day with 45 minutes is kept
                        // and a day with 150 minutes is dropped.
                        if ((minimumEzafe == null || minimumEzafe <= nextDayData.GetEzafeInMinutes()) && (maximumEzafe == null || maximumEzafe >= nextDayData.GetEzafeInMinutes()))
                        {
                            // The record joins the result before its overtime figures are filled
                            // in below.
                            returnId.Add(dtoRecord);
                            var addedMinutes = dtoRecord;
                            // On a Hoghooghi day the day status is stored. On any other day the
                            // employee's overall status is stored. Either value is converted to
                            // Int16.
                            var isEmployeeOnLeave = nextDayData.GetDayStatus() == Dalnoro.SharedConcepts.DalnoroDefinitions.DayStatusEmployeeWorkProgramEnumeration.Hoghooghi
                              ? ((int)nextDayData.GetDayStatus()) :
                            ((int)nextEmployeeData.GetEmployeeStatus());
                            addedMinutes.EmployeeStatus = Convert.ToInt16(isEmployeeOnLeave);
                            addedMinutes.ShowInheritedWorkDayTag = nextDayData.GetInheritedWorkDayTag();
                            // The ordinary daily and monthly overtime and shortfall figures are
                            // copied only when the engine produced ordinal data. Otherwise those
                            // fields keep their defaults.
                            if (nextDayData.GetEzafeOrdinalData() != null)
                            {
                                addedMinutes.OrdinaryDailyEzafehInMinutes = nextDayData.GetEzafeOrdinalData().GetDailyEzafeh();
                                addedMinutes.MonthlyEzafehInMinutes = nextDayData.GetEzafeOrdinalData().GetMonthlyEzafeh();
                                addedMinutes.OrdinaryDailyKasreKarInMinutes = nextDayData.GetEzafeOrdinalData().GetDailyKasre();
                                addedMinutes.MonthlyKasreKarInMinutes = nextDayData.GetEzafeOrdinalData().GetMonthlyKasre();
                            }
                            // The IO text is read only on request.
                            if (returnIo)
                                addedMinutes.IoRecordsRepresentation = nextDayData.GetIoRecordsRepresentation();
                            // The statutory (Ghanooni) overtime and shortfall are copied only when
                            // that data exists.
                            if (nextDayData.GetEzafeGhanoni() != null)
                            {
                                addedMinutes.GhanooniEzafehInMinutes = nextDayData.GetEzafeGhanoni().Ezafeh;
                                addedMinutes.GhanooniKasreKarInMinutes = nextDayData.GetEzafeGhanoni().Kasre;
                            }
                            if (calculateUnusedOvers)
                            {
                                // Without ordinal data, unused overtime is not set even when it
                                // was requested.
                                if (nextDayData.GetEzafeOrdinalData() != null)
                                {
                                    var calculatedEzafeInMinutes = 0;
                                    // On a mission day the total is the sum of the per-mission,
                                    // pre-mission and post-mission working times, and each null
                                    // part is skipped. On any other day the total is the plain
                                    // working time, and null counts as 0.
                                    if (nextDayData.GetHasMission())
                                    {
                                        if (nextDayData.GetWorkingDurationPerMissionInMinutes() != null)
                                            calculatedEzafeInMinutes += nextDayData.GetWorkingDurationPerMissionInMinutes().Value;
                                        if (nextDayData.GetWorkingTimePreMissionInMinutes() != null)
                                            calculatedEzafeInMinutes += nextDayData.GetWorkingTimePreMissionInMinutes().Value;
                                        if (nextDayData.GetWorkingTimePostMissionInMinutes() != null)
                                            calculatedEzafeInMinutes += nextDayData.GetWorkingTimePostMissionInMinutes().Value;
                                    }
                                    else
                                    {
                                        if (nextDayData.GetWorkingTimeInMinutes() != null)
                                            calculatedEzafeInMinutes += nextDayData.GetWorkingTimeInMinutes().Value;
                                    }
                                    // When statutory overtime is below the working total, the
                                    // difference is stored. For example, 540 working minutes with
                                    // 60 statutory minutes gives 480. Otherwise, including when
                                    // statutory data is missing or is 600 against 540, the full
                                    // working total is stored.
                                    if (nextDayData.GetEzafeGhanoni() != null && nextDayData.GetEzafeGhanoni().Ezafeh < calculatedEzafeInMinutes)
                                    {
                                        addedMinutes.UnusedOverTimeInMinutes = calculatedEzafeInMinutes - nextDayData.GetEzafeGhanoni().Ezafeh;
                                        continue;
                                    }
                                    else
                                        addedMinutes.UnusedOverTimeInMinutes = calculatedEzafeInMinutes;
                                }
                            }
                        }
                    }
                }
            }
            // The list may be empty when every employee was filtered out or skipped, which differs
            // from the null returned when no employees matched.
            return returnId;
        }
        /// <summary>
        /// Returns one attendance row per employee over the given date range, or null when the
        /// filter matches no employees. Unlike GetEzafeInDate, every calculated employee is
        /// included and no range filter applies.
        /// </summary>
        public List<DtoNewCalculationEmployeeHozour> GetHozourTime(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
            MD.PersianDateTime.PersianDateTime startDatePersian, MD.PersianDateTime.PersianDateTime endDatePersian)
        {
            var returnId = new List<DtoNewCalculationEmployeeHozour>();
            // The employee-type filter and employee lookup are the same as in GetEzafeInDate, so
            // both methods see the same employee set for the same search.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var predefinedEmployees = new NewDalnoroEmployeeComponent(this.CurrentLoginData, this.HostAddress).GetEmployeesInRootItem(this.CurrentWorkPeriod, this.CurrentDataAccess, searchInfo,
            includeHozourListRecords: Properties.Settings.Default.CalculationIncludeHozour, includePreEmploymentHozourListRecords: Properties.Settings.Default.CalculationIncludePreEmploymentHozour);
            var employeesId = predefinedEmployees.Select(g => g.Id).ToList();
            if (!employeesId.Any())
                return null;
            // This configuration matches the one in GetEzafeInDate value for value.
            var configurationInfo = new NewCalculationEngineConfiguration(
                this.CurrentLoginData.UserLanguage,
                PersianHelper.GetWorkDayInWeek(),
                Properties.Settings.Default.CalculationIncludeHozour,
                Properties.Settings.Default.CalculationIncludeMaskan,
                 Properties.Settings.Default.CalculationIncludeMoraghabat,
                 Properties.Settings.Default.CalculationIncludeMission,
                 Properties.Settings.Default.CalculationIncludePreEmploymentHozour,
                 Properties.Settings.Default.CalculationIncludeSick,
                 Properties.Settings.Default.CalculationIncludeBon,
                 Properties.Settings.Default.CalculationIncludeDayOff,
                 Properties.Settings.Default.CalculationIncludeEzafeKar,
                 CalculationSaveProcessEumeration.NullForThisInterval,
                 Properties.Settings.Default.CalculationCallForApproveeByEmployee,
                 Properties.Settings.Default.CalculationCallForApproveeByDepartmentManager,
                 Properties.Settings.Default.CalculationCallForApproveeByPersonelAffairManager,
                 Properties.Settings.Default.CalculationCallForApproveeByHoghoghManager,
                 false,
                CalculationLoadTypeEumeration.Normal
                , Properties.Settings.Default.CalculateEzafeKarDailyOnHolidayswithiCompanyWizardSetting,
                 Properties.Settings.Default.CalculationExecuteCallForCalculationProgramChangeInPreSave,
                 Properties.Settings.Default.CalculationExecuteCallForCalculationProgramHolidayChange);
            // The engine runs over the full start-to-end range, and the totals below come from
            // each employee's monthly work parameters rather than from per-day data.
            var calculatedData = new BaseCalculationEngine(this.CurrentLoginData, this.HostAddress).Calculate(employeesId, startDatePersian, endDatePersian, configurationInfo);
            foreach (var nextEmployeeData in calculatedData)
            {
                var dtoRecord = new DtoNewCalculationEmployeeHozour();
                dtoRecord.EmployeeId = nextEmployeeData.EmployeeId;
                dtoRecord.EmployeeName = CollectErrorsAndFlags(nextEmployeeData);
                // As in GetEzafeInDate, pre-employment employees get only their id and name.
                if (NewDalnoroEmployeeComponent.IsPreEmployementEmployee(dtoRecord))
                    returnId.Add(dtoRecord);
                else
                {
                    var monthData = nextEmployeeData.GetMonthlyWorkParameter();
                    dtoRecord.DayInMonth = monthData.GetDayInCurrentMonth();
                    // Total attendance days include the Hoghooghi days. For example, 20 attendance
                    // days and 3 Hoghooghi days give 23.
                    dtoRecord.HozourDays = monthData.GetHozourDays() + monthData.GetHozourHoghooghiDays();
                    // Total minutes come from a separate engine total, not from adding the two
                    // minute figures stored below.
                    dtoRecord.HozourTimeInMinute = monthData.GetTotalHozourInMinutes();
                    dtoRecord.HozourHoghooghiDays = monthData.GetHozourHoghooghiDays();
                    dtoRecord.HozourHoghooghiTimeInMinute = monthData.GetHozourHoghooghiInMinutes();
                    // The regular days are the attendance days, which already exclude the
                    // Hoghooghi days. With the same figures, this gives 20.
                    dtoRecord.HozourEzafeMamooliDays = monthData.GetHozourDays();
                    // The regular minutes use GetHozourInMinutes, which is paired with the
                    // attendance days above.
                    dtoRecord.HozourEzafeMamooliTimeInMinute = monthData.GetHozourInMinutes();
                    // Each non-pre-employment employee is added after all fields are set, with no
                    // filtering.
                    returnId.Add(dtoRecord);
                }
            }
            // The list has one row per calculated employee.
            return returnId;
        }
    }
}
