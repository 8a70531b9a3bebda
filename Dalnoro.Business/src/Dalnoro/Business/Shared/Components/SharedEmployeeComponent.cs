/*
 * Looks up employees in three ways: database searches through ComponentSearchEmployee, queries
 * over the in-memory non-mutated employee cache, and existence checks against SelfEmployees read
 * over the self connection. Each database method opens its own connection in a using block and
 * passes it through ExecutionDBConnection to a new ComponentSearchEmployee, so no connection
 * outlives a call. The by-id lookups build a PagingData whose filter holds only a badge number
 * list and then reuse the same search path. All cache methods go through FindCachedEmployees,
 * which applies a predicate to the cached collection and copies the matches into a new list.
 */
namespace Dalnoro.Business.Shared.Components
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Transactions;
    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Business.Shared.Dto;
    using global::Dalnoro.Common;
    using MD.PersianDateTime;
    using global::Dalnoro.Framework.BusinessBase.Shared;
    using global::Dalnoro.Framework.BusinessBase.Self.PwBusinessObject;
    using global::Dalnoro.Framework.BusinessBase.Self;
    using global::Dalnoro.Data;
    using global::Dalnoro.SharedConcepts.Dto;



    using global::Dalnoro.Business.Shared.Components;




    public class SharedEmployeeComponent : SharedBaseComponent
    {
        public SharedEmployeeComponent(global::ServiceShared.SharedParameters currentCallSharedParameter) : base(currentCallSharedParameter) { }
         public SharedEmployeeComponent() : base() { }

        /// <summary>
        /// The caller's paging data goes to the rule unchanged. The connection is disposed as soon
        /// as Execute returns, so the result is whatever Execute built while it was open.
        /// </summary>
        public List<global::Dalnoro.SharedConcepts.Dto.SharedEmployee> SearchEmployee(global::Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration> searchInfo)
        {

            using (var conn = DalnoroConnectionProvider.CreateUserNameConnection())
            {
                return new Business.Shared.BusinessRules.BR0000.ComponentSearchEmployee().Execute(ExecutionDBConnection(conn), searchInfo);
            }
        }

        /// <summary>
        /// A null or empty list returns an empty list without opening a connection. Otherwise the
        /// given numbers become the badge number filter.
        /// </summary>
        internal List<global::Dalnoro.SharedConcepts.Dto.SharedEmployee> GetEmployeesByIds(List<int> scannerNumbers)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(scannerNumbers))
            {
                return new List<SharedEmployee>();
            }

            ServiceShared.FilterDefinition.EmployeeFilter filter = new ServiceShared.FilterDefinition.EmployeeFilter();
            // filterStep1 and pagingStep1 are only other names for filter and info, so setting
            // Filter on pagingStep1 sets it on info. Paging and sort fields keep their defaults.
            ServiceShared.FilterDefinition.EmployeeFilter filterStep1 = filter;
            filterStep1.EmployeeBadgeNumberList = scannerNumbers;
            var info = new Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration>();
            Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration> pagingStep1 = info;
            pagingStep1.Filter = filterStep1;

            using (var conn = DalnoroConnectionProvider.CreateUserNameConnection())
            {
                Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration> pagingStep2 = info;
                return new Business.Shared.BusinessRules.BR0000.ComponentSearchEmployee().Execute(ExecutionDBConnection(conn), pagingStep2);
            }
        }

        /// <summary>
        /// The single number is wrapped in a one-element badge list and sent through the same
        /// search. FirstOrDefault yields null when nothing matches; if several rows match, the
        /// first in the rule's order is returned.
        /// </summary>
        internal global::Dalnoro.SharedConcepts.Dto.SharedEmployee GetEmployeeById(int scannerNumber)
        {
            var info = new Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration>();
            Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration> infoStep1 = info;
            ServiceShared.FilterDefinition.EmployeeFilter filter = new ServiceShared.FilterDefinition.EmployeeFilter();
            ServiceShared.FilterDefinition.EmployeeFilter filterStep1 = filter;
            List<int> badgeNumbers = new List<int>();
            badgeNumbers.Add(scannerNumber);
            filterStep1.EmployeeBadgeNumberList = badgeNumbers;
            Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration> pagingStep1 = infoStep1;
            pagingStep1.Filter = filterStep1;

            using (var conn = DalnoroConnectionProvider.CreateUserNameConnection())
            {
                Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<ServiceShared.FilterDefinition.EmployeeFilter, ServiceShared.FilterDefinition.EmployeeSortEnumeration> pagingStep2 = infoStep1;
                return new Business.Shared.BusinessRules.BR0000.ComponentSearchEmployee().Execute(ExecutionDBConnection(conn), pagingStep2).FirstOrDefault();
            }
        }

        internal List<EmployeeCache> FindCachedEmployees(System.Linq.Expressions.Expression<Func<EmployeeCache, bool>> predicate)
        {
            // Every call runs the predicate over the whole cached collection. ToList puts the
            // matches in a fresh list, so callers can add or remove items without changing the
            // cache's collection.
            return DalnoroCache.CacheAdapter.EmployeeNonMutatedCacheCollection.AsQueryable().Where(predicate).ToList();
        }

        /// <summary>
        /// A null or empty personIds returns every cached employee with its branch. Otherwise each
        /// id is matched against Emp_No with one cache scan per id. Ids with no cache entry are
        /// skipped, and repeated ids give repeated entries: for [5, 9, 5] with 9 not cached, the
        /// result holds two entries for 5.
        /// </summary>
        internal List<Dto.EmployeeBranchInfo> GetEmployeeBranches(List<int> personIds, PersianDateTime asDate)
        {
            var result = new List<EmployeeBranchInfo>();

            var employeeCacheCollection = default(List<EmployeeCache>);
            if (CollectionHelper.IsCollectionNullOrEmpty(personIds))
            {
                employeeCacheCollection = FindCachedEmployees(row => true);
                result.AddRange((from row in employeeCacheCollection select new EmployeeBranchInfo() { EmployeeId = row.Emp_No, BranchId = row.Branch_Id }));
            }
            else
            {
                foreach (var personId in personIds)
                {
                    var employeeId = personId;
                    // The lambda captures employeeId, the current id of the loop.
                    employeeCacheCollection = FindCachedEmployees(row => row.Emp_No == employeeId);
                    // If the cache holds several rows with this Emp_No, only the first one's
                    // Branch_Id is used.
                    var employeeCache = employeeCacheCollection.FirstOrDefault();
                    if (employeeCache != null)
                    {
                        result.Add(new EmployeeBranchInfo()
                        {
                            EmployeeId = employeeId,
                            BranchId = employeeCache.Branch_Id
                        });
                    }
                }
            }

            return result;
        }

        internal bool CacheContainsEmployeeNo(int badgeNumber)
        {
            // Builds the full match list and then only tests whether it has any item, so true
            // means at least one cached row has this Emp_No.
            var result = FindCachedEmployees(row => row.Emp_No == badgeNumber);
            return result.Any();
        }

        internal bool CacheContainsPersonnelNo(long personalNumber)
        {
            // Same test as CacheContainsEmployeeNo, but against Pers_No, which is compared as a
            // long.
            var result = FindCachedEmployees(row => row.Pers_No == personalNumber);
            return result.Any();
        }

        #region Self Service

        internal bool SelfEmployeeNoExists(int badgeNumber)
        {
            // Unlike the cache checks, this reads SelfEmployees over a new self connection on
            // every call.
            using (var conn = DalnoroConnectionProvider.CreateSelfUserNameConnection())
            {
                var selfEmployeeBusinessObject = new ZaltaVelSelfEmployeeBusinessObject(conn);
                // FirstOrDefault() != null is true when at least one row has this Emp_No.
                return (from row in selfEmployeeBusinessObject.SelfEmployees where row.Emp_No == badgeNumber select row).FirstOrDefault() != null;
            }
        }

        internal bool SelfPersonnelNoExists(long personalNumber)
        {
            using (var conn = DalnoroConnectionProvider.CreateSelfUserNameConnection())
            {
                var selfEmployeeBusinessObject = new ZaltaVelSelfEmployeeBusinessObject(conn);
                // Same existence test as SelfEmployeeNoExists, matched on Pers_No instead of
                // Emp_No.
                return (from row in selfEmployeeBusinessObject.SelfEmployees where row.Pers_No == personalNumber select row).FirstOrDefault() != null;
            }
        }
        #endregion



    }
}
