/*
 * Narrows employee-style queries to rows by their Is_Uniq value, in two forms. The expression
 * overloads take a boolean lambda, pass it through ClearEmployee, and AND it between a constant
 * fixed at build time and a test that Is_Uniq converted to int equals 1. The
 * ServicePredicateBuilder overloads change the builder in place: they call its ClearEmployee and
 * then AND a criterion that Is_Uniq equals (short)0. Every method builds its expression trees by
 * reflection on the property name, so each target type must expose a readable Is_Uniq.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class UtilityComponent : BaseComponent
    {
        /// <summary>
        /// Returns null for a null input and otherwise a new expanded expression; the caller's
        /// lambda object itself is not modified.
        /// </summary>
        public static Expression<Func<EmployeeCache, bool>> ApplyWithGroup(Expression<Func<EmployeeCache, bool>> expression)
        {
            if (expression == null)
                return null;

            Expression<Func<EmployeeCache, bool>> predicate = null;

            var row = Expression.Parameter(typeof(EmployeeCache), "q");
            // The constant is worked out once from reflection on the EmployeeCache type while the
            // tree is built, so every row sees the same true or false value and no per-row test
            // comes from this node.
            var non_group_predicate = Expression.Constant(!typeof(EmployeeCache).GetProperty(nameof(EmployeeCache.Is_Uniq)).IsNull(), typeof(bool));

            var @lambda1 = Expression.Lambda<Func<EmployeeCache, bool>>(non_group_predicate, new[] { row });

            // ClearEmployee runs before the parts are combined, so only its result, not the raw
            // input, becomes the middle conjunct.
            expression = ClearEmployee(expression);

            predicate = PredicateBuilder.And(@lambda1, expression);


            var parameter2 = Expression.Parameter(typeof(EmployeeCache), "row");

            // The getter is found by the name "get_Is_Uniq"; if the type had no such getter,
            // GetMethod would return null and Expression.Property would throw. Converting to int
            // lets the value match the int constant 1, so a row with Is_Uniq 1 passes and one with
            // 0 fails.
            var member3 = Expression.Convert(Expression.Property(parameter2, (typeof(EmployeeCache)).GetMethod("get_" + nameof(EmployeeCache.Is_Uniq))), typeof(int));

            var constant4 = Expression.Constant(1, typeof(int));

            var equal25 = Expression.Equal(member3, constant4);

            var @lambda2 =
                              Expression.Lambda<Func<EmployeeCache, bool>>(equal25, new[]
                                                                                 {
                                                                                parameter2
                                                                                });

            predicate = PredicateBuilder.And(predicate, @lambda2);
            // The conjuncts use differently named parameters, "q", the caller's own and "row";
            // Expand inlines any lambda invocations that combining produced, giving a single tree
            // that a query provider can translate.
            return predicate.Expand();
        }

        /// <summary>
        /// Does nothing when the builder or its Criteria is null; otherwise it replaces Criteria
        /// through SetCriteria, so the caller sees the change on the same builder.
        /// </summary>
        public static void ApplySpecialCalendar(ServicePredicateBuilder<Employee> predicate)
        {
            if (predicate ?.Criteria == null)
                return;

            // The builder's own ClearEmployee runs before the new criterion is added, so the
            // Is_Uniq test is ANDed onto the cleared criteria.
            predicate.ClearEmployee();

            var p = predicate;
            var c = p.Criteria;
            var parameter2 = Expression.Parameter(typeof(Employee), "row");
            // The name comes from EmployeeCache but is only used as a string, so it works for
            // Employee as long as Employee has a getter of that same name.
            var member = Expression.Property(parameter2, (typeof(Employee)).GetMethod("get_" + nameof(EmployeeCache.Is_Uniq)));
            // The lambda is typed to return short, so the Is_Uniq getter must return exactly short
            // or Expression.Lambda throws; rows then pass only when the value is 0.
            p.SetCriteria(c.And<short>(Expression.Lambda<Func<Employee, short>>(member, new[] { parameter2 }), OperatorEnum.Equal, (short)0));
        }
        /// <summary>
        /// Same steps as the Employee builder overload, applied to EmployeeSummaryInformation,
        /// whose Is_Uniq must also be short.
        /// </summary>
        public static void ApplySpecialCalendar(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate ?.Criteria == null)
                return;

            predicate.ClearEmployee();

            var p = predicate;
            var c = p.Criteria;
            var parameter2 = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
            var member = Expression.Property(parameter2, (typeof(EmployeeSummaryInformation)).GetMethod("get_" + nameof(EmployeeCache.Is_Uniq)));
            p.SetCriteria(c.And<short>(Expression.Lambda<Func<EmployeeSummaryInformation, short>>(member, new[] { parameter2 }), OperatorEnum.Equal, (short)0));
        }

        /// <summary>
        /// Same steps for WorkflowEmployeeSummaryInformation; rows kept are those with Is_Uniq
        /// equal to 0.
        /// </summary>
        public static void ApplySpecialCalendar(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate ?.Criteria == null)
                return;

            predicate.ClearEmployee();

            var p = predicate;
            var c = p.Criteria;
            var parameter2 = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            var member = Expression.Property(parameter2, (typeof(WorkflowEmployeeSummaryInformation)).GetMethod("get_" + nameof(EmployeeCache.Is_Uniq)));
            p.SetCriteria(c.And<short>(Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, short>>(member, new[] { parameter2 }), OperatorEnum.Equal, (short)0));
        }

        /// <summary>
        /// Same steps for ViewEmployee, again comparing its short Is_Uniq with 0.
        /// </summary>
        public static void ApplySpecialCalendar(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            if (predicate ?.Criteria == null)
                return;

            predicate.ClearEmployee();

            var p = predicate;
            var c = p.Criteria;
            var parameter2 = Expression.Parameter(typeof(ViewEmployee), "row");
            var member = Expression.Property(parameter2, (typeof(ViewEmployee)).GetMethod("get_" + nameof(EmployeeCache.Is_Uniq)));
            p.SetCriteria(c.And<short>(Expression.Lambda<Func<ViewEmployee, short>>(member, new[] { parameter2 }), OperatorEnum.Equal, (short)0));
        }

        /// <summary>
        /// Mirrors ApplyWithGroup for Employee: the result is the constant, the cleared input and
        /// an Is_Uniq equals 1 test, ANDed in that order.
        /// </summary>
        public static Expression<Func<Employee, bool>> ApplySpecialCalendar(Expression<Func<Employee, bool>> expression)
        {
            if (expression == null)
                return null;

            Expression<Func<Employee, bool>> predicate = null;

            var row = Expression.Parameter(typeof(Employee), "q");
            var non_group_predicate = Expression.Constant(!typeof(EmployeeCache).GetProperty(nameof(Employee.Is_Uniq)).IsNull(), typeof(bool));

            var @lambda1 = Expression.Lambda<Func<Employee, bool>>(non_group_predicate, new[] { row });

            // This calls the static ClearEmployee overload for expressions, not the builder method
            // used by the ServicePredicateBuilder overloads.
            expression = ClearEmployee(expression);

            predicate = PredicateBuilder.And(@lambda1, expression);


            var parameter2 = Expression.Parameter(typeof(Employee), "row");

            // Employee's Is_Uniq is converted to int before the comparison, so any integer
            // property type that converts to int works here, unlike the builder overloads, which
            // need short.
            var member3 = Expression.Convert(Expression.Property(parameter2, (typeof(Employee)).GetMethod("get_" + nameof(EmployeeCache.Is_Uniq))), typeof(int));

            var constant4 = Expression.Constant(1, typeof(int));

            var equal25 = Expression.Equal(member3, constant4);

            var @lambda2 =
                              Expression.Lambda<Func<Employee, bool>>(equal25, new[]
                                                                                 {
                                                                                parameter2
                                                                                });

            predicate = PredicateBuilder.And(predicate, @lambda2);
            return predicate.Expand();
        }



        /// <summary>
        /// Same composition for EmployeeSummaryInformation; null in gives null out.
        /// </summary>
        public static Expression<Func<EmployeeSummaryInformation, bool>> ApplySpecialCalendar(Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            if (expression == null)
                return null;

            Expression<Func<EmployeeSummaryInformation, bool>> predicate = null;

            var row = Expression.Parameter(typeof(EmployeeSummaryInformation), "q");
            // Here the constant is built from reflection on EmployeeSummaryInformation itself.
            var non_group_predicate = Expression.Constant(!typeof(EmployeeSummaryInformation).GetProperty(nameof(EmployeeSummaryInformation.Is_Uniq)).IsNull(), typeof(bool));

            var @lambda1 = Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(non_group_predicate, new[] { row });

            expression = ClearEmployee(expression);

            predicate = PredicateBuilder.And(@lambda1, expression);


            var parameter2 = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");

            var member3 = Expression.Convert(Expression.Property(parameter2, (typeof(EmployeeSummaryInformation)).GetMethod("get_" + nameof(EmployeeSummaryInformation.Is_Uniq))), typeof(int));

            var constant4 = Expression.Constant(1, typeof(int));

            var equal25 = Expression.Equal(member3, constant4);

            var @lambda2 =
                              Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(equal25, new[]
                                                                                 {
                                                                                parameter2
                                                                                });

            predicate = PredicateBuilder.And(predicate, @lambda2);
            // The returned tree has its invocations inlined and takes a single row parameter.
            return predicate.Expand();
        }
    }
}
