/*
 * Query helpers for employees, their view rows, their summaries and a cached employee list. Each
 * pair of query overloads either takes a ServicePredicateBuilder, which is null-checked and
 * forwarded unchanged, or takes an expression filter, which is first passed through
 * StartupHelper.Sys_GetActivePredicate and then Sys_GetIsCutPredicate before it is forwarded along
 * with any include paths. Both cache lookups end in ToCacheList, which applies the finished filter
 * to the collection from StartupHelper.GetSitesCache. CopySummaryInformation stands apart and
 * copies summary values from one object onto another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Summary Information Related

        /// <summary>
        /// copies the summary information values onto the given entity
        /// </summary>
        internal static void CopySummaryInformation<T>(T toSite, EmployeeSummaryInformation fromSiteSummaryInfo) where T : EmployeeSummaryInformation
        {
            // If either argument is null, the method returns and copies nothing, without throwing.
            if (toSite is null || fromSiteSummaryInfo is null)
                return;
            // Each assignment is a plain property set, so reference-typed values end up shared
            // between the two objects. Members not listed here, including any that only T
            // declares, keep their current values on toSite.
            toSite.PK_Employee = fromSiteSummaryInfo.PK_Employee;
            toSite.Code = fromSiteSummaryInfo.Code;
            toSite.Location = fromSiteSummaryInfo.Location;
            toSite.FK_EmployeeParent = fromSiteSummaryInfo.FK_EmployeeParent;
            toSite.FK_Culture = fromSiteSummaryInfo.FK_Culture;
            toSite.EmployeeParentPath = fromSiteSummaryInfo.EmployeeParentPath;
            toSite.FK_EmployeeType = fromSiteSummaryInfo.FK_EmployeeType;
            toSite.FK_EmploymentType = fromSiteSummaryInfo.FK_EmploymentType;
            toSite.FK_RewardPolicyCalculationType = fromSiteSummaryInfo.FK_RewardPolicyCalculationType;
            toSite.FK_Unit = fromSiteSummaryInfo.FK_Unit;
            toSite.FK_Job = fromSiteSummaryInfo.FK_Job;
            toSite.Title = fromSiteSummaryInfo.Title;
            toSite.Description = fromSiteSummaryInfo.Description;
            toSite.AdditionalInformation = fromSiteSummaryInfo.AdditionalInformation;
            toSite.IsPublic = fromSiteSummaryInfo.IsPublic;
            toSite.PK_EmployeeManager = fromSiteSummaryInfo.PK_EmployeeManager;
            toSite.Manager = fromSiteSummaryInfo.Manager;
            toSite.ManagerUnit = fromSiteSummaryInfo.ManagerUnit;
            toSite.Parent = fromSiteSummaryInfo.Parent;
            toSite.EmployeeType = fromSiteSummaryInfo.EmployeeType;
            toSite.Culture = fromSiteSummaryInfo.Culture;
            toSite.EmploymentType = fromSiteSummaryInfo.EmploymentType;
            toSite.RewardPolicyCalculationType = fromSiteSummaryInfo.RewardPolicyCalculationType;
            toSite.JobName = fromSiteSummaryInfo.JobName;
            toSite.HasChild = fromSiteSummaryInfo.HasChild;
            toSite.EmployeeParentPathDescription = fromSiteSummaryInfo.EmployeeParentPathDescription;
            toSite.NewJob_Start = fromSiteSummaryInfo.NewJob_Start;
            toSite.NewJob_Finish = fromSiteSummaryInfo.NewJob_Finish;
            toSite.ImageName = fromSiteSummaryInfo.ImageName;
            toSite.UnitName = fromSiteSummaryInfo.UnitName;
            toSite.Sys_Active = fromSiteSummaryInfo.Sys_Active;
            toSite.Sys_CreateEmployee_FullName = fromSiteSummaryInfo.Sys_CreateEmployee_FullName;
            toSite.Sys_CreateDate = fromSiteSummaryInfo.Sys_CreateDate;
            toSite.Sys_EditDate = fromSiteSummaryInfo.Sys_EditDate;
            toSite.Sys_EditEmployee_FullName = fromSiteSummaryInfo.Sys_EditEmployee_FullName;
        }

        #endregion

        /// <summary>
        /// A null or empty id list returns a new empty list and runs no query. Otherwise ToList
        /// runs the query at once. Where returns each source row at most once, so an id list of [3,
        /// 3, 7] yields the rows for 3 and 7 without doubling row 3.
        /// </summary>
        internal List<Employee> GetEmployeesByIds(List<int> employeeId)
        {
            if (employeeId.IsCollectionNullOrEmpty() == false)
                return RolloutEntities.Employee.Where(row => employeeId.Contains(row.PK_Employee)).ToList();
            else
                return new List<Employee>();
        }

        /// <summary>
        /// The filter gets only the two StartupHelper wrappers before the cache lookup. Unlike
        /// FindActiveCachedEmployees, it adds no current-user condition and does not check the
        /// caller.
        /// </summary>
        internal List<EmployeeCache> FindCachedEmployees(Expression<Func<EmployeeCache, bool>> filter)
        {
            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);
            return ToCacheList(filter);
        }

        internal List<EmployeeCache> FindActiveCachedEmployees(Expression<Func<EmployeeCache, bool>> filter)
        {
            // The current caller's key must parse as a Guid. Otherwise the method throws the
            // exception built by OperationFailed_LogAndThrow_Exp with CallerIdNotFound, and no
            // cache lookup happens.
            var currentUserId = _CurrentUCN_From_GetKey();

            if (Guid.TryParse(currentUserId, out Guid currentUserDetailsString) == false)
                throw OperationFailed_LogAndThrow_Exp(OperationResultStatus.CallerIdNotFound);


            Expression<Func<EmployeeCache, bool>> sysActiveStatus, isCutStatus, seed;

            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);

            // The always-true seed gives the And chain a neutral start, so combining it with
            // filter adds no condition of its own.
            seed = q => true;

            // The caller's wrapped filter is joined with CurrentUserPredicate, so only entries
            // matching both survive.
            var final_filterCacheInLoadCache = LinqKit.PredicateBuilder.And(LinqKit.PredicateBuilder.And(seed, filter), CurrentUserPredicate());

            // Sys_Active is required here explicitly, in addition to whatever the StartupHelper
            // wrapper applied to filter.
            sysActiveStatus = row => row.Sys_Active;
            final_filterCacheInLoadCache = LinqKit.PredicateBuilder.And(final_filterCacheInLoadCache, sysActiveStatus);

            // The same holds for IsCut: rows with IsCut set are excluded directly in this chain.
            isCutStatus = row => !row.IsCut;
            final_filterCacheInLoadCache = LinqKit.PredicateBuilder.And(final_filterCacheInLoadCache, isCutStatus);

            return ToCacheList(final_filterCacheInLoadCache);
        }





        /// <summary>
        /// This builder overload checks only that masterPredicate is not null. It adds neither
        /// StartupHelper wrapper and hands the builder to GetViewEmployees as it is.
        /// </summary>
        internal IQueryable<ViewEmployee> QueryViewEmployees2(ServicePredicateBuilder<ViewEmployee> masterPredicate)
        {
            ThrowException_IfMasterPredicateIsNull(masterPredicate);
            return GetViewEmployees(masterPredicate);
        }


        /// <summary>
        /// The expression overload wraps filter in the active and is-cut predicates, in that order.
        /// The include paths pass through unchanged, and null is their default.
        /// </summary>
        internal IQueryable<ViewEmployee> QueryViewEmployees2(Expression<Func<ViewEmployee, bool>> filter, List<string> includePaths_SelectMany = null)
        {


            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);


            return GetViewEmployees(filter, includePaths_SelectMany);

        }


        /// <summary>
        /// This pair matches QueryViewEmployees2 but forwards to QueryViewEmployees instead of
        /// GetViewEmployees.
        /// </summary>
        internal IQueryable<ViewEmployee> QueryViewEmployeeRecords(ServicePredicateBuilder<ViewEmployee> masterPredicate)
        {
            ThrowException_IfMasterPredicateIsNull(masterPredicate);
            return QueryViewEmployees(masterPredicate);
        }


        internal IQueryable<ViewEmployee> QueryViewEmployeeRecords(Expression<Func<ViewEmployee, bool>> filter, List<string> includePaths_SelectMany = null)
        {

            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);

            return QueryViewEmployees(filter, includePaths_SelectMany);

        }


        /// <summary>
        /// The builder overload is only null-checked before GetEmployees receives it.
        /// </summary>
        internal IQueryable<Employee> QueryEmployees(ServicePredicateBuilder<Employee> masterPredicate)
        {
            ThrowException_IfMasterPredicateIsNull(masterPredicate);
            return GetEmployees(masterPredicate);
        }


        /// <summary>
        /// The wrapped filter and the include paths go to GetEmployees.
        /// </summary>
        internal IQueryable<Employee> QueryEmployees(Expression<Func<Employee, bool>> filter, List<string> includePaths_SelectMany = null)
        {

            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);
            return GetEmployees(filter, includePaths_SelectMany);

        }


        /// <summary>
        /// This pair has the same shape but ends in QueryEmployees2, not GetEmployees.
        /// </summary>
        internal IQueryable<Employee> QueryEmployeeRecords(ServicePredicateBuilder<Employee> masterPredicate)
        {
            ThrowException_IfMasterPredicateIsNull(masterPredicate);
            return QueryEmployees2(masterPredicate);
        }


        internal IQueryable<Employee> QueryEmployeeRecords(Expression<Func<Employee, bool>> filter, List<string> includePaths_SelectMany = null)
        {
            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);
            return QueryEmployees2(filter, includePaths_SelectMany);

        }


        /// <summary>
        /// The summary builder overload is null-checked, then handed to GetEmployeeSummaries.
        /// </summary>
        internal IQueryable<EmployeeSummaryInformation> QuerySummaries(ServicePredicateBuilder<EmployeeSummaryInformation> masterPredicate)
        {
            ThrowException_IfMasterPredicateIsNull(masterPredicate);
            return GetEmployeeSummaries(masterPredicate);
        }


        /// <summary>
        /// Summary filters take no include paths. Only the two StartupHelper wrappers are applied
        /// before GetEmployeeSummaries.
        /// </summary>
        internal IQueryable<EmployeeSummaryInformation> QuerySummaries(Expression<Func<EmployeeSummaryInformation, bool>> filter)
        {
            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);
            return GetEmployeeSummaries(filter);
        }




        /// <summary>
        /// This builder overload forwards to QueryEmployeeSummaries rather than
        /// GetEmployeeSummaries.
        /// </summary>
        internal IQueryable<EmployeeSummaryInformation> QuerySummaryRecords(ServicePredicateBuilder<EmployeeSummaryInformation> masterPredicate)
        {

            ThrowException_IfMasterPredicateIsNull(masterPredicate);
            return QueryEmployeeSummaries(masterPredicate);
        }


        /// <summary>
        /// The wrapped summary filter goes to QueryEmployeeSummaries.
        /// </summary>
        internal IQueryable<EmployeeSummaryInformation> QuerySummaryRecords(Expression<Func<EmployeeSummaryInformation, bool>> filter)
        {
            filter = StartupHelper.Sys_GetActivePredicate(filter);
            filter = StartupHelper.Sys_GetIsCutPredicate(filter);
            return QueryEmployeeSummaries(filter);
        }


        /// <summary>
        /// AsQueryable lets the expression-typed filter be applied to the collection GetSitesCache
        /// returns. ToList runs it immediately, so the returned list's membership is fixed at call
        /// time even if the cache changes later.
        /// </summary>
        internal List<EmployeeCache> ToCacheList(Expression<Func<EmployeeCache, bool>> filter)
        {

            var masterEntity = StartupHelper.GetSitesCache();
            return masterEntity.AsQueryable().Where(filter).ToList();
        }


        }
}
