/*
 * Adds record filters to employee queries. ApplySysActive keeps rows whose Sys_Active is true, and
 * ApplyIsCut keeps rows whose IsCut is false. Each filter comes in two forms: LINQ expression
 * trees, combined with LinqKit's And and then expanded, or ServicePredicateBuilder criteria, which
 * are replaced on the builder the caller passes in. Expression overloads return null for null
 * input. Builder overloads leave a builder with null Criteria untouched.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Linq.Expressions;

    using LinqKit;

    using global::Dalnoro.Business.Shared.Cache;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;

    public partial class UtilityComponent : BaseComponent
    {
        #region Sys_Active

        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplySysActive(
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            // Seeds the chain with an always-true lambda so And has a left operand. Since true &&
            // x equals x, the seed does not change which rows match.
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> sysExp = q => true;

            // A null caller predicate yields null rather than a filter that checks only
            // Sys_Active, so callers that pass null get no filtering at all.
            if (expression != null)
            {
                var mixed = sysExp.And(expression);
                // Expand inlines the invocations that And builds, which leaves one flat lambda
                // that query providers can translate. For example, e => e.Age > 30 becomes roughly
                // e => true && e.Age > 30 && e.Sys_Active.
                return LinqKit.ExtensionsCore.Expand<Func<WorkflowEmployeeSummaryInformation, bool>>(
                    mixed.And(row => row.Sys_Active));
            }

            return null;
        }

        public static Expression<Func<ViewEmployee, bool>> ApplySysActive(
            Expression<Func<ViewEmployee, bool>> expression)
        {
            Expression<Func<ViewEmployee, bool>> sysExp = q => true;

            if (expression != null)
            {
                var mixed = sysExp.And(expression);
                return LinqKit.ExtensionsCore.Expand<Func<ViewEmployee, bool>>(
                    mixed.And(row => row.Sys_Active));
            }

            return null;
        }

        /// <summary>
        /// Works the same way for cached employee rows; the resulting expression can also be
        /// compiled for use in memory.
        /// </summary>
        public static Expression<Func<EmployeeCache, bool>> ApplySysActive(
            Expression<Func<EmployeeCache, bool>> expression)
        {
            Expression<Func<EmployeeCache, bool>> sysExp = q => true;

            if (expression != null)
            {
                var mixed = sysExp.And(expression);
                return LinqKit.ExtensionsCore.Expand<Func<EmployeeCache, bool>>(
                    mixed.And(row => row.Sys_Active));
            }

            return null;
        }

        public static void ApplySysActive(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // A missing builder or missing Criteria returns early instead of creating criteria, so
            // the builder stays unfiltered.
            if (predicate?.Criteria == null)
            {
                return;
            }

            Criteria<SelfEmployee> criteria = predicate.Criteria;

            // The result of And is stored back on the builder, so the caller's own builder now
            // includes the Sys_Active equals true term.
            predicate.Criteria = criteria.And<bool>(
                row => row.Sys_Active,
                OperatorEnum.Equal,
                true);
        }

        public static Expression<Func<SelfEmployee, bool>> ApplySysActive(
            Expression<Func<SelfEmployee, bool>> expression)
        {
            Expression<Func<SelfEmployee, bool>> sysExp = q => true;

            if (expression != null)
            {
                Expression<Func<SelfEmployee, bool>> mixed = sysExp.And(expression);
                return LinqKit.ExtensionsCore.Expand<Func<SelfEmployee, bool>>(
                    mixed.And(row => row.Sys_Active));
            }

            return null;
        }

        #endregion

        #region IsCut

        /// <summary>
        /// Adds IsCut equal to false, which excludes cut rows, by the same null check and
        /// write-back as the builder form of ApplySysActive.
        /// </summary>
        public static void ApplyIsCut(ServicePredicateBuilder<Employee> predicate)
        {
            if (predicate?.Criteria == null)
            {
                return;
            }

            Criteria<Employee> criteria = predicate.Criteria;

            predicate.Criteria = criteria.And<bool>(
                row => row.IsCut,
                OperatorEnum.Equal,
                false);
        }

        public static void ApplyIsCut(ServicePredicateBuilder<EmployeeSummaryInformation> predicate)
        {
            if (predicate?.Criteria == null)
            {
                return;
            }

            Criteria<EmployeeSummaryInformation> criteria = predicate.Criteria;

            predicate.Criteria = criteria.And<bool>(
                row => row.IsCut,
                OperatorEnum.Equal,
                false);
        }

        /// <summary>
        /// Makes no change to the builder, so workflow summary queries get no IsCut term from this
        /// method.
        /// </summary>
        public static void ApplyIsCut(ServicePredicateBuilder<WorkflowEmployeeSummaryInformation> predicate)
        {
        }

        public static void ApplyIsCut(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            if (predicate?.Criteria == null)
            {
                return;
            }

            Criteria<ViewEmployee> criteria = predicate.Criteria;

            predicate.Criteria = criteria.And<bool>(
                row => row.IsCut,
                OperatorEnum.Equal,
                false);
        }

        /// <summary>
        /// Hands back the given expression as is, including null; no IsCut term is added in this
        /// form.
        /// </summary>
        public static Expression<Func<Employee, bool>> ApplyIsCut(Expression<Func<Employee, bool>> expression)
        {
            return expression;
        }

        public static Expression<Func<EmployeeSummaryInformation, bool>> ApplyIsCut(
            Expression<Func<EmployeeSummaryInformation, bool>> expression)
        {
            return expression;
        }

        public static Expression<Func<WorkflowEmployeeSummaryInformation, bool>> ApplyIsCut(
            Expression<Func<WorkflowEmployeeSummaryInformation, bool>> expression)
        {
            return expression;
        }

        public static Expression<Func<ViewEmployee, bool>> ApplyIsCut(Expression<Func<ViewEmployee, bool>> expression)
        {
            return expression;
        }

        /// <summary>
        /// Like the other expression forms of ApplyIsCut, it returns its input unchanged.
        /// </summary>
        public static Expression<Func<EmployeeCache, bool>> ApplyIsCut(
            Expression<Func<EmployeeCache, bool>> expression)
        {
            return expression;
        }

        #endregion
    }
}
