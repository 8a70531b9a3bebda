/*
 * Builds query filters for three employee row types. Each filter keeps the caller's condition and
 * also requires the row's Is_Uniq value, converted to int, to equal 1. Each overload seeds an
 * always-true lambda, ANDs in the expanded input, then ANDs the Is_Uniq test and expands the
 * result again. The class also rejects service predicates that have no criteria, and its Dispose
 * override runs its body only once.
 */
using System;
using System.Text;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Cache;
using LinqKit;
using System.Linq.Expressions;
using Dalnoro.Data;
using Dalnoro.Common;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region Component

    public partial class UtilityComponent : BaseComponent
    {
        #region Construct

        #endregion

        #region ApplySpecialCalendar

        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplySpecialCalendar(
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            // A null input yields null, not a filter that tests only Is_Uniq, so callers must
            // handle a null result.
            if (expression == null)
            {
                return null;
            }

            var parameterExpression = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "q");
            // The seed lambda is "q => true"; ANDing with true leaves the caller's condition
            // unchanged.
            var constantExpression = Expression.Constant(true, typeof(bool));
            var dynamicExpression = Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, bool>>(constantExpression,
                new[] { parameterExpression });
            // LinqKit's Expand inlines nested expression invocations, so the combined tree holds
            // the caller's logic directly rather than an invoke of another lambda.
            expression = expression.Expand();
            var seededExpression = PredicateBuilder.And(dynamicExpression, expression);

            // A fresh parameter named "row" is built for the uniqueness test; it is a separate
            // lambda that is merged through PredicateBuilder.And.
            parameterExpression = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            // Is_Uniq is read through its getter found by reflection and converted to int before
            // comparing with 1. For example, a row whose Is_Uniq is 1 passes, while one with 0 is
            // filtered out.
            var uniqExpression = Expression.Equal(
                Expression.Convert(Expression.Property(parameterExpression, typeof(WorkflowEmployeeSummaryInformation).
                GetProperty("Is_Uniq").GetGetMethod()), typeof(int)),
                Expression.Constant(1, typeof(int)));
            var andExpression = Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, bool>>(uniqExpression,
                new[] { parameterExpression });
            // The final Expand flattens the merged lambdas into one expression tree.
            return PredicateBuilder.And(seededExpression, andExpression).Expand();
        }

        /// <summary>
        /// Same steps as the WorkflowEmployeeSummaryInformation overload, applied to ViewEmployee
        /// rows.
        /// </summary>
        public static Expression<Func<ViewEmployee, bool>> ApplySpecialCalendar(
            Expression<Func<ViewEmployee, bool>> expression)
        {
            if (expression == null)
            {
                return null;
            }

            var parameterExpression = Expression.Parameter(typeof(ViewEmployee), "q");
            var constantExpression = Expression.Constant(true, typeof(bool));
            var dynamicExpression = Expression.Lambda<Func<ViewEmployee, bool>>(constantExpression,
                new[] { parameterExpression });
            expression = expression.Expand();
            var seededExpression = PredicateBuilder.And(dynamicExpression, expression);

            parameterExpression = Expression.Parameter(typeof(ViewEmployee), "row");
            var uniqExpression = Expression.Equal(
                Expression.Convert(Expression.Property(parameterExpression, typeof(ViewEmployee).
                GetProperty("Is_Uniq").GetGetMethod()), typeof(int)),
                Expression.Constant(1, typeof(int)));
            var andExpression = Expression.Lambda<Func<ViewEmployee, bool>>(uniqExpression,
                new[] { parameterExpression });
            return PredicateBuilder.And(seededExpression, andExpression).Expand();
        }

        /// <summary>
        /// Same steps again for EmployeeCache rows, so cached employees are filtered by the same
        /// Is_Uniq rule.
        /// </summary>
        public static Expression<Func<EmployeeCache, bool>> ApplySpecialCalendar(
            Expression<Func<EmployeeCache, bool>> expression)
        {
            if (expression == null)
            {
                return null;
            }

            var parameterExpression = Expression.Parameter(typeof (EmployeeCache), "q");
            var constantExpression = Expression.Constant(true, typeof(bool));
            var dynamicExpression = Expression.Lambda<Func<EmployeeCache, bool>>(constantExpression,
                new[] {parameterExpression});
            expression = expression.Expand();
            var seededExpression = PredicateBuilder.And(dynamicExpression, expression);

            parameterExpression = Expression.Parameter(typeof (EmployeeCache), "row");
            var uniqExpression = Expression.Equal(
                Expression.Convert(Expression.Property(parameterExpression, typeof (EmployeeCache).
                                                             GetProperty("Is_Uniq").GetGetMethod()), typeof(int)),
                Expression.Constant(1, typeof(int)));
            var andExpression = Expression.Lambda<Func<EmployeeCache, bool>>(uniqExpression,
                new[] {parameterExpression});
            return PredicateBuilder.And(seededExpression, andExpression).Expand();
        }

        #endregion

        #region ValidatePredicate

        /// <summary>
        /// The null-conditional check throws the same InvalidRequestParameters exception whether
        /// the builder itself is null or only its Criteria is null.
        /// </summary>
        public static void ValidatePredicate<T>(ServicePredicateBuilder<T> predicate) where T : class
        {
            if (predicate?.Criteria == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidRequestParameters);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Tracks whether Dispose already ran for this instance.
        /// </summary>
        private bool disposed;

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The flag is set before the base call, so any later Dispose call returns early and
            // the base disposal is not repeated.
            disposed = true;

            base.Dispose(disposing);
        }

        #endregion
    }

    #endregion
}
