/*
 * Searches, counts and saves employee records for the current call. It builds on NewBaseComponent,
 * whose repository factories and shared call parameters the constructor passes through. The full
 * employee, summary and summary-Sp result shapes share one pattern. Each paging overload runs the
 * search info through ApplyActiveFilters, then BuildPagingChain, then the fetch helper for that
 * shape, passing currentState along. Each employee-number overload wraps the numbers in a new
 * filter and calls the paging overload. The overs-limitation methods follow their own path: an
 * employee-type filter, a summary search, then a merge with full employee details.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region
    #region Dalnoro.NewDalnoroEmployeeComponent
    /****************************
     *این کلاس به صورت خودکار ایجاد شده استتتت
     لطفا تغییرات لازم در توابع کلاس
     در زیر همین فایل قسمت
     Dalnoro.NewDalnoroEmployeeComponent
     قرار داده شود
     ****************************/

    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;
    using Common;
    using global::Dalnoro.Business.Shared.Components;
    using global::Dalnoro.Data.Repositories;
    using global::Dalnoro.Data.Shared;
    using global::Dalnoro.ServiceShared.Dto.Dalnoro;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;
    using global::ServiceShared;
    using global::Dalnoro.Common;

    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        /// <summary>
        /// Composite format with three comma-separated slots, so string.Format(CompositeKeyFormat,
        /// 1, 2, 3) yields "1,2,3".
        /// </summary>
        private const string CompositeKeyFormat = "{0},{1},{2}";

        #region ctor

        /// <summary>
        /// The repository factories and shared parameters go straight to the base component, whose
        /// helpers every search below relies on.
        /// </summary>
        public NewDalnoroEmployeeComponent(
            IDalnoroRepositoryFactory dalnoroRepositoryFactory,
            ISharedRepositoryFactory sharedRepositoryFactory,
            SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }
        #endregion ctor

        #region NewDalnoroEmployee Function

        /// <summary>
        /// Shorthand for the general search with both sysActive and isCut fixed to false rather
        /// than left null.
        /// </summary>
        public List<NewDalnoroEmployee> SearchInCurrentUserEmployeeForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return SearchInCurrentUserEmployee(searchInfo, false, false, currentState);
        }

        /// <summary>
        /// Same false/false shorthand, but starts from a list of employee numbers instead of
        /// prepared paging data.
        /// </summary>
        public List<NewDalnoroEmployee> SearchInCurrentUserEmployeeForActive(List<long> employeeNumbers, bool currentState)
        {
            return SearchInCurrentUserEmployee(employeeNumbers, false, false, currentState);
        }

        /// <summary>
        /// The order matters: the sysActive/isCut values are applied to the search info first, and
        /// only then is the paging chain built and handed to the fetch helper.
        /// </summary>
        public List<NewDalnoroEmployee> SearchInCurrentUserEmployee(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool? sysActive, bool? isCut, bool currentState)
        {
            var result = SearchEmployeeDtos(BuildPagingChain(ApplyActiveFilters(searchInfo, sysActive, isCut)), currentState);
            return result;
        }

        /// <summary>
        /// Turns an explicit list of employee numbers into a paging search and reuses the paging
        /// overload, so both overloads share the same filtering and fetch path.
        /// </summary>
        public List<NewDalnoroEmployee> SearchInCurrentUserEmployee(List<long> employeeNumbers, bool? sysActive, bool? isCut, bool currentState)
        {
            // A null or empty list returns a new empty list at once, without touching the
            // repositories.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
                return new List<NewDalnoroEmployee>();

            // Starts from fresh paging data, so the caller's earlier searches never leak filters
            // into this one.
            var pagingDataForSearch = GetPagingDataForSearch();
            var pagingData = pagingDataForSearch;
            var filterValue = GetNewEmployeeFilter();
            filterValue.EmployeeNumbers = employeeNumbers;
            // pagingData and pagingDataForSearch are the same object, so the filter added here is
            // the one the delegated call sees.
            pagingData.FilteringDescriptors.Add(filterValue);
            var result = SearchInCurrentUserEmployee(pagingDataForSearch, sysActive, isCut, currentState);
            return result;
        }
        #endregion NewDalnoroEmployee Function
        #region NewDalnoroEmployeeSummary Function

        /// <summary>
        /// Summary counterpart of the false/false shorthand, returning NewDalnoroEmployeeSummary
        /// rows.
        /// </summary>
        public List<NewDalnoroEmployeeSummary> SearchInCurrentUserEmployeeSummaryForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return SearchInCurrentUserEmployeeSummary(searchInfo, false, false, currentState);
        }

        public List<NewDalnoroEmployeeSummary> SearchInCurrentUserEmployeeSummaryForActive(List<long> employeeNumbers, bool currentState)
        {
            return SearchInCurrentUserEmployeeSummary(employeeNumbers, false, false, currentState);
        }

        /// <summary>
        /// Same filter-then-chain order as the full employee search; only the final fetch helper
        /// differs.
        /// </summary>
        public List<NewDalnoroEmployeeSummary> SearchInCurrentUserEmployeeSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool? sysActive, bool? isCut, bool currentState)
        {
            var result = SearchEmployeeSummaryDtos(BuildPagingChain(ApplyActiveFilters(searchInfo, sysActive, isCut)), currentState);
            return result;
        }

        /// <summary>
        /// The number-list path for summaries; null or empty input again short-circuits to an empty
        /// list.
        /// </summary>
        public List<NewDalnoroEmployeeSummary> SearchInCurrentUserEmployeeSummary(List<long> employeeNumbers, bool? sysActive, bool? isCut, bool currentState)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
                return new List<NewDalnoroEmployeeSummary>();

            var pagingDataForSearch = GetPagingDataForSearch();
            var pagingData = pagingDataForSearch;
            var filterValue = GetNewEmployeeFilter();
            filterValue.EmployeeNumbers = employeeNumbers;
            pagingData.FilteringDescriptors.Add(filterValue);
            var result = SearchInCurrentUserEmployeeSummary(pagingDataForSearch, sysActive, isCut, currentState);
            return result;
        }
        #endregion NewDalnoroEmployeeSummary Function
        #region NewDalnoroEmployeeSummarySp Function

        /// <summary>
        /// Sp-summary counterpart of the false/false shorthand.
        /// </summary>
        public List<NewDalnoroEmployeeSummarySp> SearchInCurrentUserEmployeeSummarySpForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return SearchInCurrentUserEmployeeSummarySp(searchInfo, false, false, currentState);
        }

        public List<NewDalnoroEmployeeSummarySp> SearchInCurrentUserEmployeeSummarySpForActive(List<long> employeeNumbers, bool currentState)
        {
            return SearchInCurrentUserEmployeeSummarySp(employeeNumbers, false, false, currentState);
        }

        /// <summary>
        /// The filtered, chained search info goes to FetchEmployeeSummaries instead of the DTO
        /// fetchers used above.
        /// </summary>
        public List<NewDalnoroEmployeeSummarySp> SearchInCurrentUserEmployeeSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool? sysActive, bool? isCut, bool currentState)
        {
            var result = FetchEmployeeSummaries(BuildPagingChain(ApplyActiveFilters(searchInfo, sysActive, isCut)), currentState);
            return result;
        }

        /// <summary>
        /// The number-list path for Sp summaries, built the same way as the other two shapes.
        /// </summary>
        public List<NewDalnoroEmployeeSummarySp> SearchInCurrentUserEmployeeSummarySp(List<long> employeeNumbers, bool? sysActive, bool? isCut, bool currentState)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
                return new List<NewDalnoroEmployeeSummarySp>();

            var pagingDataForSearch = GetPagingDataForSearch();
            var pagingData = pagingDataForSearch;
            var filterValue = GetNewEmployeeFilter();
            filterValue.EmployeeNumbers = employeeNumbers;
            pagingData.FilteringDescriptors.Add(filterValue);
            var result = SearchInCurrentUserEmployeeSummarySp(pagingDataForSearch, sysActive, isCut, currentState);
            return result;
        }
        #endregion NewDalnoroEmployeeSummarySp Function
        /// <summary>
        /// Count with sysActive and isCut fixed to false, matching the ForActive list searches.
        /// </summary>
        public int GetCurrentUserEmployeeCountForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return GetCurrentUserEmployeeCount(searchInfo, false, false, currentState);
        }

        /// <summary>
        /// Uses the same filter-then-chain preparation as the list searches, so a count and a page
        /// built from the same search info describe the same set.
        /// </summary>
        public int GetCurrentUserEmployeeCount(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool? sysActive, bool? isCut, bool currentState)
        {
            return GetParentCoPostCount(BuildPagingChain(ApplyActiveFilters(searchInfo, sysActive, isCut)), currentState);
        }

        public List<long> GetCurrentUserEmployeeNumberForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return GetCurrentUserEmployeeNumber(searchInfo, false, false, currentState);
        }

        /// <summary>
        /// Returns only employee numbers, fetched through SearchEmployeeCodeInParentCoPost after
        /// the usual filter-and-chain preparation.
        /// </summary>
        public List<long> GetCurrentUserEmployeeNumber(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool? sysActive, bool? isCut, bool currentState)
        {
            var result = SearchEmployeeCodeInParentCoPost(BuildPagingChain(ApplyActiveFilters(searchInfo, sysActive, isCut)), currentState);
            return result;
        }
        /// <summary>
        /// Builds overs-limitation rows from a summary search, then fills in extra fields from a
        /// second, full-employee lookup keyed by employee number.
        /// </summary>
        public List<NewEmployeeOversLimitation> GetListForOversLimitation(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // The employee-type filter is applied before searching, and the matching count method
            // applies it too.
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            var employeeSummaryList = SearchInParentCoPostSummary(searchInfo);
            // With no summaries there is nothing to enrich, so an empty list is returned and the
            // second lookup is skipped.
            if (!employeeSummaryList.Any())
            {
                return new List<NewEmployeeOversLimitation>();
            }
            // Each summary becomes a NewEmployeeOversLimitation; the numbers collected from these
            // rows drive the detail lookup.
            var result = ConvertSummaryList<NewEmployeeOversLimitation>(employeeSummaryList);
            var employeeNumbers=result.Select(x=>x.EmployeeNumber).ToList();
            // One batched lookup for all collected numbers, with true passed as the state flag.
            var employeeItems = SearchEmployeeDtos(employeeNumbers, true);
            foreach (var item in result)
            {
                // A linear scan per row, so the merge costs rows times details; on a duplicate
                // number the first match wins.
                NewDalnoroEmployee employeeItem =
                    employeeItems.FirstOrDefault(x => x.EmployeeNumber == item.EmployeeNumber);
                // Rows without a matching employee keep the values they got from the summary
                // conversion.
                if (employeeItem != null)
                {
                    item.IsActive = employeeItem.IsActive;
                    item.SysActive = employeeItem.SysActive;
                    item.CopostSystemCode = employeeItem.CopostSystemCode;
                    item.MaritalStatusTitle = employeeItem.MaritalStatusTitle;
                    item.HaveInsuranceHistory = employeeItem.HaveInsuranceHistory;
                    item.AgentGroupName = employeeItem.AgentGroupName;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts with the same employee-type filter as GetListForOversLimitation, so the total
        /// agrees with the listed rows.
        /// </summary>
        public int GetCountForOversLimitation(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            searchInfo = ApplyEmpTypeFilterToPagingAlt(searchInfo);
            return GetParentCoPostCountSummary(searchInfo);
        }



        /// <summary>
        /// Hands the rows to ProcessOversLimitations with true and returns that helper's boolean
        /// result unchanged.
        /// </summary>
        public bool SaveForOversLimitation(List<NewEmployeeOversLimitation> itemsForSave)
        {
            return ProcessOversLimitations(itemsForSave, true);
        }
        #endregion Dalnoro.NewDalnoroEmployeeComponent
        #endregion #region
        
    }
}
