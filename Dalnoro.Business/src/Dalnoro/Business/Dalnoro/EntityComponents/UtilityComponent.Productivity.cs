/*
 * Narrows a caller's query predicate to rows whose Is_Uniq value, converted to int, equals zero.
 * There is one overload for each row type: EmployeeSummaryInformation,
 * WorkflowEmployeeSummaryInformation, ViewEmployee and EmployeeCache. Each overload expands the
 * incoming expression and seeds it behind a constant true with LinqKit's PredicateBuilder. It then
 * builds the Is_Uniq test from expression trees bound by reflection to the getter, ANDs the two
 * and expands again. The four bodies differ only in the row type, so a change to the rule must be
 * repeated in each.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Data;
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using System.Web;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Entity.Validation;
using System.ServiceModel;
using System.Reflection;
using System.Transactions;
using Dalnoro.SharedConcepts;
using System.Data.Entity;
using LinqKit;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        /// <summary>
        /// For a caller predicate e =&gt; e.Id == 5, the result is roughly q =&gt; true &amp;&amp;
        /// e.Id == 5 &amp;&amp; (int)q.Is_Uniq == 0 with every e rebound to q, as a single lambda.
        /// </summary>
        public static Expression<Func<EmployeeSummaryInformation, bool>> ApplyProductivity(Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            // A null predicate yields null, so a missing predicate is never turned into a filter
            // that holds only the Is_Uniq test.
            if (expression == null)
                return null;

            Expression<Func<EmployeeSummaryInformation, bool>> truePredicate = q => true;

            // Expanding first inlines any Invoke calls already nested in the caller's predicate
            // before it is wrapped.
            expression = expression.Expand();

            // And keeps the seed's parameter q and invokes the caller's predicate with it, so both
            // parts of the combined lambda share that one parameter.
            Expression<Func<EmployeeSummaryInformation, bool>> seededExpression = LinqKit.PredicateBuilder.And(truePredicate, expression);
            var parameterExpr = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
            // The getter is looked up by name with no arguments. If the row type had no Is_Uniq
            // getter, GetMethod would return null and Expression.Property would throw.
            var memberExpr = Expression.Property(parameterExpr, typeof(EmployeeSummaryInformation).GetMethod("get_Is_Uniq", new Type[] { }));

            var zeroExpr = Expression.Constant(0);

            // The getter's value is converted to int so that it can be compared with the int
            // constant zero. A row passes only when that converted value is 0.
            Expression<Func<EmployeeSummaryInformation, bool>> productivityFilter = Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(
                            Expression.Equal(Expression.Convert(memberExpr, typeof(int)), zeroExpr), parameterExpr);
            // The final Expand rewrites the Invoke that And places around productivityFilter, so the
            // returned expression is a single translatable lambda.
            return seededExpression.And(productivityFilter).Expand();

        }

        /// <summary>
        /// This overload takes the same steps as the EmployeeSummaryInformation one, bound to
        /// WorkflowEmployeeSummaryInformation's Is_Uniq getter.
        /// </summary>
        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplyProductivity(Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            if (expression == null)
                return null;

            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> truePredicate = q => true;

            expression = expression.Expand();

            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> seededExpression = LinqKit.PredicateBuilder.And(truePredicate, expression);
            var parameterExpr = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            var memberExpr = Expression.Property(parameterExpr, typeof(WorkflowEmployeeSummaryInformation).GetMethod("get_Is_Uniq", new Type[] { }));

            var zeroExpr = Expression.Constant(0);

            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> productivityFilter = Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, bool>>(
                            Expression.Equal(Expression.Convert(memberExpr, typeof(int)), zeroExpr), parameterExpr);
            return seededExpression.And(productivityFilter).Expand();

        }

        /// <summary>
        /// This overload takes the same steps, bound to ViewEmployee's Is_Uniq getter.
        /// </summary>
        public static Expression<Func<ViewEmployee, bool>> ApplyProductivity(Expression<Func<ViewEmployee, bool>> expression)
        {
            if (expression == null)
                return null;

            Expression<Func<ViewEmployee, bool>> truePredicate = q => true;

            expression = expression.Expand();

            Expression<Func<ViewEmployee, bool>> seededExpression = LinqKit.PredicateBuilder.And(truePredicate, expression);
            var parameterExpr = Expression.Parameter(typeof(ViewEmployee), "row");
            var memberExpr = Expression.Property(parameterExpr, typeof(ViewEmployee).GetMethod("get_Is_Uniq", new Type[] { }));

            var zeroExpr = Expression.Constant(0);

            Expression<Func<ViewEmployee, bool>> productivityFilter = Expression.Lambda<Func<ViewEmployee, bool>>(
                            Expression.Equal(Expression.Convert(memberExpr, typeof(int)), zeroExpr), parameterExpr);
            return seededExpression.And(productivityFilter).Expand();

        }

        /// <summary>
        /// This overload takes the same steps, bound to EmployeeCache's Is_Uniq getter.
        /// </summary>
        public static Expression<Func<EmployeeCache, bool>> ApplyProductivity(Expression<Func<EmployeeCache, bool>> expression)
        {
            if (expression == null)
                return null;

            Expression<Func<EmployeeCache, bool>> truePredicate = q => true;

            expression = expression.Expand();

            Expression<Func<EmployeeCache, bool>> seededExpression = LinqKit.PredicateBuilder.And(truePredicate, expression);
            var parameterExpr = Expression.Parameter(typeof(EmployeeCache), "row");
            var memberExpr = Expression.Property(parameterExpr, typeof(EmployeeCache).GetMethod("get_Is_Uniq", new Type[] { }));

            var zeroExpr = Expression.Constant(0);

            // The parameter named row is replaced by q when the final Expand inlines this filter.
            Expression<Func<EmployeeCache, bool>> productivityFilter = Expression.Lambda<Func<EmployeeCache, bool>>(
                            Expression.Equal(Expression.Convert(memberExpr, typeof(int)), zeroExpr), parameterExpr);
            return seededExpression.And(productivityFilter).Expand();

        }
    }
}
