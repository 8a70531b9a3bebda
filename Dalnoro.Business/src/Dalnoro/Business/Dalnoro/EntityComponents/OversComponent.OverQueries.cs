/*
 * Builds queries and totals over Over records. The GetOvers and QueryScopedOvers overloads first
 * require a predicate and a current user serial. They then AND the caller's condition with
 * AccessibleOverAmongIsarExInfo. GetOvers continues through QueryOversForEmployees, which also
 * limits Emp_No to cached employees, while QueryScopedOvers goes straight to QueryOvers and
 * ApplyReadPolicy. The aggregation helpers either project date-grouped sums into the shared
 * grouped result type or count rows per requested employee.
 */
#region using(s)

using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.Business.Shared.Cache;
using MD.PersianDateTime;
#endregion
namespace Dalnoro.Business.Dalnoro.EntityComponents
{/// <summary>
/// مربوط به اضافه کار
/// </summary>
    public partial class OversComponent : BaseComponent
    {
        //بازگرداندن مجموع اضافه کار فردی پرسنل
        internal List<SumOfOversWithFiledGroupingResult> GetOverSumsGrouped(List<int> empNos, PersianDateTime fromDate, PersianDateTime toDate, GeoupingFieldForOverSumEnumeration GroupingBy)
        {
            // Date grouping takes its own path; its date key is turned into text by ToString so
            // both branches return the same result type. Every other grouping value goes to
            // GetSumOfOversByField.
            if (GroupingBy == GeoupingFieldForOverSumEnumeration.Date)
            {
                return GetSumOfOversByDate(empNos, fromDate, toDate).Select(x => new SumOfOversWithFiledGroupingResult() { EmpNo = x.EmpNo, GroupingField = x.Date.ToString(), EstelajSum = x.EstelajSum, TaviziMothalatesSum = x.TaviziMothalatesSum, MosavabSum = x.MosavabSum, Count =x.Count }).ToList();
            }
            else
            {
                return GetSumOfOversByField(empNos, fromDate, toDate, GroupingBy);
            }
        }
        //بازگرداندن تعداد رکورد مربوط به اضافه کار بر حسب پرسنل
        internal List<KeyValuePair<int, int>> CountOversPerEmployee(List<int> empNos, PersianDateTime fromDate, PersianDateTime toDate)
        {
            List<KeyValuePair<int, int>> result = new List<KeyValuePair<int, int>>();
            // A null or empty employee list returns an empty list without running any query.
            if (CollectionHelper.IsCollectionNullOrEmpty(empNos)) { return result; }
            IQueryable<Over> q = GetDesiredByDate(empNos, fromDate, toDate);
            // Only the Emp_No of each matching row is loaded, and the counting is done in memory.
            List<int> empNosFromDB = q.Select(row => row.Emp_No).ToList();
            // The result follows the order of empNos and includes employees with no rows. For
            // example, empNos [5, 7] with loaded numbers [5, 5] gives (5, 2) and (7, 0). A number
            // repeated in empNos gives a repeated pair.
            foreach (int empNo in empNos)
            {
                int count = empNosFromDB.Count(x => x == empNo);
                result.Add(new KeyValuePair<int, int>(empNo, count));
            }
            return result;
        }
        internal IQueryable<Over> QueryOversForEmployees(ServicePredicateBuilder<Over> predicateBuilderAllowedEmp)
        {
            EmployeeComponent employeeComponent = new EmployeeComponent(this.SharedParameter);//نمونه مدیریت خدمات مربوط به پرسنل
            Expression<Func<EmployeeCache, bool>> predicate = q => true;
            // The predicate accepts every cached employee, so the In list holds the Row value of
            // all of them.
            List<int> allowedEmpNos = employeeComponent.FindCachedEmployees(predicate).Select(x => x.Row).ToList();
            ServicePredicateBuilder<Over> ss = predicateBuilderAllowedEmp.And<int>(row => row.Emp_No, OperatorEnum.In, allowedEmpNos);
            return ApplyReadPolicy(this.SharedParameter, predicateBuilderAllowedEmp);
        }
        internal IQueryable<Over> GetOvers(Expression<Func<Over, bool>> cond, List<string> include = null)
        {
            if (cond == null) { throw ExceptionHandler.GetException(OperationResultStatus.PredicateShouldHaveValue); }
            Nullable<Guid> guid = this.SharedParameter.UserSerial;
            if (!guid.HasValue) { throw ExceptionHandler.GetException(OperationResultStatus.UserShouldHaveValue); }
            // Starting from q => true lets the caller's condition and the access rule be joined
            // with PredicateBuilder. Expand then inlines the combined expression before it is
            // passed on.
            Expression<Func<Over, bool>> predicateCore = PredicateBuilder.And<Over>(PredicateBuilder.And<Over>(q => true, cond), AccessibleOverAmongIsarExInfo());
            return QueryOversForEmployees(predicateCore.Expand(), include);
        }
        internal IQueryable<Over> GetOvers(ServicePredicateBuilder<Over> predicateBuilder)
        {
            if (predicateBuilder == null) { throw ExceptionHandler.GetException(OperationResultStatus.PredicateShouldHaveValue); }
            Nullable<Guid> guid = this.SharedParameter.UserSerial;
            if (!guid.HasValue) { throw ExceptionHandler.GetException(OperationResultStatus.UserShouldHaveValue); }
            // The access rule is added as an In condition: Emp_No must be among the Emp_No values
            // that RowField takes from the rows AccessibleOverAmongIsarExInfo accepts.
            predicateBuilder.And<int>(row => row.Emp_No, OperatorEnum.In, QueryableExtensions.RowField(AccessibleOverAmongIsarExInfo(), row => row.Emp_No));
            return QueryOversForEmployees(predicateBuilder);
        }
        //بازگرداندن رکورد \ رکوردهای اضافه کار مورد نظر
        internal IQueryable<Over> QueryOvers(Expression<Func<Over, bool>> cond, List<string> include = null)
        {
            // Unlike the GetOvers and QueryScopedOvers overloads, this overload checks neither the
            // predicate nor the user, so the condition reaches ApplyReadPolicy as given.
            return ApplyReadPolicy(this.SharedParameter, cond.Expand(), include);
        }
        internal IQueryable<Over> QueryOvers(ServicePredicateBuilder<Over> predicateBuilder)
        {
            return ApplyReadPolicy(this.SharedParameter, predicateBuilder);
        }
        internal IQueryable<Over> QueryScopedOvers(Expression<Func<Over, bool>> cond, List<string> include = null)
        {
            if (cond == null) { throw ExceptionHandler.GetException(OperationResultStatus.PredicateShouldHaveValue); }
            if (!this.SharedParameter.UserSerial.HasValue) { throw ExceptionHandler.GetException(OperationResultStatus.UserShouldHaveValue); }
            // Joins the conditions the same way as GetOvers. The result goes to QueryOvers, so no
            // cached-employee restriction is added.
            Expression<Func<Over, bool>> scopedPredicate = PredicateBuilder.And<Over>(PredicateBuilder.And<Over>(q => true, cond.Expand()), AccessibleOverAmongIsarExInfo().Expand());
            return QueryOvers(scopedPredicate.Expand(), include);
        }
        internal IQueryable<Over> QueryScopedOvers(ServicePredicateBuilder<Over> predicateBuilder)
        {
            if (predicateBuilder == null) { throw ExceptionHandler.GetException(OperationResultStatus.PredicateShouldHaveValue); }
            if (!this.SharedParameter.UserSerial.HasValue) { throw ExceptionHandler.GetException(OperationResultStatus.UserShouldHaveValue); }
            // Uses the same Emp_No In condition as GetOvers, but skips QueryOversForEmployees and
            // goes directly to QueryOvers.
            predicateBuilder.And<int>(row => row.Emp_No, OperatorEnum.In, QueryableExtensions.RowField(AccessibleOverAmongIsarExInfo(), row => row.Emp_No));
            return QueryOvers(predicateBuilder);
        }
        internal List<Over> GetOversList(List<int> empNos, PersianDateTime fromDate, PersianDateTime toDate)
        {
            // Passes the shared parameters, the employee list and the date range through, and
            // returns the resulting list.
            return GetOversByEmployeesAndDate(this.SharedParameter, empNos, fromDate, toDate);
        }
        private OverSaveResult BuildSaveResult(Over item, OperationResultStatus status)
        {
            OverSaveResult result = new OverSaveResult();

            // Only Row, Cr_No and the given status are copied into the result.
            result.Row = item.Row;
            result.CrNo = item.Cr_No;
            result.Status = status;
            return result;
        }
        private string FormatOver(Over item, bool log)
        {
            // The log flag is handed to ApplyReadPolicyWithWriteLogBeforeSaveChanges, and its
            // string result is returned unchanged.
            return ApplyReadPolicyWithWriteLogBeforeSaveChanges(this.SharedParameter, item, log);
        }
    }
}
