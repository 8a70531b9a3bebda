/*
 * Queries the workflow employee summary data and returns employee numbers, counts or full rows.
 * Each search sends its predicate or expression through BuildPredicateQuery or
 * BuildExpressionQuery, which creates a new WorkflowEmployeeSummaryInformationBusinessObject over
 * the shared Database. The search methods assign new Criteria to the predicate they receive, so a
 * predicate reused across calls keeps the conditions added earlier. Employee cache lookups go to a
 * short-lived EmployeeComponent that is disposed after each call, and ConvertSummaryList copies
 * base summary values into derived instances by reflection.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dalnoro.Business.Shared.Cache;
using LinqKit;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    public partial class WorkflowEmployeeComponent : BaseComponent
    {
        public WorkflowEmployeeComponent(DalnoroEntities database, SharedParameters sharedParameter)
            : base(database, sharedParameter)
        {

        }

        #region Search



        /// <summary>
        /// The predicate goes through AddActiveCondition and AddNotCutCondition before the query
        /// runs. Select comes before ToList, so the Emp_No projection is part of the query rather
        /// than applied to loaded rows.
        /// </summary>
        public List<Int32> PublicSearchForWorkflowEmployeeNumberForActive(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate != null)
            {
                predicate.ValidateParameter();
            }

            var query = ApplyPredicateFilter(predicate);

            return query.Select(row => row.Emp_No).ToList();
        }

        /// <summary>
        /// The predicate must not be null because ValidateParameter is called on it directly. Count
        /// runs on the IQueryable, so no rows are loaded.
        /// </summary>
        public int PublicSearchForWorkflowEmployeeCountForActive(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            predicate.ValidateParameter();

            var query = ApplyPredicateFilter(predicate);
            return query.Count();
        }

        /// <summary>
        /// There is no validation call here; BuildPredicateQuery validates the predicate after the
        /// extra conditions are added.
        /// </summary>
        public List<WorkflowEmployeeSummaryInformation> PublicSearchForWorkflowEmployeeSummaryInformationForActive(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            var query = ApplyPredicateFilter(predicate);
            return query.ToList();
        }



        /// <summary>
        /// A null flag adds no filter on that column. For example, sysActive=false and isCut=null
        /// add only Sys_Active == false. A null predicate returns null here, while the
        /// token-restricted search below returns an empty list.
        /// </summary>
        public List<Int32> PublicSearchForWorkflowEmployeeNumberNotActiveApplied(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            if (predicate != null)
            {
                predicate.ValidateParameter();
                // Each condition is joined to the caller's existing Criteria with And, so it can
                // only narrow the result.
                if (sysActive.HasValue)
                    predicate.Criteria = predicate.Criteria.And(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
                if (isCut.HasValue)
                    predicate.Criteria = predicate.Criteria.And(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
                var query2 = BuildPredicateQuery(predicate);
                return query2.Select(row => row.Emp_No).ToList();
            }
            return null;
        }

        /// <summary>
        /// Uses the same optional Sys_Active and IsCut filters as the number search, but this
        /// method needs a non-null predicate.
        /// </summary>
        public int PublicSearchForWorkflowEmployeeCountNotActiveApplied(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            predicate.ValidateParameter();
            if (sysActive.HasValue)
                predicate.Criteria = predicate.Criteria.And(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
            if (isCut.HasValue)
                predicate.Criteria = predicate.Criteria.And(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
            var query = BuildPredicateQuery(predicate);
            return query.Count();
        }

        /// <summary>
        /// Limits the result to the employee taken from the current token, so the list holds at
        /// most that employee's number. A null predicate gives an empty list.
        /// </summary>
        public List<Int32> PublicSearchForWorkflowEmployeeNumberDalnoroSecurity(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            if (predicate != null)
            {
                predicate.ValidateParameter();
                if (sysActive.HasValue)
                    predicate.Criteria = predicate.Criteria.And(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
                if (isCut.HasValue)
                    predicate.Criteria = predicate.Criteria.And(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
                // The component is only used to read the current employee number. The number is
                // evaluated as an argument to And while the component is still alive, so disposing
                // it afterwards does not affect the criteria.
                using (var account = new EmployeeComponent(Database, _sharedParameters))
                {
                    // This is added after the caller's criteria and the optional flags. Because it
                    // is joined with And, no caller condition can widen the result past the
                    // token's employee.
                    predicate.Criteria = predicate.Criteria.And(row => row.Emp_No, OperatorEnum.Equal, account.GetCurrentEmployeeNoFromToken());
                }
                var query2 = BuildPredicateQuery(predicate);
                return query2.Select(row => row.Emp_No).ToList();
            }
            return new List<Int32>();
        }

        /// <summary>
        /// Has the same filtering as PublicSearchForWorkflowEmployeeNumberNotActiveApplied but
        /// returns whole rows and needs a non-null predicate.
        /// </summary>
        public List<WorkflowEmployeeSummaryInformation> PublicSearchForWorkflowEmployeeSummaryInformation(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            predicate.ValidateParameter();
            if (sysActive.HasValue)
                predicate.Criteria = predicate.Criteria.And(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
            if (isCut.HasValue)
                predicate.Criteria = predicate.Criteria.And(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
            var query = BuildPredicateQuery(predicate);
            return query.ToList();
        }


        /// <summary>
        /// Turns the numbers from GetPersonnelWithManagerAndClerical into an In condition on
        /// Emp_No, then passes it to the overload that takes a predicate.
        /// </summary>
        public List<WorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical()
        {
            var managerAndClerical = GetPersonnelWithManagerAndClerical();
            var predicate = new ServicePredicateBuilder<WorkflowEmployeeSummaryInformation>
            {
                Criteria = new Criteria<WorkflowEmployeeSummaryInformation>().And(row => row.Emp_No, OperatorEnum.In, managerAndClerical)
            };
            return GetEmployeeInfoWithManagerAndClerical(predicate);
        }

        public List<Int32> GetPersonnelWithManagerAndClerical()
        {
            using (var account = new AccountComponent(Database, _sharedParameters))
            {
                var user = account.GetUserCache();
                var employeeNo = user.EmployeeNo;
                // When the cached user has no employee number, 0 is written into that user object
                // itself. Reading the value again afterwards makes .Value safe. For example, a
                // null number ends as GetPersonnelWithManagerAndClerical(0).
                if (employeeNo == null)
                {
                    user.EmployeeNo = 0;
                }
                employeeNo = user.EmployeeNo;
                var employees = new WorkflowEmployeeSummaryInformationBusinessObject(Database).GetPersonnelWithManagerAndClerical(employeeNo.Value);
                return employees;
            }
        }

        #endregion

        /// <summary>
        /// The return values of both Add calls are ignored, so their effect reaches the query only
        /// through the predicate object passed in. They run before BuildPredicateQuery, which means
        /// validation sees the final criteria.
        /// </summary>
        internal IQueryable<WorkflowEmployeeSummaryInformation> ApplyPredicateFilter(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            AddActiveCondition(predicate);
            AddNotCutCondition(predicate);
            return BuildPredicateQuery(predicate);
        }

        /// <summary>
        /// Unlike the predicate form, each Add call returns a new expression that must be
        /// reassigned, or its condition would be lost.
        /// </summary>
        internal IQueryable<WorkflowEmployeeSummaryInformation> ApplyExpressionFilter(Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            expression = AddActiveCondition(expression);
            expression = AddNotCutCondition(expression);
            return BuildExpressionQuery(expression);
        }

        internal IQueryable<WorkflowEmployeeSummaryInformation> BuildPredicateQuery(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            predicate.ValidateParameter();
            return new WorkflowEmployeeSummaryInformationBusinessObject(Database).Search(predicate);
        }

        internal IQueryable<WorkflowEmployeeSummaryInformation> BuildExpressionQuery(Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            // LinqKit's Expand inlines sub-expressions that are invoked inside the expression, so
            // the query provider receives a tree it can translate.
            return new WorkflowEmployeeSummaryInformationBusinessObject(Database).Search(expression.Expand());
        }

        /// <summary>
        /// Each lookup creates its own EmployeeComponent and disposes it when the call ends. The
        /// result is already a List at that point, so nothing depends on the component afterwards.
        /// </summary>
        internal List<EmployeeCache> GetEmployeeCachesByNumbers(List<int> employeeNumbers)
        {
            using (var employee = new EmployeeComponent(Database, _sharedParameters))
            {
                return employee.GetEmployeeCachesByNumbers(employeeNumbers);
            }
        }

        internal List<EmployeeCache> FindEmployeeCaches(Expression<Func<EmployeeCache, bool>> expression)
        {
            using (var employee = new EmployeeComponent(Database, _sharedParameters))
            {
                return employee.FindCachedEmployees(expression);
            }
        }

        internal List<EmployeeCache> FindActiveEmployeeCaches(Expression<Func<EmployeeCache, bool>> expression)
        {
            using (var employee = new EmployeeComponent(Database, _sharedParameters))
            {
                return employee.FindActiveCachedEmployees(expression);
            }
        }

        /// <summary>
        /// Despite the name, this passes the expression straight to ToCacheList; the role
        /// filtering, if any, is whatever the caller's expression contains.
        /// </summary>
        internal List<EmployeeCache> FindEmployeeCachesByRole(Expression<Func<EmployeeCache, bool>> expression)
        {
            using (var employee = new EmployeeComponent(Database, _sharedParameters))
            {
                return employee.ToCacheList(expression);
            }
        }

        internal List<EmployeeCache> FindEmployeeCachesByStatus(Expression<Func<EmployeeCache, bool>> expression)
        {
            using (var employee = new EmployeeComponent(Database, _sharedParameters))
            {
                return employee.GetEmployeeCaches(expression);
            }
        }

        /// <summary>
        /// A null input gives an empty list, not null. T needs a public parameterless constructor,
        /// or Activator.CreateInstance throws.
        /// </summary>
        internal static List<T> ConvertSummaryList<T>(List<WorkflowEmployeeSummaryInformation> items) where T : WorkflowEmployeeSummaryInformation
        {
            var result = new List<T>();
            if (items == null)
            {
                return result;
            }
            var type = typeof(T);
            foreach (var item in items)
            {
                var target = (T)Activator.CreateInstance(type);
                CopySummaryProperties(target, item);
                result.Add(target);
            }
            return result;
        }

        /// <summary>
        /// Only public instance properties found on WorkflowEmployeeSummaryInformation are copied,
        /// so extra properties of T keep their defaults. Indexers and read-only or write-only
        /// properties are skipped. Values are assigned directly, so reference-type values end up
        /// shared with the source. A null target or source leaves everything unchanged.
        /// </summary>
        internal static void CopySummaryProperties<T>(T target, WorkflowEmployeeSummaryInformation source) where T : WorkflowEmployeeSummaryInformation
        {
            if (target != null)
            {
                if (source != null)
                {
                    foreach (var property in typeof(WorkflowEmployeeSummaryInformation).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                        {
                            property.SetValue(target, property.GetValue(source));
                        }
                    }
                }
            }
        }

    }
}
