/*
 * Narrows employee queries so that rows whose Emp_Type equals the CardToCardHourContract value are
 * left out. Five overloads take a ServicePredicateBuilder for a given row type: each builds a row
 * => row.Emp_Type selector by reflection and hands it, with a not-equal operator and the enum
 * value, to the builder's existing Criteria, then registers the combined result through
 * AddCriteria. Three overloads take a plain boolean expression instead and return a new expression
 * that ANDs the caller's filter with Emp_Type != that value, expanded through LinqKit. None of the
 * methods keep state of their own; the builder overloads change the builder passed in, while the
 * expression overloads return a new expression.
 */
using System;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using LinqKit;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    ///  ماژول مدیریت پردازه ها
    /// </summary>
    public partial class UtilityComponent : BaseComponent
    {


        #region public static void ApplyNotHourlyWork(ServicePredicateBuilder<Employee> predicate)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static void ApplyNotHourlyWork(ServicePredicateBuilder<Employee> predicate)
        {
            // A null builder or a builder without Criteria is left untouched with no error, so the
            // exclusion is silently not applied in that case.
            if (predicate?.Criteria == null) return;
            var criteria = predicate.Criteria;
            // The selector is assembled by hand as row => row.Emp_Type so it stays an expression
            // tree that the criteria machinery can inspect, rather than a compiled delegate.
            var paramExpression = Expression.Parameter(typeof(Employee), "row");
            // GetProperty returns null when Employee has no public Emp_Type property, and
            // MakeMemberAccess then throws, so renaming the property breaks this at run time
            // rather than at compile time.
            var empTypeField = Expression.MakeMemberAccess(paramExpression, 
                typeof(Employee).GetProperty(nameof(Employee.Emp_Type)));
            // The lambda is typed Func<Employee, int>, so Emp_Type must be exactly int; a nullable
            // int or another type makes Expression.Lambda throw.
            var lamda =
                Expression.Lambda<Func<Employee, int>>(empTypeField, new ParameterExpression[] { paramExpression });
            // The new condition is ANDed onto the current Criteria and the combined result is
            // passed to AddCriteria, so any conditions already present are kept.
            predicate.AddCriteria(criteria.And(lamda, OperatorEnum.NotEqual, (int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract));
        }
        #endregion


        #region public static void ApplyNotHourlyWork(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static void ApplyNotHourlyWork(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            // The same rules hold as in the Employee overload: a null builder or a missing
            // Criteria means nothing is added.
            if (predicate?.Criteria == null) return;
            var criteria = predicate.Criteria;
            var paramExpression = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
            var empTypeField = Expression.MakeMemberAccess(paramExpression,
                typeof(EmployeeSummaryInformation).GetProperty(nameof(EmployeeSummaryInformation.Emp_Type)));
            var lamda =
                Expression.Lambda<Func<EmployeeSummaryInformation, int>>(empTypeField, paramExpression);
            predicate.AddCriteria(criteria.And(lamda, OperatorEnum.NotEqual, (int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract));
        }
        #endregion


        #region public static void ApplyNotHourlyWork(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static void ApplyNotHourlyWork(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
            if (predicate?.Criteria == null) return;
            var criteria = predicate.Criteria;
            var paramExpression = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
            // nameof only supplies the text "Emp_Type"; the lookup runs on
            // WorkflowEmployeeSummaryInformation itself, so that type needs its own public int
            // property with this name.
            var empTypeField = Expression.MakeMemberAccess(paramExpression,
                typeof(WorkflowEmployeeSummaryInformation).GetProperty(nameof(EmployeeSummaryInformation.Emp_Type)));
            var lamda =
                Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, int>>(empTypeField, paramExpression);
            predicate.AddCriteria(criteria.And(lamda, OperatorEnum.NotEqual, (int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract));
        }
        #endregion


        #region public static void ApplyNotHourlyWork(ServicePredicateBuilder<ViewEmployee> predicate)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static void ApplyNotHourlyWork(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            if (predicate?.Criteria == null) return;
            var criteria = predicate.Criteria;
            var paramExpression = Expression.Parameter(typeof(ViewEmployee), "row");
            // The property is looked up by name on ViewEmployee, whatever class appears inside
            // nameof, and must be an int for the Func<ViewEmployee, int> lambda built next.
            var empTypeField = Expression.MakeMemberAccess(paramExpression,
                typeof(ViewEmployee).GetProperty(nameof(EmployeeSummaryInformation.Emp_Type)));
            var lamda =
                Expression.Lambda<Func<ViewEmployee, int>>(empTypeField, paramExpression);
            predicate.AddCriteria(criteria.And(lamda, OperatorEnum.NotEqual, (int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract));
        }
        #endregion


        #region public static void ApplyNotHourlyWork(ServicePredicateBuilder<SelfEmployee> predicate)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static void ApplyNotHourlyWork(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // For SelfEmployee the steps match the other builder overloads: skip on a null builder
            // or Criteria, select Emp_Type by reflection, then add a not-equal condition.
            if (predicate?.Criteria == null) return;
            var criteria = predicate.Criteria;
            var paramExpression = Expression.Parameter(typeof(SelfEmployee), "row");
            var empTypeField = Expression.MakeMemberAccess(paramExpression,
                typeof(SelfEmployee).GetProperty(nameof(SelfEmployee.Emp_Type)));
            var lamda =
                Expression.Lambda<Func<SelfEmployee, int>>(empTypeField, paramExpression);
            predicate.AddCriteria(criteria.And(lamda, OperatorEnum.NotEqual, (int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract));
        }
        #endregion

        #region public static Expression<Func<Employee, bool>> ApplyNotHourlyWork(Expression<Func<Employee, bool>> expression)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static Expression<Func<Employee, bool>> ApplyNotHourlyWork(Expression<Func<Employee, bool>> expression)
        {
            // The always-true seed gives PredicateBuilder.And a left operand, so the caller's
            // filter ends up as the right side of true && expression.
            Expression<Func<Employee, bool>> criteria = (q) => true;

            // A null input yields null rather than a filter that holds only the Emp_Type
            // exclusion, so callers must check the result before using it.
            if ((expression != null))
            {
                // LinqKit's And reuses the first lambda's parameter and invokes the second lambda
                // on it, which is why Expand is needed before a query provider sees the result.
                var predicate = LinqKit.PredicateBuilder.And(criteria, expression);
                // This row parameter is separate from the seed's q; the later And invokes this
                // lambda on the seed's parameter, so the two names never clash.
                var paramExpression = Expression.Parameter(typeof(Employee), "row");
                var empTypeField = Expression.MakeMemberAccess(paramExpression, typeof(Employee).GetProperty(nameof(Employee.Emp_Type)));
                Expression left = empTypeField;
                // The enum is cast to int so the constant's type matches the int Emp_Type member;
                // Expression.NotEqual throws if the two operand types differ.
                Expression right = Expression.Constant((int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract);
                Expression where = Expression.NotEqual(left, right);
                // For an input such as e => e.A, the expanded result behaves like q => true && q.A
                // && q.Emp_Type != (int)CardToCardHourContract, with the invocations inlined.
                return LinqKit.PredicateBuilder.And(predicate, Expression.Lambda<Func<Employee, bool>>(where, new ParameterExpression[] { paramExpression })).Expand();
            }

            // This line is reached only when expression is null.
            return null;
        }
        #endregion



        #region public static Expression<Func<EmployeeSummaryInformation, bool>> ApplyNotHourlyWork(Expression<Func<EmployeeSummaryInformation, bool>> expression)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static Expression<Func<EmployeeSummaryInformation, bool>> ApplyNotHourlyWork(Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            Expression<Func<EmployeeSummaryInformation, bool>> criteria = (q) => true;

            if ((expression != null))
            {
                // The caller's expression is ANDed after the true seed, so its own conditions run
                // first and the Emp_Type exclusion is appended last.
                var predicate = LinqKit.PredicateBuilder.And(criteria, expression);
                var paramExpression = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
                var empTypeField = Expression.MakeMemberAccess(paramExpression, typeof(EmployeeSummaryInformation).GetProperty(nameof(EmployeeSummaryInformation.Emp_Type)));
                Expression left = empTypeField;
                Expression right = Expression.Constant((int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract);
                Expression where = Expression.NotEqual(left, right);
                // Expand removes the Invoke nodes left by the two And calls, giving a single
                // lambda body that can be translated without invocation expressions.
                return LinqKit.PredicateBuilder.And(predicate, Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(where, new ParameterExpression[] { paramExpression })).Expand();
            }

            return null;
        }
        #endregion

        #region public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplyNotHourlyWork(Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)

        /// <summary>
        /// فیلتر کردن پرسنل غیر ساعتی
        /// </summary>
        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplyNotHourlyWork(Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            // The workflow overload follows the same seed, combine and expand sequence as the
            // Employee and EmployeeSummaryInformation versions.
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> criteria = (q) => true;

            if ((expression != null))
            {
                var predicate = LinqKit.PredicateBuilder.And(criteria, expression);
                var paramExpression = Expression.Parameter(typeof(WorkflowEmployeeSummaryInformation), "row");
                // The property is found by name on WorkflowEmployeeSummaryInformation and must be
                // an int so that NotEqual against the int constant is valid.
                var empTypeField = Expression.MakeMemberAccess(paramExpression, typeof(WorkflowEmployeeSummaryInformation).GetProperty(nameof(WorkflowEmployeeSummaryInformation.Emp_Type)));
                Expression left = empTypeField;
                Expression right = Expression.Constant((int)EmpTypeInsuranceTypeEnumeration.CardToCardHourContract);
                Expression where = Expression.NotEqual(left, right);
                return LinqKit.PredicateBuilder.And(predicate, Expression.Lambda<Func<WorkflowEmployeeSummaryInformation, bool>>(where, new ParameterExpression[] { paramExpression })).Expand();
            }

            // As in the other expression overloads, a null input returns null instead of the
            // exclusion on its own.
            return null;
        }
        #endregion


    }
}
