/*
 * Builds LINQ expression predicates for employee queries. Five ApplyHourlyWork overloads apply the
 * same logic to different row types. Each joins the caller's predicate with a constant taken from
 * the hourly-work setting and a check that Emp_Type equals "M", and returns null when no predicate
 * is given. The two date helpers instead add bounds on Emp_Date and End_Date by calling And on
 * what a ServicePredicateBuilder's Resolve returns; they return nothing. Apart from the
 * BaseSetting singleton, the members share no state.
 */
using System;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Security.Principal;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using EmployeeQuery = Dalnoro.Data.EmployeeSummaryInformation;
using EmployeeReadModelQuery = Dalnoro.Data.SelfEmployee;
using UserRoleWorkflowReadModelQuery = Dalnoro.Data.WorkflowEmployeeSummaryInformation;
using Dalnoro.ExternalResouces;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        /// <summary>
        /// Combines the caller's predicate with the hourly-work setting and an Emp_Type filter.
        /// With the setting true and expression x =&gt; x.Id &gt; 5, the result behaves as true
        /// &amp;&amp; x.Id &gt; 5 &amp;&amp; Emp_Type == "M". With the setting anything but true,
        /// the first term is false and the predicate matches no rows. The overloads below repeat
        /// this logic, so a change here needs the same change in each of them.
        /// </summary>
        public static Expression<Func<EmployeeQuery, bool>> ApplyHourlyWork(
            Expression<Func<EmployeeQuery, bool>> expression)
        {
            Expression<Func<EmployeeQuery, bool>> searchFilterExpression = null;
            var parameter = Expression.Parameter(typeof(EmployeeQuery), "q");
            // The setting is read once, when the predicate is built, and frozen into the tree as a
            // constant; changing the setting later does not affect predicates already built.
            var searchFilter = Expression.Constant(BaseSetting.Instance.HourlyWorkActive==true, typeof(bool));
            var param123 = new[] { parameter };
            // The lambda ignores its parameter; it exists only so the constant has the same
            // delegate shape as expression and can be passed to PredicateBuilder.And.
            searchFilterExpression = Expression.Lambda<Func<EmployeeQuery, bool>>(searchFilter, param123);

            // A null expression yields null rather than a filter made of just the setting and the
            // Emp_Type check, so callers must handle a null return.
            if (expression != null)
            {
                Expression<Func<EmployeeQuery, bool>> hourlyWork = PredicateBuilder.And(searchFilterExpression, expression);

                Expression<Func<EmployeeQuery, bool>> isHourlyWorkNoWorking = null;
                var row = Expression.Parameter(typeof(EmployeeQuery), "row");
                // Emp_Type is looked up by name through reflection, so renaming or removing that
                // property on the row type fails only when this method runs, not at compile time.
                var check = Expression.Equal(
                    Expression.Property(row, typeof(EmployeeQuery).GetProperty("Emp_Type").GetGetMethod()),
                    Expression.Constant("M", typeof(string)));
                var param12 = new[] { row };
                isHourlyWorkNoWorking = Expression.Lambda<Func<EmployeeQuery, bool>>(check, param12);
                // Expand (LinqKit) inlines invocation nodes that combining lambdas can leave in
                // the tree, so the returned expression can go to a query provider that does not
                // understand them.
                return PredicateBuilder.And(hourlyWork, isHourlyWorkNoWorking).Expand();
            }

            return null;

        }
        /// <summary>
        /// Workflow summary rows get the same filter; the setting, the Emp_Type name and the "M"
        /// value are repeated here, not shared.
        /// </summary>
        public static Expression<Func<UserRoleWorkflowReadModelQuery, bool>> ApplyHourlyWork(
            Expression<Func<UserRoleWorkflowReadModelQuery, bool>> expression)
        {
            Expression<Func<UserRoleWorkflowReadModelQuery, bool>> searchFilterExpression = null;
            var parameter = Expression.Parameter(typeof(UserRoleWorkflowReadModelQuery), "q");
            var searchFilter = Expression.Constant(BaseSetting.Instance.HourlyWorkActive == true, typeof(bool));
            var param123 = new[] { parameter };
            searchFilterExpression = Expression.Lambda<Func<UserRoleWorkflowReadModelQuery, bool>>(searchFilter, param123);

            if (expression != null)
            {
                Expression<Func<UserRoleWorkflowReadModelQuery, bool>> hourlyWork = PredicateBuilder.And(searchFilterExpression, expression);

                Expression<Func<UserRoleWorkflowReadModelQuery, bool>> isHourlyWorkNoWorking = null;
                var row = Expression.Parameter(typeof(UserRoleWorkflowReadModelQuery), "row");
                var check = Expression.Equal(
                    Expression.Property(row, typeof(UserRoleWorkflowReadModelQuery).GetProperty("Emp_Type").GetGetMethod()),
                    Expression.Constant("M", typeof(string)));
                var param12 = new[] { row };
                isHourlyWorkNoWorking = Expression.Lambda<Func<UserRoleWorkflowReadModelQuery, bool>>(check, param12);
                return PredicateBuilder.And(hourlyWork, isHourlyWorkNoWorking).Expand();
            }

            return null;

        }

        public static Expression<Func<ViewEmployee, bool>> ApplyHourlyWork(
            Expression<Func<ViewEmployee, bool>> expression)
        {
            Expression<Func<ViewEmployee, bool>> searchFilterExpression = null;
            var parameter = Expression.Parameter(typeof(ViewEmployee), "q");
            var searchFilter = Expression.Constant(BaseSetting.Instance.HourlyWorkActive == true, typeof(bool));
            var param123 = new[] { parameter };
            searchFilterExpression = Expression.Lambda<Func<ViewEmployee, bool>>(searchFilter, param123);

            if (expression != null)
            {
                Expression<Func<ViewEmployee, bool>> hourlyWork = PredicateBuilder.And(searchFilterExpression, expression);

                Expression<Func<ViewEmployee, bool>> isHourlyWorkNoWorking = null;
                var row = Expression.Parameter(typeof(ViewEmployee), "row");
                var check = Expression.Equal(
                    Expression.Property(row, typeof(ViewEmployee).GetProperty("Emp_Type").GetGetMethod()),
                    Expression.Constant("M", typeof(string)));
                var param12 = new[] { row };
                isHourlyWorkNoWorking = Expression.Lambda<Func<ViewEmployee, bool>>(check, param12);
                return PredicateBuilder.And(hourlyWork, isHourlyWorkNoWorking).Expand();
            }

            return null;

        }

        public static Expression<Func<EmployeeCache, bool>> ApplyHourlyWork(
            Expression<Func<EmployeeCache, bool>> expression)
        {
            Expression<Func<EmployeeCache, bool>> searchFilterExpression = null;
            var parameter = Expression.Parameter(typeof(EmployeeCache), "q");
            var searchFilter = Expression.Constant(BaseSetting.Instance.HourlyWorkActive == true, typeof(bool));
            var param123 = new[] { parameter };
            searchFilterExpression = Expression.Lambda<Func<EmployeeCache, bool>>(searchFilter, param123);

            if (expression != null)
            {
                Expression<Func<EmployeeCache, bool>> hourlyWork = PredicateBuilder.And(searchFilterExpression, expression);

                Expression<Func<EmployeeCache, bool>> isHourlyWorkNoWorking = null;
                var row = Expression.Parameter(typeof(EmployeeCache), "row");
                // If EmployeeCache has no Emp_Type property, the ?. passes a null getter to
                // Expression.Property, which throws ArgumentNullException.
                var check = Expression.Equal(
                    Expression.Property(row, typeof(EmployeeCache).GetProperty("Emp_Type")?.GetGetMethod()),
                    Expression.Constant("M", typeof(string)));
                var param12 = new[] { row };
                isHourlyWorkNoWorking = Expression.Lambda<Func<EmployeeCache, bool>>(check, param12);
                return PredicateBuilder.And(hourlyWork, isHourlyWorkNoWorking).Expand();
            }

            return null;

        }

        /// <summary>
        /// SelfEmployee rows, imported as EmployeeReadModelQuery, follow the same rules as the
        /// first overload.
        /// </summary>
        public static Expression<Func<EmployeeReadModelQuery, bool>> ApplyHourlyWork(
            Expression<Func<EmployeeReadModelQuery, bool>> expression)
        {
            Expression<Func<EmployeeReadModelQuery, bool>> searchFilterExpression = null;
            var parameter = Expression.Parameter(typeof(EmployeeReadModelQuery), "q");
            var searchFilter = Expression.Constant(BaseSetting.Instance.HourlyWorkActive == true, typeof(bool));
            var param123 = new[] { parameter };
            searchFilterExpression = Expression.Lambda<Func<EmployeeReadModelQuery, bool>>(searchFilter, param123);

            if (expression != null)
            {
                Expression<Func<EmployeeReadModelQuery, bool>> hourlyWork = PredicateBuilder.And(searchFilterExpression, expression);

                Expression<Func<EmployeeReadModelQuery, bool>> isHourlyWorkNoWorking = null;
                var row = Expression.Parameter(typeof(EmployeeReadModelQuery), "row");
                var check = Expression.Equal(
                    Expression.Property(row, typeof(EmployeeReadModelQuery).GetProperty("Emp_Type").GetGetMethod()),
                    Expression.Constant("M", typeof(string)));
                var param12 = new[] { row };
                isHourlyWorkNoWorking = Expression.Lambda<Func<EmployeeReadModelQuery, bool>>(check, param12);
                return PredicateBuilder.And(hourlyWork, isHourlyWorkNoWorking).Expand();
            }

            return null;

        }
        /// <summary>
        /// Adds Emp_Date &lt;= endDate to the builder that predicate.Resolve returns. With endDate
        /// 500, a row with Emp_Date 480 passes and one with 510 does not. A null predicate or a
        /// null Resolve result leaves everything unchanged.
        /// </summary>
        public static void ApplyEmpDateBetweenDate(ServicePredicateBuilder<EmployeeQuery> predicate, int endDate)
        {


            if (predicate != null)
            {
                var empDate = predicate.Resolve();
                if (empDate == null)
                {
                    return;
                }

                var parameter = Expression.Parameter(typeof(EmployeeQuery), "x");
                // Emp_Date must be an int property, because the lambda below is typed
                // Func<EmployeeQuery, int>; Expression.Lambda throws if the types differ.
                var member = Expression.Property(parameter, typeof(EmployeeQuery).GetProperty("Emp_Date").GetGetMethod());
                var param12 = new[] { parameter };
                // The result of And is discarded, so the condition only takes hold through changes
                // And makes to the resolved object.
                empDate.And(Expression.Lambda<Func<EmployeeQuery, int>>(member, param12), OperatorEnum.LessThanOrEqual, endDate);
            }
        }

        /// <summary>
        /// Adds two conditions against the same endDate: Emp_Date &lt;= endDate and End_Date &gt;=
        /// endDate. Each is added only when Resolve returns a value.
        /// </summary>
        public static void ApplyEmployedEmployee(
           ServicePredicateBuilder<EmployeeReadModelQuery> predicate, int endDate)
        {
            if (predicate != null)
            {
                var empDate = predicate.Resolve();
                if (empDate != null)
                {
                    var parameter = Expression.Parameter(typeof(EmployeeReadModelQuery), "x");
                    var member = Expression.Property(parameter, typeof(EmployeeReadModelQuery).GetProperty("Emp_Date").GetGetMethod());
                    var param12 = new[] { parameter };
                    // Together with the End_Date bound below, this keeps rows whose Emp_Date to
                    // End_Date span contains endDate. With endDate 500, Emp_Date 400 and End_Date
                    // 600 pass, End_Date 450 fails, and Emp_Date 520 fails.
                    empDate.And(Expression.Lambda<Func<EmployeeReadModelQuery, int>>(member, param12), OperatorEnum.LessThanOrEqual, endDate);
                }
            }

            if (predicate != null)
            {
                // Resolve is called again here instead of reusing empDate, and the End_Date bound
                // is attached to whatever this second call returns.
                var endDatePredicate = predicate.Resolve();
                if (endDatePredicate == null)
                {
                    return;
                }

                var parameter = Expression.Parameter(typeof(EmployeeReadModelQuery), "x");
                // End_Date must be an int? property to match the Func<EmployeeReadModelQuery,
                // int?> lambda built below.
                var member = Expression.Property(parameter, typeof(EmployeeReadModelQuery).GetProperty("End_Date").GetGetMethod());
                var param12 = new[] { parameter };
                // The nullable member is compared with an int endDate. How rows with a null
                // End_Date are treated depends on how the builder translates Gte.
                endDatePredicate.And(Expression.Lambda<Func<EmployeeReadModelQuery, int?>>(member, param12), OperatorEnum.GreaterThanOrEqual, endDate);
            }
        }
    }
}
