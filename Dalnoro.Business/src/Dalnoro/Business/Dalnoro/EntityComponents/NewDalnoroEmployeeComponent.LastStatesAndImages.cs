/*
 * Reads employees' last log states and registers personnel log entries by grouping employees on
 * the pair of branch and calc type that BuildCalcDateInfos assigns them for a date. The date-based
 * last-state lookup and the save path both build those per-employee infos, take the distinct
 * pairs, pick each pair's employee numbers and call the log component once per pair. Saving runs
 * every per-pair registration inside one TransactionScope. The image, signature and extended-info
 * methods load the employee cache for the given numbers, then hand the work to the employee
 * repository built from UnitOfWork.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data.Entity;
using System.Transactions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Business.Shared.Cache;
using System.IO.Compression;
using Newtonsoft.Json;
using MD.PersianDateTime;
using System.Data.Entity.Validation;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {

        /// <summary>
        /// Fetches last states for one company and calc type, then asks the log component for
        /// summaries matching those states' EmployeeState values. An empty or null number list, or
        /// no last states, gives an empty list and skips the summary query.
        /// </summary>
        internal List<NewDalnoroLogEmployeeSummary> GetLogEmployeeSummaries(List<long> employeeNumbers,
            int companyId, int calcDataDirectionalType)
        {

            var employeeLastStates = new List<NewDalnoroLogEmployeeSummary>();

            if (employeeNumbers.IsCollectionNotNullOrEmpty())
            {
                var result = GetEmployeeLastStates(employeeNumbers, companyId,
                    calcDataDirectionalType);

                if (result.IsCollectionNotNullOrEmpty())
                {

                    // Only Filter is set on the paging data, so paging and sorting keep their
                    // default values.
                    var myPaing = new PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration>()
                    {
                    };

                    var filter = new LogEmployeeFilter();

                    // Duplicate states are not removed, so the filter may carry the same
                    // EmployeeState more than once.
                    filter.EmployeeStates = result.Select(c => c.EmployeeState).ToList();

                    myPaing.Filter = filter;

                    employeeLastStates =
                        Context.NewLogEmployeeComponent
                            .ToNewDalnoroLogEmployeeSummary(myPaing)
                            .ToList();
                }

            }

            return employeeLastStates;

        }


        /// <summary>
        /// Resolves each employee's branch and calc type for nowDate, then registers the log
        /// entries through SaveBranchAndCalcDates.
        /// </summary>
        internal void SaveBranchAndCalcDatesForEmployees(List<long> employeeNumbers, PersianDateTime nowDate)
        {

            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return;
            }

            var employeesBranchAndCalcDateInfo = BuildCalcDateInfos(employeeNumbers, nowDate);
            SaveBranchAndCalcDates(employeesBranchAndCalcDateInfo);

        }



        /// <summary>
        /// Registers log entries once per distinct pair of branch and calc type. For example,
        /// employees 1 and 2 in branch 5 with calc type 1 and employee 3 in branch 5 with calc type
        /// 2 give two calls, one with [1, 2] and one with [3].
        /// </summary>
        internal void SaveBranchAndCalcDates(List<NewEmployeeBranchAndCalcDateInfo> employeesBranchAndCalcDateInfo)
        {

            if (employeesBranchAndCalcDateInfo.IsCollectionNullOrEmpty())
            {
                return;
            }

            var companyInfo = employeesBranchAndCalcDateInfo.Select(c => new
            {
                c.DalnoroBranchID,
                c.DalnoroCalcTypeID
            }).Distinct().ToList();

            // If a registration throws, Complete is skipped and disposing the scope rolls back the
            // work that joined the ambient transaction.
            using (var scope = new TransactionScope())
            {

                foreach (var item in companyInfo)
                {
                    var dalnoroCalcTypeId = item.DalnoroCalcTypeID;
                    var dalnoroBranchID = item.DalnoroBranchID;
                    var numbers = employeesBranchAndCalcDateInfo.Where(
                        c => c.DalnoroBranchID == dalnoroBranchID && c.DalnoroCalcTypeID == dalnoroCalcTypeId).Select(c => c.EmployeeNumber).ToList();

                    Context.NewLogEmployeeComponent.RegisterPersonnelLogForEmployeeList(
                        numbers, dalnoroBranchID, dalnoroCalcTypeId, UnitOfWork);


                }

                // Without this call, disposing the scope rolls back every registration made inside
                // it.
                scope.Complete();
            }


        }


        /// <summary>
        /// A null or empty number list returns an empty list before any branch or calc date lookup.
        /// </summary>
        internal List<NewEmployeeLastStateInLogResult> GetEmployeeLastStates(List<long> employeeNumbers, PersianDateTime nowDate)
        {
            var employeeLastStates = new List<NewEmployeeLastStateInLogResult>();

            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return employeeLastStates;
            }

            var employeesBranchAndCalcDateInfo = BuildCalcDateInfos(employeeNumbers, nowDate);

            // The last states are fetched once per distinct pair of branch and calc type. The results
            // from all pairs are appended in pair order into one list.
            var branchIds = employeesBranchAndCalcDateInfo.Select(c => new
            {
                c.DalnoroBranchID,
                c.DalnoroCalcTypeID
            }).Distinct().ToList();

            foreach (var branchId in branchIds)
            {
                // Every pair of branch and calc type is queried with its own employee numbers.
                var branchInfo = branchId;

                var numbers =
                    employeesBranchAndCalcDateInfo.Where(
                        c => c.DalnoroBranchID == branchId.DalnoroBranchID && c.DalnoroCalcTypeID == branchId.DalnoroCalcTypeID)
                        .Select(c => c.EmployeeNumber)
                        .ToList();

                // The pair's branch ID is passed as the companyId argument of the company-based
                // overload.
                employeeLastStates.AddRange(
                    GetEmployeeLastStates(numbers, branchInfo.DalnoroBranchID, branchInfo.DalnoroCalcTypeID));
            }


            return employeeLastStates;
        }


        /// <summary>
        /// Forwards to the log component only when numbers are present, and otherwise returns a new
        /// empty list without querying.
        /// </summary>
        internal List<NewEmployeeLastStateInLogResult> GetEmployeeLastStates(List<long> employeeNumbers, int companyId, int dalnoroCalcTypeId)
        {
            return employeeNumbers.IsCollectionNullOrEmpty()
                ? new List<NewEmployeeLastStateInLogResult>()
                : Context.NewLogEmployeeComponent
                    .ToNewEmployeeLastStateInLogResult(employeeNumbers, companyId, dalnoroCalcTypeId).ToList();
        }


        /// <summary>
        /// Null or empty input returns before the cache is loaded or the repository is called.
        /// </summary>
        public void SaveImageOfEmployee(List<NewEmployeeImageAndThumbnail> imagesOfEmployee)
        {
            if (imagesOfEmployee.IsCollectionNullOrEmpty())
                return;

            var cacheEmployeesByID =
                GetEmployeeCache(imagesOfEmployee.Select(c => c.EmployeeNumber).ToList());

            MainStructureRepositories.GetEmployeeRepository(UnitOfWork)
                .SaveImageOfEmployee(imagesOfEmployee);
        }

        /// <summary>
        /// Uses the same steps as the image save: it returns on empty input, loads the cache, then
        /// calls the repository.
        /// </summary>
        public void SaveSigntureOfEmployee(List<NewEmployeeSignature> signtureOfEmployees)
        {
            if (signtureOfEmployees.IsCollectionNullOrEmpty())
                return;

            var cacheEmployees =
                GetEmployeeCache(signtureOfEmployees.Select(c => c.EmployeeNumber).ToList());

            MainStructureRepositories.GetEmployeeRepository(UnitOfWork)
                .SaveSigntureOfEmployee(signtureOfEmployees);
        }



        /// <summary>
        /// Unlike the save methods, this does not check for empty input before loading the cache
        /// and calling the repository.
        /// </summary>
        public List<NewEmployeeExtendedInfo> SearchInCurrentUserEmployeeExtendedInfoQueryable
            (List<long> employeeNumbers)
        {
            var cacheEmployees = GetEmployeeCache(employeeNumbers);

            return MainStructureRepositories.GetEmployeeRepository(UnitOfWork)
                .SearchInCurrentUserEmployeeExtendedInfoQueryable(employeeNumbers);

        }
    }
}
