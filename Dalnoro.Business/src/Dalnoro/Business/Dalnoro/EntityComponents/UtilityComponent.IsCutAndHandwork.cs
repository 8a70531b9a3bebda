/*
 * Adds fixed filter conditions to queries over employee-related entities: SelfEmployee rows must
 * have IsCut false, and the other types must have Fix_Kar equal to 1. The builder overloads change
 * the caller's predicate in place. The expression overloads instead return a new combined
 * expression and leave the argument untouched.
 */
using System;

using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        #region SelfEmployee
        /// <summary>
        /// Returns without doing anything when the predicate or its Criteria is null, so the
        /// condition is added only to existing criteria.
        /// </summary>
        public static void ApplyIsCut(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.Criteria = predicate.Criteria.And((row) => row.IsCut, OperatorEnum.Equal, false);
        }
        public static System.Linq.Expressions.Expression<Func<SelfEmployee, bool>> ApplyIsCut(System.Linq.Expressions.Expression<Func<SelfEmployee, bool>> expression)
        {
            // The always-true seed keeps the combination neutral: true AND expression AND
            // condition filters exactly like expression AND condition.
            System.Linq.Expressions.Expression<Func<SelfEmployee, bool>> newExpression = q => 1 == 1;
            if (expression != null)
            {
                newExpression = LinqKit.PredicateBuilder.And(newExpression, expression);
                // LinqKit's And joins the expressions through invocations, and Expand inlines them
                // so a LINQ provider receives one plain lambda. For example, x => x.A becomes x =>
                // true && x.A && !x.IsCut.
                return LinqKit.ExtensionsCore.Expand(LinqKit.PredicateBuilder.And(newExpression, (row) => !row.IsCut));
            }
            // A null input gives a null result, not the IsCut condition alone, so callers must
            // handle null themselves.
            return null;
        }
        #endregion

        public static void ApplyHandwork(ServicePredicateBuilder<Employee> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            // The cast makes the constant a short rather than an int, matching the short
            // comparison used by the expression overloads.
            predicate.Criteria = predicate.Criteria.And((row) => row.Fix_Kar, OperatorEnum.Equal, (short)1);
        }
        public static void ApplyHandwork(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.Criteria = predicate.Criteria.And((row) => row.Fix_Kar, OperatorEnum.Equal, (short)1);
        }
        public static void ApplyHandwork(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.Criteria = predicate.Criteria.And((row) => row.Fix_Kar, OperatorEnum.Equal, (short)1);
        }
        public static void ApplyHandwork(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.Criteria = predicate.Criteria.And((row) => row.Fix_Kar, OperatorEnum.Equal, (short)1);
        }
        public static System.Linq.Expressions.Expression<Func<Employee, bool>> ApplyHandwork(System.Linq.Expressions.Expression<Func<Employee, bool>> expression)
        {
            System.Linq.Expressions.Expression<Func<Employee, bool>> newExpression = q => 1 == 1;
            if (expression != null)
            {
                newExpression = LinqKit.PredicateBuilder.And(newExpression, expression);
                return LinqKit.ExtensionsCore.Expand(LinqKit.PredicateBuilder.And(newExpression, (row) => row.Fix_Kar == ((short)1)));
            }
            // As with IsCut, a null expression gets no Fix_Kar condition and the caller receives
            // null.
            return null;
        }
        public static System.Linq.Expressions.Expression<Func<EmployeeSummaryInformation, bool>> ApplyHandwork(System.Linq.Expressions.Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            System.Linq.Expressions.Expression<Func<EmployeeSummaryInformation, bool>> newExpression = q => 1 == 1;
            if (expression != null)
            {
                newExpression = LinqKit.PredicateBuilder.And(newExpression, expression);
                return LinqKit.ExtensionsCore.Expand(LinqKit.PredicateBuilder.And(newExpression, (row) => row.Fix_Kar == ((short)1)));
            }
            return null;
        }
    }
}
