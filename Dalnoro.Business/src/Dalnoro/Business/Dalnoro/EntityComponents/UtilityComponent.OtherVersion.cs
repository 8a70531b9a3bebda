using System;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// The ServicePredicateBuilder overloads of ApplyUnique moved from UtilityComponent.Productivity: they call
    /// the builder's IgnoreAnd, a member of another version of the predicate builder that this one
    /// (Criteria, And, AddCriteria) does not have and whose work nothing here tells. Stays out.
    /// </summary>
    public partial class UtilityComponent
    {
        /// <summary>
        /// Adds Is_Uniq == 0 to the builder's existing Criteria in place. It does nothing when the
        /// builder or its Criteria is null, so an empty builder is never given the condition on its
        /// own.
        /// </summary>
        public static void ApplyUnique(ServicePredicateBuilder<Employee> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            // IgnoreAnd is called before Criteria is read and replaced, so it runs before the
            // uniqueness condition is added.
            predicate.IgnoreAnd();
            var lastand = predicate.Criteria;
            var parameterExpr = Expression.Parameter(typeof(Employee), "row");
            var memberExpr = Expression.Property(parameterExpr, typeof(Employee).GetMethod("get_Is_Uniq", new Type[] { }));

            // The compared value is typed as short to match the Func<Employee, short> selector. A
            // plain int 0 would select the wrong And<T>.
            predicate.Criteria = lastand.And<short>(Expression.Lambda<Func<Employee, short>>(memberExpr, new ParameterExpression[] { parameterExpr }), OperatorEnum.Equal, (short)0);

        }

        /// <summary>
        /// Same as the Employee overload, against EmployeeSummaryInformation.
        /// </summary>
        public static void ApplyUnique(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            predicate.IgnoreAnd();
            var lastand = predicate.Criteria;
            var parameterExpr = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
            var memberExpr = Expression.Property(parameterExpr, typeof(EmployeeSummaryInformation).GetMethod("get_Is_Uniq", new Type[] { }));

            predicate.Criteria = lastand.And<short>(Expression.Lambda<Func<EmployeeSummaryInformation, short>>(memberExpr, new ParameterExpression[] { parameterExpr }), OperatorEnum.Equal, (short)0);

        }

        /// <summary>
        /// Same as the Employee overload, against WorkflowEmployeeSummaryInformation.
        /// </summary>
        public static void ApplyUnique(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate == null || predicate.Criteria == null)
                return;
            predicate.IgnoreAnd();
            var lastand = predicate.Criteria;
            var parameterExpr = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            var memberExpr = Expression.Property(parameterExpr, typeof(WorkflowEmployeeSummaryInformation).GetMethod("get_Is_Uniq", new Type[] { }));

            predicate.Criteria = lastand.And<short>(Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, short>>(memberExpr, new ParameterExpression[] { parameterExpr }), OperatorEnum.Equal, (short)0);

        }
    }
}
