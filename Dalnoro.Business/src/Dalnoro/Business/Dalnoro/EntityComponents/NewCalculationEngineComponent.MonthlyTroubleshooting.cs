/*
 * Finds employees whose calculated attendance over a Persian date range meets a troubleshooting
 * condition, and returns one row for each employee that matches. Employee ids are selected through
 * the employee component's paging filter. They are run through EmployeeCalculationProcessor with
 * one shared configuration, and each employee's results are then tested against the condition's
 * field, bounds and counts. Ten fields are tested day by day: the matching days are counted and
 * their values summed, and the count and sum are compared with DaysCount and Parameter1. Four
 * other fields are tested once, against a monthly total or a count of flagged days. An employee
 * whose calculation reports an error is returned with its collected errors instead of being
 * tested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Data;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using LinqKit;
using Dalnoro.Business.Shared.Components;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using System.Diagnostics;
using Singletons;
using Dalnoro.ExternalResouces;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns an empty list when condition is null, and null when the search yields no
        /// employee ids, so callers must handle both. Otherwise each row carries an employee id,
        /// with either Error set or ValueFrom and ValueTo describing the match. filterManualWork
        /// drops employees whose HasExceptionMode() equals Switch.On, and filterCompleteWork drops
        /// those equal to Switch.Off. The two flags work independently, so setting both drops both
        /// kinds.
        /// </summary>
        public List<DtoNewCalculationMonthlyTrubleshooting> MonthlyTroubleshooting(SharedConcepts.GeneralDefinitions.PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool filterManualWork, bool filterCompleteWork, DtoNewCalculationMonthlyTrubleshootingCondition condition)
        {
            // Rows are added in the order the processor yields employees, and nothing sorts them
            // afterwards.
            var result = new List<DtoNewCalculationMonthlyTrubleshooting>();

            // The employee type filter is applied to the paging data before the condition is
            // checked, so it runs even when the method then returns early. The summary query below
            // receives the reassigned searchInfo, not the caller's original.
            searchInfo = NewDalnoroEmployeeComponent.ApplyEmpTypeFilterToPagingAlt(searchInfo);

            // Without a condition there is no field to test, so an empty list is returned before
            // any employee is loaded or calculated.
            if (condition == null)
                return result;

            // Only the ids of the summaries are kept. The named arguments ask for deleted records
            // as well, and leave out the detailed calculation and the calculation process flag.
            // The ids are materialised once with ToList, so Any() and the processor both see the
            // same list without a second query.
            var employeeSummaries = new NewDalnoroEmployeeComponent(unitOfWork, entityConfig, loggedInEmployee)
                .GetNewEmployeeSummaries(searchInfo,
                isDetailedCalculationRequest: false, containsDeletedRecords: true, includeCalculationProcessFlag: false)
                .Select(item => item.NewEmployeeId).ToList();

            // An empty search returns null rather than the empty result list, unlike the
            // null-condition case above.
            if (employeeSummaries.Any() == false)
                return null;
            // A single configuration is built here and handed to the processor for all employees.
            // Its positional flags, the None save process and the All load type are interpreted by
            // NewCalculationEngineConfiguration. Reordering or changing these arguments changes
            // how every employee is calculated.
            var calculationEngineConfig = new NewCalculationEngineConfiguration(0, 0, true, true,
                true, true, true, true, true,
                true, true, CalculationSaveProcessEumeration.None, false,
                false, false, false, false, false,
                null, false, CalculationLoadTypeEumeration.All, false);
            // True for the fields that are tested day by day; any other field falls to the monthly
            // branch below. For example, Delay sets it true, while WorkDaysCount leaves it false.
            bool hasEmployeeFilter = false;
            // Read once for the branch choice and for the per-day switch; the monthly branch reads
            // the field again from condition.
            var monthlyTrubleshootingField = condition.GetMonthlyTrubleshootingField();
            if (monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.Interval ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.Workday ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.OverTime ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.AdditionalFood ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.Absent ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.MealsCoefficient ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.LeavePermited ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.LeaveInDays ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.Delay ||
                monthlyTrubleshootingField == MonthlyTrubleshootingFieldEnumeration.Hurry)
            {
                hasEmployeeFilter = true;
            }
            // ProcessCalculation is enumerated directly, so each employee's result is examined as
            // it is produced, in the processor's order.
            foreach (var employeeWorkData in new EmployeeCalculationProcessor(unitOfWork, entityConfig, loggedInEmployee, employeeSummaries, startDatePersian, endDatePersian,
                calculationEngineConfig).ProcessCalculation())
            {
                // Errors are checked before the exception-mode filters. An employee whose
                // calculation failed is therefore reported whatever filterManualWork and
                // filterCompleteWork say, and is never tested against the condition.
                if (employeeWorkData.Error())
                {
                    // An error row gets only the employee id and the text from
                    // CollectErrorsAndFlags, and ValueFrom and ValueTo are not set here.
                    DtoNewCalculationMonthlyTrubleshooting item = new DtoNewCalculationMonthlyTrubleshooting();
                    item.NewEmployeeId = employeeWorkData.NewEmployeeId();
                    item.Error = CollectErrorsAndFlags(employeeWorkData);
                    result.Add(item);
                    // continue skips the filters and the condition tests, so an errored employee
                    // yields exactly one row.
                    continue;
                }
                // The two filters are independent. With both flags set, employees whose
                // HasExceptionMode() equals Switch.On and those equal to Switch.Off are both
                // skipped.
                if (filterManualWork && employeeWorkData.HasExceptionMode() == (Byte)Switch.On)
                {
                    continue;
                }
                if (filterCompleteWork && employeeWorkData.HasExceptionMode() == (Byte)Switch.Off)
                {
                    continue;
                }


                #region IF HAS EMPLOYEE FILTER
                // Per-day branch. Every day index is tested, matching days are counted and their
                // values summed. The employee qualifies when the count reaches DaysCount() and, if
                // Parameter1() is set, the sum reaches Parameter1() as well.
                if (hasEmployeeFilter)
                {
                    // The bounds are read from the condition once per employee. A null bound
                    // leaves that side open, and when both are null no day can match.
                    int? fromValue = (condition.FromValue());
                    int? toValue = (condition.ToValue());
                    int? valueParam1 = (condition.Parameter1());
                    // Both accumulators start at zero for each employee, so totals never carry
                    // over from one employee to the next.
                    int valueCalculated = 0;
                    int countIntervals = 0;
                    // Uses the index list that includes holidays, whereas the NewEmployeeDays case
                    // further down reads IntervalsInfoDateIndices.
                    int[] dateIndices = employeeWorkData.IntervalsInfoWithHolidayDateIndices();
                    foreach (var monthDayIndex in dateIndices)
                    {
                        // Each index from the list is passed back to GetDayRelatedDataInInterval,
                        // so the two must agree on which days exist.
                        NewCalculationDayRelatedDataInInterval dayRelatedData = employeeWorkData.GetDayRelatedDataInInterval(monthDayIndex);
                        // Days flagged NewEmployee are excluded from both the day count and the
                        // sum, so they can never help an employee qualify. The NewEmployeeDays
                        // case counts exactly these days.
                        if (dayRelatedData.CalculationProcessFlag(CalculationProcessFlags.NewEmployee)) continue;
                        // The final daily work parameter supplies every value compared in the
                        // switch below.
                        var workParameterFinal = dayRelatedData.GetNewCalculationDailyWorkParameterFinal();

                        // Reset for each day, and set only when that day's value falls within the
                        // bounds.
                        bool hasInterval = false;

                        // Every case below has the same shape and differs only in which daily
                        // value is read. Both bounds together form an inclusive range, a lone
                        // FromValue is a minimum, and a lone ToValue is a maximum. Example for
                        // Interval with FromValue 3600 and ToValue 28800 over log times of 30000,
                        // 25000, 4000 and 1000: the second and third days match, giving
                        // countIntervals 2 and valueCalculated 29000.
                        switch (monthlyTrubleshootingField)
                        {
                            case MonthlyTrubleshootingFieldEnumeration.Interval:
                                {
                                    // The both-bounds test comes first, and the else-if chain uses
                                    // a lone bound only when the other one is null.
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogTimeValueBySecond() >= fromValue && workParameterFinal.LogTimeValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            // A day's value is added only when that day matches.
                                            // valueCalculated is therefore the sum over matching
                                            // days, not over the whole interval.
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogTimeValueBySecond());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogTimeValueBySecond() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogTimeValueBySecond());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogTimeValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogTimeValueBySecond());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.Workday:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogWorkDay() >= fromValue && workParameterFinal.LogWorkDay() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogWorkDay());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogWorkDay() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogWorkDay());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogWorkDay() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogWorkDay());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.OverTime:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogOvertimeValueBySecond() >= fromValue && workParameterFinal.LogOvertimeValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogOvertimeValueBySecond());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogOvertimeValueBySecond() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogOvertimeValueBySecond());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogOvertimeValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogOvertimeValueBySecond());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.AdditionalFood:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogAdditionalFood() >= fromValue && workParameterFinal.LogAdditionalFood() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogAdditionalFood());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogAdditionalFood() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogAdditionalFood());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogAdditionalFood() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogAdditionalFood());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.Absent:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogAbsentTime() >= fromValue && workParameterFinal.LogAbsentTime() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogAbsentTime());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogAbsentTime() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogAbsentTime());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogAbsentTime() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogAbsentTime());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.MealsCoefficient:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogMealsCoefficient() >= fromValue && workParameterFinal.LogMealsCoefficient() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogMealsCoefficient());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogMealsCoefficient() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogMealsCoefficient());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogMealsCoefficient() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LogMealsCoefficient());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.LeavePermited:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LeaveForPartial() >= fromValue && workParameterFinal.LeaveForPartial() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LeaveForPartial());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LeaveForPartial() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LeaveForPartial());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LeaveForPartial() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LeaveForPartial());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.LeaveInDays:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LeaveInDays() >= fromValue && workParameterFinal.LeaveInDays() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LeaveInDays());
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LeaveInDays() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LeaveInDays());
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LeaveInDays() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = (Int32)(valueCalculated + workParameterFinal.LeaveInDays());
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.Delay:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogDelayValueBySecond() >= fromValue && workParameterFinal.LogDelayValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = valueCalculated + workParameterFinal.LogDelayValueBySecond();
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogDelayValueBySecond() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = valueCalculated + workParameterFinal.LogDelayValueBySecond();
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogDelayValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = valueCalculated + workParameterFinal.LogDelayValueBySecond();
                                        }
                                    }
                                    break;
                                }
                            case MonthlyTrubleshootingFieldEnumeration.Hurry:
                                {
                                    if (fromValue != null && toValue != null)
                                    {
                                        if (workParameterFinal.LogHurryValueBySecond() >= fromValue && workParameterFinal.LogHurryValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = valueCalculated + workParameterFinal.LogHurryValueBySecond();
                                        }
                                    }
                                    else if (fromValue != null)
                                    {
                                        if (workParameterFinal.LogHurryValueBySecond() >= fromValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = valueCalculated + workParameterFinal.LogHurryValueBySecond();
                                        }
                                    }
                                    else if (toValue != null)
                                    {
                                        if (workParameterFinal.LogHurryValueBySecond() <= toValue)
                                        {
                                            hasInterval = true;
                                            valueCalculated = valueCalculated + workParameterFinal.LogHurryValueBySecond();
                                        }
                                    }
                                    break;
                                }
                        }
                        // countIntervals counts matching days and is compared with DaysCount()
                        // after all days are seen.
                        if (hasInterval)
                        {
                            countIntervals += 1;
                        }
                    }
                    // Continuing the example with DaysCount 2 and Parameter1 20000, the employee
                    // qualifies, because 2 >= 2 and 29000 >= 20000; with Parameter1 30000 it would
                    // not. If neither bound is set, countIntervals and the sum stay 0. The
                    // employee then qualifies only when DaysCount() is at most 0 and any
                    // Parameter1 is at most 0.
                    bool hasInIntervalCondition = false;
                    if (valueParam1 != null)
                    {
                        if (countIntervals >= condition.DaysCount())
                        {
                            if (valueCalculated >= valueParam1)
                            {
                                hasInIntervalCondition = true;
                            }
                        }
                    }
                    else
                    {
                        if (countIntervals >= condition.DaysCount())
                        {
                            hasInIntervalCondition = true;
                        }
                    }
                    // A qualifying employee's row puts the matched day count in ValueFrom and the
                    // summed value in ValueTo. An employee that does not qualify gets no row at
                    // all.
                    if (hasInIntervalCondition)
                    {
                        DtoNewCalculationMonthlyTrubleshooting item = new DtoNewCalculationMonthlyTrubleshooting();
                        item.NewEmployeeId = employeeWorkData.NewEmployeeId();
                        item.ValueFrom = countIntervals;
                        item.ValueTo = (Int32)valueCalculated;
                        result.Add(item);
                        continue;
                    }
                }
                #endregion

                else
                {
                    // Monthly branch. One monthly figure, or for NewEmployeeDays a count of
                    // flagged days, is compared once with the bounds. DaysCount() and Parameter1()
                    // play no part here.
                    NewCalculationMonthlyWorkParameter monthlyWorkParameter = employeeWorkData.GetMonthlyWorkParameter();
                    bool hasInterval = false;
                    int valueCalculated = 0;
                    // Only four fields have cases here. Any other field that was not routed to the
                    // per-day branch matches nothing, and the employee gets no row.
                    switch (condition.GetMonthlyTrubleshootingField())
                    {
                        // Uses the same bound rules as the per-day cases, applied to the monthly
                        // total. For example, LogWorkDaysCount 22 with FromValue 20 and no ToValue
                        // matches, giving valueCalculated 22; with ToValue 21 alone it does not.
                        case MonthlyTrubleshootingFieldEnumeration.WorkDaysCount:
                            {
                                // Unlike the per-day branch, this branch calls FromValue() and
                                // ToValue() on the condition at each test instead of reading them
                                // once into locals.
                                if (condition.FromValue() != null && condition.ToValue() != null)
                                {
                                    if (monthlyWorkParameter.LogWorkDaysCount() >= condition.FromValue() && monthlyWorkParameter.LogWorkDaysCount() <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogWorkDaysCount();
                                    }
                                }
                                else if (condition.FromValue() != null)
                                {
                                    if (monthlyWorkParameter.LogWorkDaysCount() >= condition.FromValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogWorkDaysCount();
                                    }
                                }
                                else if (condition.ToValue() != null)
                                {
                                    if (monthlyWorkParameter.LogWorkDaysCount() <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogWorkDaysCount();
                                    }
                                }
                                break;
                            }
                        // PossibleTime and OverTimeOverall compare the monthly parameter's logged
                        // value directly without summing, so the bounds apply to the monthly total
                        // itself.
                        case MonthlyTrubleshootingFieldEnumeration.PossibleTime:
                            {
                                if (condition.FromValue() != null && condition.ToValue() != null)
                                {
                                    if (monthlyWorkParameter.LogPossibleTime() >= condition.FromValue() && monthlyWorkParameter.LogPossibleTime() <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogPossibleTime();
                                    }
                                }
                                else if (condition.FromValue() != null)
                                {
                                    if (monthlyWorkParameter.LogPossibleTime() >= condition.FromValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogPossibleTime();
                                    }
                                }
                                else if (condition.ToValue() != null)
                                {
                                    if (monthlyWorkParameter.LogPossibleTime() <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogPossibleTime();
                                    }
                                }
                                break;
                            }
                        case MonthlyTrubleshootingFieldEnumeration.OverTimeOverall:
                            {
                                if (condition.FromValue() != null && condition.ToValue() != null)
                                {
                                    if (monthlyWorkParameter.LogOverTimeOverallAmount() >= condition.FromValue() && monthlyWorkParameter.LogOverTimeOverallAmount() <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogOverTimeOverallAmount();
                                    }
                                }
                                else if (condition.FromValue() != null)
                                {
                                    if (monthlyWorkParameter.LogOverTimeOverallAmount() >= condition.FromValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogOverTimeOverallAmount();
                                    }
                                }
                                else if (condition.ToValue() != null)
                                {
                                    if (monthlyWorkParameter.LogOverTimeOverallAmount() <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = monthlyWorkParameter.LogOverTimeOverallAmount();
                                    }
                                }
                                break;
                            }
                        // Counts the days that carry the NewEmployee flag, which are the same days
                        // the per-day branch skips.
                        case MonthlyTrubleshootingFieldEnumeration.NewEmployeeDays:
                            {
                                int newEmployeeDaysCount = 0;
                                // Uses IntervalsInfoDateIndices rather than the list with holiday
                                // indices that the per-day branch reads.
                                int[] dateIndices = employeeWorkData.IntervalsInfoDateIndices();
                                foreach (var monthDayIndex in dateIndices)
                                {
                                    if (employeeWorkData.GetDayRelatedDataInInterval(monthDayIndex).CalculationProcessFlag(CalculationProcessFlags.NewEmployee))
                                    {
                                        newEmployeeDaysCount += 1;
                                    }
                                }
                                // Example: three flagged days with FromValue 1 and ToValue 5
                                // match, giving valueCalculated 3; with ToValue 2 alone they do
                                // not. An employee with no flagged days yields 0, which matches
                                // only when the bounds allow 0.
                                if (condition.FromValue() != null && condition.ToValue() != null)
                                {
                                    if (newEmployeeDaysCount >= condition.FromValue() && newEmployeeDaysCount <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = newEmployeeDaysCount;
                                    }
                                }
                                else if (condition.FromValue() != null)
                                {
                                    if (newEmployeeDaysCount >= condition.FromValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = newEmployeeDaysCount;
                                    }
                                }
                                else if (condition.ToValue() != null)
                                {
                                    if (newEmployeeDaysCount <= condition.ToValue())
                                    {
                                        hasInterval = true;
                                        valueCalculated = newEmployeeDaysCount;
                                    }
                                }
                                break;
                            }
                    }
                    // A single monthly value has no separate day count, so the same value is
                    // stored in both ValueFrom and ValueTo.
                    if (hasInterval)
                    {
                        DtoNewCalculationMonthlyTrubleshooting item = new DtoNewCalculationMonthlyTrubleshooting();
                        item.NewEmployeeId = employeeWorkData.NewEmployeeId();
                        item.ValueFrom = valueCalculated;
                        item.ValueTo = valueCalculated;
                        result.Add(item);
                    }
                }
            }
            // Holds error rows and qualifying rows mixed together in processing order. It is empty
            // when the search found employees but none of them errored or qualified.
            return result;
        }
    }
}
