/*
 * Runs the calculation engine over a Persian date range for the employees matching a summary
 * predicate, and returns the results as a DataTable. SummaryStatus first calls DailyDataRemove and
 * then narrows the caller's predicate. It gets the employee numbers through EmployeeComponent and
 * builds a CalculationEngineConfiguration for CalculationWorker. The kardexSaveProcess flag
 * chooses between fetching big data with results saved, or fetching the stored summary and base
 * data. The results are joined with the selected branch's cards in BuildCalculationDataTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;
using Singletons;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class CalculationEngineComponent : BaseComponent
    {
        private bool isDisposed;

        public DataTable SummaryStatus(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, List<CardNumberEnumeration> fields, PersianDateTime startDatePersian, PersianDateTime endDatePersian, bool isView, bool kardexSaveProcess, bool reportIsCutPersonnel)
        {
            using (var utilityComponent = new UtilityComponent(Database, SharedParameter))
            {
                // DailyDataRemove runs before any validation, so it happens even when fields is
                // null or no employee matches.
                utilityComponent.DailyDataRemove(null, null);
            }
            // The date range and employee criteria are added to the caller's predicate object, so
            // it still carries these conditions after the call.
            predicate.Add(s => s.SummaryInRange, startDatePersian, endDatePersian);
            AddEmployeeSummaryCriteria(predicate, reportIsCutPersonnel, startDatePersian, endDatePersian);
            using (var employeeComponent = new EmployeeComponent(Database, SharedParameter))
            using (var accountComponent = new AccountComponent(Database, SharedParameter))
            using (var cardComponent = new CardComponent(Database, SharedParameter))
            {
                if (fields == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.UnSpecified);
                }

                var employeeNos = employeeComponent.GetEmployeeSummaries(predicate)
                    .Select(s => s.Emp_No).ToList();
                // Returns null, not an empty table, when no employee matches, so callers must
                // handle null.
                if (CollectionHelper.IsCollectionNullOrEmpty(employeeNos)) { return null; }

                // With kardexSaveProcess true, big data is fetched and stored summary and base
                // data are not; with it false, the reverse holds. isView picks CalView instead of
                // Calculation as the load type.
                var calculationConfig = new ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationEngineConfiguration(
                employeeNos, startDatePersian, endDatePersian, relocationChange: true, absenceChange: true, overTimeChange: true,
                mandatoryChange: true, shiftWorkAllowanceChange: true, obligatoryExitsChange: true, vacationChange: true, informalLeaveChange: true,
                prolongedDutyChange: true, shortTimeDeservingChange: true, kardexSaveProcess: kardexSaveProcess, fetchBigData: kardexSaveProcess, fetchCalculatedSummaryData: !kardexSaveProcess,
                fetchBaseData: !kardexSaveProcess, fetchEmployeeShift: true, shiftChange: true, calculationLoadType: (isView ?
                    ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationLoadTypeEumeration.CalView :
                    ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationLoadTypeEumeration.Calculation), singleShiftWorkAllowanceChange: true);

                // Only kardex runs turn on saving of results, daily results and daily status to
                // the database.
                if (kardexSaveProcess)
                {
                    calculationConfig.CalculationSaveProcess = ServiceShared.HelperAndUtilities.CalculationSharedDto.CalculationSaveProcessEumeration.KradexSaveProcess;
                    calculationConfig.CalculationResultSaveInDatabase = true;
                    calculationConfig.CalculationDailyResultSaveInDatabase = true;
                    calculationConfig.DailyStatusSaveInDataBase = true;
                    calculationConfig.ClearCalculationResultWhenCalculationFinished = true;
                }

                using (var calculationEngine =
                    new CalculationWorker(Database, SharedParameter, employeeNos, startDatePersian,
                        endDatePersian, calculationConfig))
                {
                    var result =
                  calculationEngine.RunCalculation();

                    var cache = accountComponent.GetUserCache();
                    // Cards come from the branch selected in the current user's cache and are
                    // limited to the requested fields.
                    var branchCards = cardComponent.GetBranchCards(cache.SelectedBranch, fields).ToList();

                    return BuildCalculationDataTable(result, branchCards);
                }
            }

        }
    }
}
