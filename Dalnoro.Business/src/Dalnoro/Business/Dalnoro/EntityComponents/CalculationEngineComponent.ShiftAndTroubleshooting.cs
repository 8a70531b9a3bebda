/*
 * Collects per-employee shift statistics and daily troubleshooting results for a Persian-calendar
 * date range. Every method first turns an employee predicate into a list of employee numbers
 * through EmployeeComponent. GetEmployeeInShift runs a CalculationWorker over those employees and
 * walks each employee's calculated days, counting the days that fall in the requested shift. The
 * two DailyTroubleshooting overloads differ only in which query resolves the predicate; both then
 * hand the numbers to CalculateDailyTroubleshooting. When no employee matches, each method returns
 * the list exposed by its ListHolder type instead of calculating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        /// <summary>
        /// Returns one entry per employee whose BuildEmployeeErrorsAndFlags result is non-empty.
        /// Each entry carries three counters filled from that employee's calculated days that are
        /// not flagged as days off.
        /// </summary>
        public List<DtoCalculationEmployeeInShift> GetEmployeeInShift(ServicePredicateBuilder<Data.EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, short shiftNumber)
        {
            var finalCollection = new List<DtoCalculationEmployeeInShift>();
            using (var employeeSummaryInformationComponent = new EmployeeComponent(DalnoroCacheProvider, SharedParameter))
            {
                // The check runs inside the using block, so the component is still disposed if it
                // throws.
                predicate.AssertParameterIsNotNull("predicate");

                List<int> employeeNumbers = employeeSummaryInformationComponent.QuerySummaries(predicate).Select(row => row.Emp_No).ToList();
                // With no matching employees the calculation is skipped and the holder's list is
                // returned as is.
                if (employeeNumbers.IsCollectionNullOrEmpty())
                {
                    return DtoCalculationEmployeeInShiftListHolder.EmployeesInShift;
                }

                // The worker settings are zero numeric arguments, one null argument,
                // CalculationSaveProcessEumeration.All and
                // CalculationLoadTypeEumeration.ZeroInitialized, with every flag false.
                var robotConfiguration = new CalculationEngineConfiguration
                                    (
                                        0,
                                        0,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        CalculationSaveProcessEumeration.All,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        false,
                                        null,
                                        false,
                                        CalculationLoadTypeEumeration.ZeroInitialized,
                                        false
                                    );
                using (var calculationEngine = new CalculationWorker(DalnoroCacheProvider, SharedParameter, employeeNumbers, startDatePersian, endDatePersian, robotConfiguration))
                {
                    // Gives one result per employee; each result keys that employee's days by day
                    // number in DailyCalculationInformation.
                    var employeeWorkData = calculationEngine.RunCalculation();
                    foreach (var employInterval in employeeWorkData)
                    {
                        var x = new DtoCalculationEmployeeInShift();
                        x.EmployeeNumber = employInterval.EmployeeNumber;
                        // This dictionary decides both whether the employee's days are counted
                        // below and whether the entry survives the filter on return.
                        x.DictionaryInIntervalWithData = BuildEmployeeErrorsAndFlags(employInterval);

                        var xx = x;
                        finalCollection.Add(xx);

                        // Employees with an empty dictionary get no counting, since the filter on
                        // return drops them anyway.
                        if (!xx.DictionaryInIntervalWithData.IsCollectionNullOrEmpty())
                        {
                            int[] intervalParts = employInterval.DailyCalculationInformation.Keys.ToArray();
                            for (int i = 0; i < intervalParts.Length; i++)
                            {
                                int currentDayNumber = (int)intervalParts[i];
                                var calculationDayRelatedDataInInterval = employInterval.InformationFor(currentDayNumber);

                                // Days flagged IsDayOff add nothing to any counter.
                                if (!(
                                        calculationDayRelatedDataInInterval.HasProperty(CalculationProcessFlags.IsDayOff)
                                    ))
                                {
                                    // Stays 0 unless one of the branches below assigns a shift.
                                    short shift = 0;

                                    // A missing or default work program type means the shift comes
                                    // from the daily shift value, taken only when it equals
                                    // shiftNumber. For example, with shiftNumber 2 a daily value
                                    // of 2 gives shift 2, while 3 leaves shift at 0.
                                    if (calculationDayRelatedDataInInterval.GetWorkProgramType().GetValueOrDefault() == default(DayStatusEmployeeWorkProgramEnumeration))
                                    {
                                        if (Convert.ToInt16(calculationDayRelatedDataInInterval.CalculateWorkShift_String_DailyData()) == shiftNumber)
                                        {
                                            shift = Convert.ToInt16(calculationDayRelatedDataInInterval.CalculateWorkShift_String_DailyData());
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the work program type's numeric value becomes
                                        // the shift directly, whether or not it matches
                                        // shiftNumber.
                                        var tmp = calculationDayRelatedDataInInterval.GetWorkProgramType();
                                        shift = (short)tmp;
                                    }

                                    // Counted for every non-day-off day with a non-default
                                    // calendar status, regardless of whether the shift matched.
                                    if (calculationDayRelatedDataInInterval.DayStatusCalen != default(DayStatusCalenEnumeration))
                                    {
                                        x.EmployeeWorkDaysInShift++;
                                    }

                                    // For example, a matching day with AmountWorkN 30 increments
                                    // both TotalWorkDaysInShift and
                                    // TotalWorkDaysWithNorWorkInShift. With AmountWorkN 0, only
                                    // TotalWorkDaysInShift goes up.
                                    if (shift == shiftNumber)
                                    {
                                        x.TotalWorkDaysInShift++;
                                        if (calculationDayRelatedDataInInterval.AmountWorkN > 0)
                                        {
                                            x.TotalWorkDaysWithNorWorkInShift++;
                                        }
                                    }

                                }

                            }

                        }
                    }
                }

            }

            // Drops employees whose flag dictionary is null or empty.
            return finalCollection.FindAll(de => !de.DictionaryInIntervalWithData.IsCollectionNullOrEmpty());
        }

        /// <summary>
        /// Resolves employees through QuerySummaries on EmployeeSummaryInformation rows. A null
        /// conditions list is replaced by an empty one before CalculateDailyTroubleshooting runs.
        /// </summary>
        public List<DtoCalculationDailyTrubleshooting> DailyTroubleshooting(ServicePredicateBuilder<Data.EmployeeSummaryInformation> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> conditions)
        {
            using (var employeeSummaryInformationComponent = new EmployeeComponent(DalnoroCacheProvider, SharedParameter))
            {
                predicate.AssertParameterIsNotNull("predicate");

                List<int> employeeNumbers = employeeSummaryInformationComponent.QuerySummaries(predicate).Select(row => row.Emp_No).ToList();
                if (!employeeNumbers.IsCollectionNullOrEmpty())
                {
                    return CalculateDailyTroubleshooting(employeeNumbers, startDatePersian, endDatePersian, filterManualWork, filterCompleteWork, conditions ?? new List<DtoCalculationDailyTrubleshootingCondition>());
                }

                // Reached when the predicate matches no employees, so no calculation runs.
                return DtoCalculationDailyTrubleshootingListHolder.DailyTroubleshooting;
            }
        }

        /// <summary>
        /// Follows the same flow as the overload above, but resolves employees from ViewEmployee
        /// rows through QueryViewEmployees2.
        /// </summary>
        public List<DtoCalculationDailyTrubleshooting> DailyTroubleshooting(ServicePredicateBuilder<Data.ViewEmployee> predicate, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool filterManualWork, bool filterCompleteWork, List<DtoCalculationDailyTrubleshootingCondition> conditions)
        {
            using (var employeeSummaryInformationComponent = new EmployeeComponent(DalnoroCacheProvider, SharedParameter))
            {
                predicate.AssertParameterIsNotNull("predicate");

                List<int> employeeNumbers = employeeSummaryInformationComponent.QueryViewEmployees2(predicate).Select(row => row.Emp_No).ToList();
                if (!employeeNumbers.IsCollectionNullOrEmpty())
                {
                    return CalculateDailyTroubleshooting(employeeNumbers, startDatePersian, endDatePersian, filterManualWork, filterCompleteWork, conditions ?? new List<DtoCalculationDailyTrubleshootingCondition>());
                }

                return DtoCalculationDailyTrubleshootingListHolder.DailyTroubleshooting;
            }
        }
    }
}
