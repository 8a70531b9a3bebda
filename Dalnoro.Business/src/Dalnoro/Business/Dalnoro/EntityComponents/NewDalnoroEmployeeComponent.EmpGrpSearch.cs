/*
 * Restricts employee-group (EmpGrp) searches, counts and deletes to the employee ids returned by
 * ListCurrentUserEmployeeCaches. The public search and count calls go through
 * ApplyEmpGrpFilterToPaging with includeInactive set to true, so inactive employees stay in scope.
 * DeleteEmpGrp runs that scoped search for the single id first, so a group outside the scope is
 * reported as not existing. It then deletes the group and writes a log inside one transaction
 * scope. The interval helpers chain these steps to choose employee ids: cache ids, then group rows
 * for a date range, then a place filter, then each employee's logged status on a date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data.Repositories;
using Dalnoro.Common;
using System.Data.Entity.Core.Objects;
using System.Transactions;
using System.Data.Entity;
using LinqKit;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region Public Methods

        public void DeleteEmpGrp(int id)
        {
            PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo = new PagingData<EmpGrpFilter, EmpGrpSortEnumeration>();

            EmpGrpFilter emgGrpFilter = new EmpGrpFilter();

            List<int> empGrpList_IdList = new List<int>();
            empGrpList_IdList.Add(id);

            emgGrpFilter.EmpGrpIdList = empGrpList_IdList;

            searchInfo.Filter = emgGrpFilter;

            // The found row is kept so it can be passed to the delete log after the database row
            // is gone.
            var deletedEmpGrp = this.SearchInCurrentUserEmpGrp(searchInfo).FirstOrDefault();

            if (deletedEmpGrp == null)
            {
                throw DalnoroExceptionBuilder.Instance.Build(OperationResultStatus.EmpGrp_DataDoesNotExist_Error);
            }

            // The delete and the log share one scope; if InsertNewLog throws, Complete is never
            // reached and the scope is disposed without committing.
            using (TransactionScope TransactionScopeObj = global::Dalnoro.Business.DalnoroBizUnit.Instance.GetNewTransactionScope())
            {
                IEmpGrpRepository empGrpRepository = dalnoroUnitOfWork.EmpGrpRepository;

                List<int> empGrpList_IdList2 = new List<int>();
                empGrpList_IdList2.Add(id);

                empGrpRepository.Delete(empGrpList_IdList2);

                GenericLogRepository.Instance(this.dalnoroUnitOfWork).InsertNewLog(deletedEmpGrp, ChangeTypesForLog.Delete, this);

                TransactionScopeObj.Complete();
            }
        }

        public List<NewEmpGrp> SearchInCurrentUserEmpGrp(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo)
        {
            // The caller's searchInfo is changed in place: its Filter is replaced by the narrowed
            // one, which stays on that object after the call.
            return this.dalnoroUnitOfWork.EmpGrpRepository.Search(ApplyEmpGrpFilterToPaging(searchInfo, true));
        }

        public int SearchInCurrentUserEmpGrpCount(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo)
        {
            return this.dalnoroUnitOfWork.EmpGrpRepository.GetSearchCount(ApplyEmpGrpFilterToPaging(searchInfo, true));
        }

        #endregion Public Methods

        #region Private Methods

        internal List<long> GetEmployeeIdsInInterval(PersianDateTime toDate, List<short> placeIdList)
        {
            // The same int is passed as both bounds below, so the interval is the single day
            // toDate.
            int toDateAsInt = toDate.ToShortDateInt();

            List<long> placesEmployeeResult =
                this.ListCurrentUserEmployeeCaches(row => true).Select(row => row.EmployeeId).ToList();

            // Distinct is needed because one employee can have several group rows at the listed
            // places.
            List<long> placeLicense_EmpIdList =
                this.GetEmployeeGroupsInInterval(placesEmployeeResult, toDateAsInt, toDateAsInt).Where(
                    row => placeIdList.Contains(row.PlaceId)).Select(row => row.EmployeeId).Distinct().ToList();

            // Keeps only employees whose logged row for toDate has Status set to true.
            return
                this.GetLogEmployeesByDate(placeLicense_EmpIdList, toDate)
                    .Where(row => row.Status).Select(row => row.EmployeeId).ToList();
        }


        internal List<NewEmpGrp> SearchEmpGrps(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo)
        {
            // Unlike SearchInCurrentUserEmpGrp, this applies no employee scoping to searchInfo.
            return this.dalnoroUnitOfWork.EmpGrpRepository.Search(searchInfo);
        }

        internal List<NewEmployeeGroupsInIntervalResult> GetEmployeeGroupsInInterval(List<long> employeeIdList, int fromDate, int toDate)
        {
            // A null or empty list skips the repository call and yields an empty list.
            if (!employeeIdList.IsCollectionNullOrEmpty())
                return this.dalnoroUnitOfWork.EmpGrpRepository.GetEmployeeGroupsInInterval(employeeIdList, fromDate, toDate);
            else
                return new List<NewEmployeeGroupsInIntervalResult>();
        }

        internal List<NewEmployeeGroupsInIntervalResult> GetIntersectedEmployeeGroupsInInterval(List<long> employeeIdList, bool includeInactive, int fromDate, int toDate)
        {
            // Intersect returns distinct ids in the order of the status list. For example, with
            // active ids {1,3}, includeInactive false and input {3,3,5}, the result is {3}.
            var finalResult = this.GetEmployeeIdsByStatus(includeInactive).Intersect(employeeIdList).ToList();

            return GetEmployeeGroupsInInterval(finalResult, fromDate, toDate);
        }

        internal List<long> GetEmployeeIdsByStatus(bool includeInactive)
        {
            var result = this.ListCurrentUserEmployeeCaches(row => true).Where(row => includeInactive || row.IsActive).Select(row => row.EmployeeId);

            return result.ToList();
        }

        private PagingData<EmpGrpFilter, EmpGrpSortEnumeration> ApplyEmpGrpFilterToPaging(PagingData<EmpGrpFilter, EmpGrpSortEnumeration> searchInfo, bool includeInactive)
        {
            // When searchInfo is null, a new PagingData is built, so callers may pass null.
            if (searchInfo != null)
            {
                searchInfo.Filter = ApplyEmpGrpFilter(searchInfo.Filter, includeInactive);
                return searchInfo;
            }

            PagingData<EmpGrpFilter, EmpGrpSortEnumeration> newSearchInfo = new PagingData<EmpGrpFilter, EmpGrpSortEnumeration>();
            newSearchInfo.Filter = ApplyEmpGrpFilter(null, includeInactive);

            return newSearchInfo;
        }

        private EmpGrpFilter ApplyEmpGrpFilter(EmpGrpFilter filter, bool includeInactive)
        {
            var newFilter = filter ?? new EmpGrpFilter();

            var employeeIdList = GetEmployeeIdsByStatus(includeInactive);

            // An explicit list is narrowed. For example, a filter of {2,9} with allowed ids
            // {1,2,3} becomes {2}. A null or empty list is replaced by all allowed ids, not
            // treated as a request for no employees.
            newFilter.EmployeeIdList = newFilter.EmployeeIdList.IsCollectionNotNullOrEmpty() ?
                newFilter.EmployeeIdList.Intersect(employeeIdList).ToList() : employeeIdList;

            return newFilter;
        }

        #endregion Private Methods
    }
}
