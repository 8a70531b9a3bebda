/*
 * Builds filter predicates for several employee row types from a global productivity setting. The
 * expression overloads return null for null input; otherwise they join a constant lambda holding
 * SupremeSetting.ProductivitySystemIsActve, the caller's predicate and a column test, then call
 * Expand so the result is one lambda with no leftover invocations. The ServicePredicateBuilder
 * overloads change the builder passed in and append an Is_Uniq criterion to its Criteria. Columns
 * are looked up by reflection while the expression is built, so a missing property or a wrong
 * property type throws at that point.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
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
        /// Gives a predicate that passes a ViewEmployee only when the productivity setting is true,
        /// the caller's predicate holds and Emp_Type equals (int)EmployeeTypeEnum.Hour.
        /// </summary>
        public static Expression<Func<Data.ViewEmployee, bool>>
            ApplyNotHourlyWork(Expression<Func<Data.ViewEmployee, bool>> expression)
        {
            var p1 = Expression.Parameter(typeof(ViewEmployee), "q");
            // The setting is read once and stored as a constant, so a later change to it does not
            // affect a predicate that was already built. While it is false, the combined predicate
            // rejects every row.
            var b1 = Expression.Constant(SupremeSetting.ProductivitySystemIsActve, typeof(bool));

            var l1 = Expression.Lambda<Func<ViewEmployee, bool>>(b1,
                new ParameterExpression[] { p1 });

            // A null predicate gives null, not a lambda holding only the setting and type tests.
            if (expression != null)
            {
                var newExpression = l1.And(expression);

                var qr1 = Expression.Parameter(typeof(ViewEmployee), "row");


                // The name lookup ignores case. If no property matches, Expression.Property
                // throws, and Expression.Equal throws if the property is not an int.
                var b0 = Expression.Equal(Expression.Property(qr1,
                    typeof(ViewEmployee).GetProperty("Emp_Type", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)),
                    Expression.Constant((int)EmployeeTypeEnum.Hour, typeof(int)));


                var l3 = Expression.Lambda<Func<ViewEmployee, bool>>(b0,
                    new ParameterExpression[] { qr1 });

                // Each lambda has its own parameter; Expand rewrites the joined result as one
                // lambda over a single row.
                return newExpression.And(l3).Expand();
            }

            return null;
        }

        /// <summary>
        /// Same shape as the ViewEmployee overload, but for cached employees.
        /// </summary>
        public static Expression<Func<EmployeeCache, bool>>
             ApplyNotHourlyWork(Expression<Func<EmployeeCache, bool>> expression)
        {
            var p1 = Expression.Parameter(typeof(EmployeeCache), "q");
            var b1 = Expression.Constant(SupremeSetting.ProductivitySystemIsActve, typeof(bool));

            var l1 = Expression.Lambda<Func<EmployeeCache, bool>>(b1,
                new ParameterExpression[] { p1 });

            if (expression != null)
            {
                var newExpression = l1.And(expression);

                var qr1 = Expression.Parameter(typeof(EmployeeCache), "row");


                // This lookup passes no binding flags, so the name must match "Emp_Type" exactly,
                // case included.
                var b0 = Expression.Equal(Expression.Property(qr1,
                    typeof(EmployeeCache).GetProperty("Emp_Type")),
                    Expression.Constant((int)EmployeeTypeEnum.Hour, typeof(int)));


                var l3 = Expression.Lambda<Func<EmployeeCache, bool>>(b0,
                    new ParameterExpression[] { qr1 });

                return newExpression.And(l3).Expand();
            }

            return null;
        }

        /// <summary>
        /// Same shape as the ViewEmployee overload, for SelfEmployee rows, with the same
        /// case-insensitive lookup.
        /// </summary>
        public static Expression<Func<Data.SelfEmployee, bool>>
             ApplyNotHourlyWork(Expression<Func<Data.SelfEmployee, bool>> expression)
        {
            var p1 = Expression.Parameter(typeof(SelfEmployee), "q");
            var b1 = Expression.Constant(SupremeSetting.ProductivitySystemIsActve, typeof(bool));

            var l1 = Expression.Lambda<Func<SelfEmployee, bool>>(b1,
                new ParameterExpression[] { p1 });

            if (expression != null)
            {
                var newExpression = l1.And(expression);

                var qr1 = Expression.Parameter(typeof(SelfEmployee), "row");


                var b0 = Expression.Equal(Expression.Property(qr1,
                    typeof(SelfEmployee).GetProperty("Emp_Type", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)),
                    Expression.Constant((int)EmployeeTypeEnum.Hour, typeof(int)));


                var l3 = Expression.Lambda<Func<SelfEmployee, bool>>(b0,
                    new ParameterExpression[] { qr1 });

                return newExpression.And(l3).Expand();
            }

            return null;
        }

        /// <summary>
        /// Adds a condition to the builder itself and returns nothing, so callers see the change
        /// through the object they passed in.
        /// </summary>
        public static void ApplyProductivity(ServicePredicateBuilder<Data.Employee> predicate)
        {
            // With no builder or no Criteria there is nothing to extend, so the call does nothing.
            if (predicate?.Criteria == null)
                return;

            predicate.SetExpression();

            var sp = predicate;
            var c = predicate.Criteria;
            var p = Expression.Parameter(typeof(Employee), "row");

            // Is_Uniq must be a short, because the selector below is typed Func<Employee, short>.
            var f = Expression.Property(p, typeof(Employee).GetProperty("Is_Uniq", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance));

            // Convert.ToInt16 of the negated setting gives the value to match. With the setting
            // true, rows with Is_Uniq 0 are kept; with it false, rows with Is_Uniq 1 are kept.
            sp.And(value: c.And(Expression.Lambda<Func<Employee, short>>(f, p), OperatorEnum.Equal, Convert.ToInt16(!SupremeSetting.ProductivitySystemIsActve)));
        }

        /// <summary>
        /// Same Is_Uniq criterion as the Employee overload, for EmployeeSummaryInformation.
        /// </summary>
        public static void ApplyProductivity(ServicePredicateBuilder<Data.EmployeeSummaryInformation> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.SetExpression();

            var sp = predicate;
            var c = predicate.Criteria;
            var p = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");

            var f = Expression.Property(p, typeof(EmployeeSummaryInformation).GetProperty("Is_Uniq", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance));

            sp.And(value: c.And(Expression.Lambda<Func<EmployeeSummaryInformation, short>>(f, p), OperatorEnum.Equal, Convert.ToInt16(!SupremeSetting.ProductivitySystemIsActve)));
        }

        /// <summary>
        /// Same Is_Uniq criterion, for WorkflowEmployeeSummaryInformation.
        /// </summary>
        public static void ApplyProductivity(ServicePredicateBuilder<Data.WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.SetExpression();

            var sp = predicate;
            var c = predicate.Criteria;
            var p = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");

            var f = Expression.Property(p, typeof(WorkflowEmployeeSummaryInformation).GetProperty("Is_Uniq", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance));

            sp.And(value: c.And(Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, short>>(f, p), OperatorEnum.Equal, Convert.ToInt16(!SupremeSetting.ProductivitySystemIsActve)));
        }

        /// <summary>
        /// Same Is_Uniq criterion, for ViewEmployee.
        /// </summary>
        public static void ApplyProductivity(ServicePredicateBuilder<Data.ViewEmployee> predicate)
        {
            if (predicate?.Criteria == null)
                return;

            predicate.SetExpression();

            var sp = predicate;
            var c = predicate.Criteria;
            var p = Expression.Parameter(typeof(ViewEmployee), "row");

            var f = Expression.Property(p, typeof(ViewEmployee).GetProperty("Is_Uniq", BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance));

            sp.And(value: c.And(Expression.Lambda<Func<ViewEmployee, short>>(f, p), OperatorEnum.Equal, Convert.ToInt16(!SupremeSetting.ProductivitySystemIsActve)));
        }

        /// <summary>
        /// Expression form for Employee. It returns null for null input and otherwise joins the
        /// setting constant, the processed predicate and an Is_Uniq test.
        /// </summary>
        public static Expression<Func<Data.Employee, bool>> ApplyProductivity(Expression<Func<Data.Employee, bool>> expression)
        {
            if (expression == null)
                return null;

            var qr1 = Expression.Parameter(typeof(Employee), "q");
            var q1 = Expression.Constant(SupremeSetting.ProductivitySystemIsActve, typeof(bool));

            var l1 = Expression.Lambda<Func<Employee, bool>>(q1, new ParameterExpression[] { qr1 });

            // The caller's predicate first goes through the ApplyNotHourlyWork extension for
            // Employee, and that output is what gets combined.
            expression = expression.ApplyNotHourlyWork();
            var newExpression = l1.And(expression);

            var qr2 = Expression.Parameter(typeof(Employee), "row");

            // Is_Uniq is converted to int so it can be compared with Convert.ToInt32 of the
            // setting. With the setting true, Is_Uniq 0 passes and 1 fails; with it false, the
            // constant already rejects every row.
            var b = Expression.NotEqual(Expression.Convert(Expression.Property(qr2,
                typeof(Employee).GetProperty("Is_Uniq", BindingFlags.IgnoreCase | BindingFlags.Public |
                                                        BindingFlags.Instance)), typeof(int)),
                Expression.Constant(Convert.ToInt32(SupremeSetting.ProductivitySystemIsActve), typeof(int)));

            var l3 = Expression.Lambda<Func<Employee, bool>>(b,
                new ParameterExpression[] { qr2 });

            // Expand inlines the joined lambdas into a single expression over one row parameter.
            return newExpression.And(l3).Expand();
        }
    }
}
