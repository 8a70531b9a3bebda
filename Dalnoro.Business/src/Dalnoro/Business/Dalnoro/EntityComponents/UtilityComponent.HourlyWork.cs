/*
 * Builds LINQ expression filters that narrow employee-related queries to hand-entered work
 * (Fix_Kar) or hourly employees (Emp_Type). The Expression overloads take a caller's predicate and
 * return a new lambda that ANDs it with a property-equals-constant test built through reflection.
 * They then run LinqKit's Expand so the result holds no Invoke nodes. The ServicePredicateBuilder
 * overloads return nothing and replace the builder's Criteria in place with an added Emp_Type
 * equality condition.
 */
using System;
using System.Text;
using System.Reflection;
using System.Linq.Expressions;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        /// <summary>
        /// Returns the caller's predicate ANDed with a Fix_Kar test against
        /// FixKarEnumeration.Manual, or null when the predicate is null. Null input does not become
        /// an always-true filter.
        /// </summary>
        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplyHandwork(Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            // This seed lambda always evaluates to true, so ANDing the caller's predicate onto it
            // leaves a filter that matches exactly the rows the caller's predicate matches.
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> subExpression = q => false != true;
            if (expression != null)
            {
                // LinqKit's And combines lambdas by invoking the second one, so the two sides may
                // use different parameter objects; the name "row" below has no effect on binding.
                Expression<Func<WorkflowEmployeeSummaryInformation, bool>> seededExpression = subExpression.And(expression);
                var parameter = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
                // Expression.Equal throws when its operands differ in type, so Fix_Kar is
                // converted to int to match the int constant. If the property named "Fix_Kar" does
                // not exist, GetProperty yields null and Expression.Property throws.
                var body = Expression.Equal(
                    Expression.Convert(
                        Expression.Property(parameter, typeof(WorkflowEmployeeSummaryInformation).GetProperty("Fix_Kar")),
                        typeof(int)),
                    Expression.Constant((int)FixKarEnumeration.Manual)
                    );

                Expression<Func<WorkflowEmployeeSummaryInformation, bool>> extraExpression = Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, bool>>(body, parameter);
                // Expand inlines the Invoke nodes that And produced, so the final tree is a flat
                // expression. For a caller predicate p, the result reads as true && p(row) &&
                // (int)row.Fix_Kar == (int)Manual.
                return seededExpression.And(extraExpression).Expand<Func<WorkflowEmployeeSummaryInformation, bool>>();
            }
            else
                return null;
        }

        /// <summary>
        /// Same as the WorkflowEmployeeSummaryInformation overload, applied to ViewEmployee rows:
        /// returns null for null input, otherwise the caller's predicate ANDed with the Fix_Kar
        /// test.
        /// </summary>
        public static Expression<Func<ViewEmployee, bool>> ApplyHandwork(Expression<Func<ViewEmployee, bool>> expression)
        {
            Expression<Func<ViewEmployee, bool>> subExpression = q => false != true;
            if (expression != null)
            {
                Expression<Func<ViewEmployee, bool>> seededExpression = subExpression.And(expression);
                var parameter = Expression.Parameter(typeof(ViewEmployee), "row");
                // This overload builds the same Convert-to-int comparison for ViewEmployee, so
                // Fix_Kar is matched against the integer value of FixKarEnumeration.Manual (work entered by hand).
                var body = Expression.Equal(
                    Expression.Convert(
                        Expression.Property(parameter, typeof(ViewEmployee).GetProperty("Fix_Kar")),
                        typeof(int)),
                    Expression.Constant((int)FixKarEnumeration.Manual)
                    );

                Expression<Func<ViewEmployee, bool>> extraExpression = Expression.Lambda<Func<ViewEmployee, bool>>(body, parameter);
                // The seed, the caller's predicate and the Fix_Kar test are combined, then
                // expanded into one lambda with no Invoke nodes.
                return seededExpression.And(extraExpression).Expand<Func<ViewEmployee, bool>>();
            }
            else
                return null;
        }
        #region Hour

        /// <summary>
        /// ارائه‌ی شرط‌های مربوط به مشخصه‌ی ذیل در مورد کارکنان ساعتی.
        /// Emp_Type
        /// </summary>
        public static void ApplyHourlyWork(ServicePredicateBuilder<Employee> predicate)
        {
            // Nothing is changed when either the builder or its Criteria is null. The caller then
            // receives no hourly condition and no error.
            if (predicate?.Criteria == null)
                return;
            var predicateParameters = predicate.Criteria;
            var parameter = Expression.Parameter(typeof(Employee), "row");
            var body = Expression.Property(parameter, typeof(Employee).GetProperty("Emp_Type"));
            // Expression.Lambda<Func<Employee, int>> requires Emp_Type to be exactly int; a
            // nullable or other type makes this line throw.
            var predicateFunc = Expression.Lambda<Func<Employee, int>>(body, parameter);
            // Criteria is reassigned rather than returned, so the caller's builder object carries
            // the added condition after the call. Calling twice adds the same condition twice.
            predicate.Criteria = predicateParameters.And(predicateFunc, OperatorEnum.Equal,
                    (int)EmployeeTypeEnum.Hourly);
        }

        /// <summary>
        /// ارائه‌ی شرط‌های مربوط به مشخصه‌ی ذیل در مورد کارکنان ساعتی.
        /// Emp_Type
        /// </summary>
        public static void ApplyHourlyWork(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            // Same in-place pattern as the Employee overload, for EmployeeSummaryInformation; a
            // null builder or null Criteria leaves everything unchanged.
            if (predicate?.Criteria == null)
                return;
            var predicateParameters = predicate.Criteria;
            var parameter = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
            var body = Expression.Property(parameter, typeof(EmployeeSummaryInformation).GetProperty("Emp_Type"));
            var predicateFunc = Expression.Lambda<Func<EmployeeSummaryInformation, int>>(body, parameter);
            predicate.Criteria = predicateParameters.And(predicateFunc, OperatorEnum.Equal,
                    (int)EmployeeTypeEnum.Hourly);
        }

        /// <summary>
        /// ارائه‌ی شرط‌های مربوط به مشخصه‌ی ذیل در مورد کارکنان ساعتی.
        /// Emp_Type
        /// </summary>
        public static void ApplyHourlyWork(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            // Same in-place pattern for WorkflowEmployeeSummaryInformation; Emp_Type must exist on
            // that type and be an int.
            if (predicate?.Criteria == null)
                return;
            var predicateParameters = predicate.Criteria;
            var parameter = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            var body = Expression.Property(parameter, typeof(WorkflowEmployeeSummaryInformation).GetProperty("Emp_Type"));
            var predicateFunc = Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, int>>(body, parameter);
            predicate.Criteria = predicateParameters.And(predicateFunc, OperatorEnum.Equal,
                    (int)EmployeeTypeEnum.Hourly);
        }

        /// <summary>
        /// ارائه‌ی شرط‌های مربوط به مشخصه‌ی ذیل در مورد کارکنان ساعتی.
        /// Emp_Type
        /// </summary>
        public static void ApplyHourlyWork(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            // Same in-place pattern for ViewEmployee; the builder is mutated and nothing is
            // returned.
            if (predicate?.Criteria == null)
                return;
            var predicateParameters = predicate.Criteria;
            var parameter = Expression.Parameter(typeof(ViewEmployee), "row");
            var body = Expression.Property(parameter, typeof(ViewEmployee).GetProperty("Emp_Type"));
            var predicateFunc = Expression.Lambda<Func<ViewEmployee, int>>(body, parameter);
            predicate.Criteria = predicateParameters.And(predicateFunc, OperatorEnum.Equal,
                    (int)EmployeeTypeEnum.Hourly);
        }

        /// <summary>
        /// ارائه‌ی شرط‌های مربوط به مشخصه‌ی ذیل در مورد کارکنان ساعتی.
        /// Emp_Type
        /// </summary>
        public static void ApplyHourlyWork(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Same in-place pattern for SelfEmployee; a null builder or null Criteria returns
            // early.
            if (predicate?.Criteria == null)
                return;
            var predicateParameters = predicate.Criteria;
            var parameter = Expression.Parameter(typeof(SelfEmployee), "row");
            var body = Expression.Property(parameter, typeof(SelfEmployee).GetProperty("Emp_Type"));
            var predicateFunc = Expression.Lambda<Func<SelfEmployee, int>>(body, parameter);
            predicate.Criteria = predicateParameters.And(predicateFunc, OperatorEnum.Equal,
                    (int)EmployeeTypeEnum.Hourly);
        }

        /// <summary>
        /// ارائه‌ی شرط‌های مربوط به مشخصه‌ی ذیل در مورد کارکنان ساعتی.
        /// Emp_Type
        /// </summary>
        public static Expression<Func<Employee, bool>> ApplyHourlyWork(Expression<Func<Employee, bool>> expression)
        {
            // Always-true seed, as in ApplyHandwork; a null predicate again yields null.
            Expression<Func<Employee, bool>> subExpression = q => false != true;
            if (expression != null)
            {
                Expression<Func<Employee, bool>> seededExpression = subExpression.And(expression);
                var parameter = Expression.Parameter(typeof(Employee), "row");
                // Unlike the Fix_Kar test, no Convert is applied here. Emp_Type must already be
                // int, or Expression.Equal throws on the type mismatch with the int constant.
                var body = Expression.Equal(
                    Expression.Property(parameter, typeof(Employee).GetProperty("Emp_Type")),
                    Expression.Constant((int)EmployeeTypeEnum.Hourly)
                    );
                Expression<Func<Employee, bool>> extraExpression = Expression.Lambda<Func<Employee, bool>>(body, parameter);
                // The result is equivalent to p(row) && row.Emp_Type ==
                // (int)EmployeeTypeEnum.Hourly, expanded so no Invoke nodes remain.
                return seededExpression.And(extraExpression).Expand<Func<Employee, bool>>();
            }
            else
                return null;
        }
        #endregion
    }
}
