/*
 * Finds which employees have month-to-date calculation results, and builds per-employee error and
 * flag records for a Shamsi month. Each method runs the calculation engine over the span from the
 * first day of the given date's month up to that date. The engine's work-data objects are then
 * read through their errors-and-flags views. CollectCalculationEmployeeIds sends monthly-load and
 * hourly-load employees to separate engines and keeps the ids whose month-end summary exists.
 * BuildEmployeeDayRecords runs only the monthly engine and, when asked, hands its results to
 * ValidateAndSaveCalculatedDataWithDateTimeInformation. CollectErrorsAndFlags copies a single
 * work-data object's results into a DTO.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Framework;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System.Collections.Concurrent;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ExternalResouces;

namespace Dalnoro.Business.Dalnoro.EntityComponents 
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {

        /// <summary>
        /// Returns ids in engine order: monthly-load employees first, then hourly-load ones.
        /// Employees whose LoadType is neither Monthly nor Hourly are never sent to an engine, so
        /// they never appear. An empty cache skips both engines and returns an empty list.
        /// </summary>
        private List<long> CollectCalculationEmployeeIds(List<EmployeeCache> workDataCalculationCache, PersianDateTime dateTime, bool saveCalculation)
        {

            var wdd = new List<long>();

            // حقوقی

            var monthlyEmployee = workDataCalculationCache.Where(x => x.LoadType == (long)CalculationLoadTypeEumeration.Monthly).Select(x => x.Id).ToList();
            var hourlyEmployee = workDataCalculationCache.Where(x => x.LoadType == (long)CalculationLoadTypeEumeration.Hourly).Select(x => x.Id).ToList();

            // The range runs from the first day of the month up to the given date, not to the
            // month's last day. For a date on the 18th, days 1 through 18 are calculated.
            var shamsiMonthStartDate = dateTime.Date.SetDayToFirstDay();
            
            var shamsiMonthEndDate = dateTime.Date;


            if (monthlyEmployee.Any())
            {
                // Every `0 != 0` argument evaluates to false, so all stop-on-error,
                // save-in-database and EnableRun switches are off. Only the save process and the
                // load type vary, and saveCalculation picks Normal or NoLoad loading.
                var ce = new NewCalculationEngineConfiguration(
                    StopOnError_000309: 0 != 0,
                    StopOnError_000487: 0 != 0,
                    StopOnError_SystemError: 0 != 0,
                    StopOnCollectError_000309: 0 != 0,
                    StopOnCollectError_000487: 0 != 0,
                    StopOnCollectError_SystemError: 0 != 0,
                    StopOnProcessError_000309: 0 != 0,
                    StopOnProcessError_000487: 0 != 0,
                    StopOnProcessError_000305: 0 != 0,
                    StopOnProcessError_SystemError: 0 != 0,
                    SubProcessSaveProcess: CalculationSaveProcessEumeration.SaveAllDatas,
                    SaveInDb_000309: 0 != 0,
                    SaveInDb_000487: 0 != 0,
                    SaveInDb_000305: 0 != 0,
                    SaveInDb_SystemError: 0 != 0,
                    SaveInDb_000210: 0 != 0,
                    SaveInDb_Data: 0 != 0,
                    taskInfo: null,
                    EnableRun: 0 != 0,
                    SubProcessLoadType: saveCalculation ? CalculationLoadTypeEumeration.Normal : CalculationLoadTypeEumeration.NoLoad,
                    sameConnection: 0 != 0);

                // The engine may yield null entries, which are skipped.
                foreach (var w in NewCalculationEmployeeWorkData.CalculateNewCalculationEmployeeWorkData(DbContext, Store, CurrentUser, monthlyEmployee, shamsiMonthStartDate, shamsiMonthEndDate, ce))
                {
                    if (w == null)
                        continue;
                    // An employee counts only if the engine produced a month-end errors-and-flags
                    // summary for the exact date passed in. A null summary drops the employee.
                    var wd = w.GetDayAndMonthErrorsAndFlags().GetDayAndMonthErrorsAndFlagsByShamsiMonthEnd(dateTime);
                    if (wd != null)
                    {
                        wdd.Add(w.EmployeeId);
                    }
                }
            }

            // ساعتی
            if (hourlyEmployee.Any())
            {
                // The hourly engine takes its own configuration type, with the same all-false
                // switches and the same saveCalculation-driven load type as the monthly one.
                var ce = new NewCalculationHourlyEngineConfiguration(
                    stopOnError_000210: 0 != 0,
                    stopOnError_000305: 0 != 0,
                    stopOnError_000309: 0 != 0,
                    subProcessSaveProcess: CalculationSaveProcessEumeration.SaveAllDatas,
                    saveInDb_000210: 0 != 0,
                    saveInDb_000305: 0 != 0,
                    saveInDb_000309: 0 != 0,
                    taskInfo: null,
                    enableRun: 0 != 0,
                    subProcessLoadType: saveCalculation ? CalculationLoadTypeEumeration.Normal : CalculationLoadTypeEumeration.NoLoad,
                    sameConnection: 0 != 0);

                // Uses the same start and end dates as the monthly run, so both groups are judged
                // over one period.
                foreach (var w in NewCalculationHourlyEmployeeWorkData.CalculateNewCalculationHourlyEmployeeWorkData(DbContext, Store, CurrentUser, hourlyEmployee, shamsiMonthStartDate, shamsiMonthEndDate, ce))
                {
                    if (w == null)
                        continue;
                    var wd = w.GetDayAndMonthErrorsAndFlags().GetDayAndMonthErrorsAndFlagsByShamsiMonthEnd(dateTime);
                    if (wd != null)
                    {
                        wdd.Add(w.EmployeeId);
                    }
                }
            }



            return wdd;
        }

        /// <summary>
        /// به صورت روز به روز محاسبه می کند
        /// </summary>
        List<CalculationErrorFlagEmployee> BuildEmployeeDayRecords(List<EmployeeCache> empCacheList, PersianDateTime dateTime, bool saveCalculation, bool useCurrentUser)
        {

            // Unlike CollectCalculationEmployeeIds, every cached employee goes to the monthly
            // engine here, whatever its LoadType.
            var dtoItems = new List<CalculationErrorFlagEmployee>();

            var shamsiMonthStartDate = dateTime.Date.SetDayToFirstDay();
            var shamsiMonthEndDate = dateTime.Date;

            var ce = new NewCalculationEngineConfiguration(
                                                   StopOnError_000309: 0 != 0,
                                                   StopOnError_000487: 0 != 0,
                                                   StopOnError_SystemError: 0 != 0,
                                                   StopOnCollectError_000309: 0 != 0,
                                                   StopOnCollectError_000487: 0 != 0,
                                                   StopOnCollectError_SystemError: 0 != 0,
                                                   StopOnProcessError_000309: 0 != 0,
                                                   StopOnProcessError_000487: 0 != 0,
                                                   StopOnProcessError_000305: 0 != 0,
                                                   StopOnProcessError_SystemError: 0 != 0,
                                                   SubProcessSaveProcess: CalculationSaveProcessEumeration.SaveAllDatas,
                                                   SaveInDb_000309: 0 != 0,
                                                   SaveInDb_000487: 0 != 0,
                                                   SaveInDb_000305: 0 != 0,
                                                   SaveInDb_SystemError: 0 != 0,
                                                   SaveInDb_000210: 0 != 0,
                                                   SaveInDb_Data: 0 != 0,
                                                   taskInfo: null,
                                                   EnableRun: 0 != 0,
                                                   SubProcessLoadType: saveCalculation ? CalculationLoadTypeEumeration.Normal : CalculationLoadTypeEumeration.NoLoad,
                                                   sameConnection: 0 != 0);

            // Collects the non-null engine results in the same order as dtoItems, for the optional
            // validate-and-save step at the end.
            var wdd = new List<NewCalculationEmployeeWorkData>();
            foreach (var w in NewCalculationEmployeeWorkData.CalculateNewCalculationEmployeeWorkData(DbContext, Store, CurrentUser, empCacheList.Select(x => x.Id).ToList(),
                shamsiMonthStartDate, shamsiMonthEndDate, ce))
            {
                if (w == null)
                    continue;
                var item = new CalculationErrorFlagEmployee();
                item.EmployeeId = w.EmployeeId;
                // The component's own DoCalculationProcessFlags is attached only for current-user
                // runs. Other runs get null.
                item.DoCalculationProcessFlags = useCurrentUser ? DoCalculationProcessFlags : null;

                if (w.CalculationProcessFlags != null)
                {
                    // Replaces whatever flag list the new item started with. Later per-day flags
                    // are added to this assigned list.
                    item.CalculationProcessFlags = w.CalculationProcessFlags;
                }
                if (w.DayErrorInfos != null)
                {
                    item.DayErrorInfos.AddRange(w.DayErrorInfos);
                }

                // Day-by-day detail is gathered only when the engine reported no day errors. An
                // employee with day errors keeps just those errors and the flags set above.
                if (!item.DayErrorInfos.Any())
                {
                    var dayAndMonthErrorsAndFlags = w.GetDayAndMonthErrorsAndFlagsByShamsiMonthEnd(dateTime, useCurrentUser);
                    // The end date is exclusive. With start day 1 and end day 10, days 1 through 9
                    // are visited. If both dates are null, GetValueOrDefault gives equal defaults
                    // and the loop does not run.
                    for (var i = w.ShamsiMonthStartDate.GetValueOrDefault(); i < w.ShamsiMonthEndDate.GetValueOrDefault();i = i.AddDays(1))
                    {
                        var dayMO = w.GetDayAndMonthErrorsAndFlags(i);
                        // A day is kept only when its own summary equals the month-end summary
                        // computed before the loop.
                        if (dayMO.GetDayAndMonthErrorsAndFlagsByShamsiMonthEnd(i).EqualTo(dayAndMonthErrorsAndFlags))
                        {
                            // Days that already have a ConfirmMoment are left out.
                            if (!dayMO.ConfirmMoment.HasValue)
                            {
                                item.DayAndMonthErrorsAndFlags.Add(dayMO.GetDayAndMonthErrorsAndFlags());
                                DayStatusEmployeeWorkProgramEnumeration? statusEmployeeWorkProgramEnumeration = dayMO.DayStatusEmployeeWorkProgramEnumeration;
                                // This value is overwritten for each kept day, so the item ends
                                // with the status of the last kept day.
                                item.DayStatusEmployeeWorkProgramEnumeration = statusEmployeeWorkProgramEnumeration;
                                item.OperationResults.Add(dayMO.EmployeeWorkCalendarStatusInfo);
                                item.CalculationProcessFlags.Add(dayMO.CalculationProcessFlags);
                            }
                        }
                    }
                    
                }
                dtoItems.Add(item);
                wdd.Add(w);
            }
            if (useCurrentUser)
            {
                // Validation and saving run only for current-user runs. They receive the raw work
                // data, not the DTO items, and saveCalculation decides whether results are stored.
                ValidateAndSaveCalculatedDataWithDateTimeInformation(wdd, saveCalculation);
            }
            return dtoItems;
        }


        /// <summary>
        /// Returns a DTO whose lists stay at their defaults when the source lists are null or
        /// empty. It never assigns empty lists.
        /// </summary>
        private static DtoNewCalculationErrorsAndFlags CollectErrorsAndFlags(NewCalculationEmployeeWorkData item)
        {
            DtoNewCalculationErrorsAndFlags dtoItems = new DtoNewCalculationErrorsAndFlags();
            var saveResultInError = item.OperationResults;
            var dayError = item.DayErrorInfos;

            // Operation results and day errors are copied only if at least one of the two lists
            // has entries. The inner checks then copy each list on its own.
            if (saveResultInError != null && saveResultInError.Any() || dayError != null && dayError.Any())
            {
                if (saveResultInError != null)
                {
                    if (saveResultInError.Any())
                    {
                        dtoItems.OperationResults = saveResultInError;
                    }
                }

                if (dayError != null)
                {
                    if (dayError.Any())
                    {
                        // Each day error goes through the explicit conversion to
                        // DtoNewCalculationDayErrorInfo and is stored as an array.
                        dtoItems.DayErrorInfos = dayError.Select(x => (DtoNewCalculationDayErrorInfo)x).ToArray();
                    }
                }

            }

            // Flags are checked separately from the errors, so a DTO can carry flags with no
            // errors.
            var flag = item.CalculationProcessFlags;
            if (flag != null)
            {
                if (flag.Any())
                {
                    dtoItems.CalculationProcessFlags = flag;
                }
            }

            return dtoItems;
        }
    }
}
