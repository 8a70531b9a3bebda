/*
 * Looks up employee summary records by a list of employee numbers or by a paging filter, and
 * counts or lists the matching employee numbers. The list-based entry points put the numbers into
 * the filter of a new paging object and hand it to the paging-based fetch. That fetch gets a unit
 * of work from GetUnitOfWorkCRUD and runs the summary query. The count and number lookups first
 * pass the search info through ApplyActiveFilters with both flags set, so the active and cut
 * filters are added before the query runs.
 */
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        
       public List<NewDalnoroEmployeeSummarySp> SearchInEmployeeSummarySpForActive(List<long> employeeNumbers, bool currentState)
        {
            // A null or empty list returns an empty list without touching the data layer, so no
            // query runs with an empty number filter.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroEmployeeSummarySp>();
            }
            // The new paging object's only filter criterion is the number list; all other filter
            // and paging values stay at their defaults.
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            NewEmployeeFilter newEmployeeFilter = new NewEmployeeFilter();
            newEmployeeFilter.EmployeeNumberList = employeeNumbers;
            searchInfo.Filter = newEmployeeFilter;
            return FetchEmployeeSummaries(searchInfo, currentState);
        }

        #region SearchInSummrySp

        /// <summary>
        /// Gets a unit of work for each call and passes the filter and currentState through
        /// unchanged; unlike the count and number lookups, no active or cut filter is added here.
        /// </summary>
        internal List<NewDalnoroEmployeeSummarySp> FetchEmployeeSummaries(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return GetEmployeeSummarySpListForActive(GetUnitOfWorkCRUD(), searchInfo, currentState);
        }

        internal List<NewDalnoroEmployeeSummarySp> FetchEmployeeSummaries(List<long> employeeNumbers, bool currentState)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<NewDalnoroEmployeeSummarySp>();
            }
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            NewEmployeeFilter newEmployeeFilter = new NewEmployeeFilter();
            newEmployeeFilter.EmployeeNumberList = employeeNumbers;
            searchInfo.Filter = newEmployeeFilter;
            return FetchEmployeeSummaries( searchInfo, currentState);
        }

        /// <summary>
        /// Both flags are passed as true, so the count covers only rows that pass the active and
        /// cut filters added to the caller's searchInfo.
        /// </summary>
        public int GetEmployeeCountForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return CountEmployees(ApplyActiveFilters(searchInfo, true, true), currentState);
        }

        internal int CountEmployees(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return GetEmployeeSummarySpQueryCountForActive(GetUnitOfWorkCRUD(), searchInfo, currentState);
        }

        public List<long> GetEmployeeNumberForActive(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            return FetchEmployeeNumbers(ApplyActiveFilters(searchInfo, true, true), currentState);
        }

        internal List<long> FetchEmployeeNumbers(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
        {
            // Each query row is cast to INewDalnoroEmployeeSummarySp and reduced to its
            // EmployeeNumber.
            return GetEmployeeSummarySpQueryForActive(GetUnitOfWorkCRUD(), searchInfo, currentState).GetList(x => ((INewDalnoroEmployeeSummarySp)x).EmployeeNumber);
        }

        #region Inners

        private PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyActiveFilters(
       PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo,
       bool? applyActiveFilter, bool? applyCutFilter)
        {
            // Each step replaces searchInfo with the helper's result, so the cut filter is added
            // to whatever the active filter returned; callers must use the returned object.
            if (applyActiveFilter.GetValue())
            {
                searchInfo = ApplyActiveFilter(searchInfo, applyActiveFilter.GetValue());
            }

            if (applyCutFilter.GetValue())
            {
                searchInfo = ApplyCutFilterToPaging(searchInfo, applyCutFilter.GetValue());
            }
            return searchInfo;
        }

        private PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> BuildPagingChain(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo)
        {
            // A non-null searchInfo is changed in place: its Filter is replaced by the resolved
            // one and the same object is returned. For null, a new paging object is built and its
            // default Filter is resolved.
            if (searchInfo != null)
            {
                searchInfo.Filter = ResolveEmployeeFilter(searchInfo.Filter);
                return searchInfo;
            }

            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> turnSearchInfo =
                new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            turnSearchInfo.Filter = ResolveEmployeeFilter(turnSearchInfo.Filter);
            return turnSearchInfo;
        }

        #endregion
        
        #endregion
    }
}
