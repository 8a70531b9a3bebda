/*
 * Searches employee rows and summary rows, and counts rows for reemployment, by adding equality
 * filters to a caller-supplied predicate builder before running the query. Each filter is built as
 * an expression tree of the form row => row.Property, then ANDed onto the builder's existing
 * criteria with an Equal operator. The builder is changed in place, so the caller's builder keeps
 * the added filters after the call.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using System.Linq.Expressions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Returns view employees that match the predicate, narrowed by optional Sys_Active and
        /// IsCut values.
        /// </summary>
        public List<ViewEmployee> PublicSearchForCurrentUserEmployeeNotActiveApplied(
            ServicePredicateBuilder<ViewEmployee> predicate, bool? sysActive, bool? isCut)
        {

            #region sysActive
            // A null flag adds no filter. For example, sysActive = true and isCut = null adds only
            // Sys_Active == true.
            if (sysActive.HasValue)
            {
                ParameterExpression row = Expression.Parameter(typeof(ViewEmployee), "row");
                // The getter is found by its name. If it is missing, GetMethod returns null and
                // Expression.Property throws ArgumentNullException.
                MemberExpression property =
                    Expression.Property(row, typeof(ViewEmployee).GetMethod("get_Sys_Active"));
                ParameterExpression[] parameters = new ParameterExpression[] { row };
                // The builder's criteria are replaced by its current criteria ANDed with the new
                // comparison, so earlier conditions are kept.
                predicate.Criteria(predicate.Criteria<ViewEmployee>()
                    .And<bool>(Expression.Lambda<Func<ViewEmployee, bool>>(property, parameters), OperatorEnum.Equal, sysActive.Value));
            } 
            #endregion sysActive

            #region isCut
            if (isCut.HasValue)
            {
                ParameterExpression row = Expression.Parameter(typeof(ViewEmployee), "row");
                MemberExpression property =
                    Expression.Property(row, typeof(ViewEmployee).GetMethod("get_IsCut"));
                ParameterExpression[] parameters = new ParameterExpression[] { row };
                predicate.Criteria(predicate.Criteria<ViewEmployee>()
                    .And<bool>(Expression.Lambda<Func<ViewEmployee, bool>>(property, parameters), OperatorEnum.Equal, isCut.Value));
            }
            #endregion isCut

            // ToList runs the query and returns the materialized rows.
            return GetViewEmployees(predicate).ToList();
        }

        public List<EmployeeSummaryInformation> PublicSearchForCurrentUserEmployeeSummaryInformation(
            ServicePredicateBuilder<EmployeeSummaryInformation> predicate, bool? sysActive, bool? isCut)
        {
            // Unlike the view-employee search, this search calls Sort on the builder before any
            // filters are added.
            predicate.Sort();

            #region sysActive
            if (sysActive.HasValue)
            {
                ParameterExpression row = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
                MemberExpression property =
                    Expression.Property(row, typeof(EmployeeSummaryInformation).GetMethod("get_Sys_Active"));
                ParameterExpression[] parameters = new ParameterExpression[] { row };
                predicate.Criteria(predicate.Criteria<EmployeeSummaryInformation>()
                    .And<bool>(Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(property, parameters), OperatorEnum.Equal, sysActive.Value));
            } 
            #endregion sysActive

            #region isCut
            if (isCut.HasValue)
            {
                ParameterExpression row = Expression.Parameter(typeof(EmployeeSummaryInformation), "row");
                MemberExpression property =
                    Expression.Property(row, typeof(EmployeeSummaryInformation).GetMethod("get_IsCut"));
                ParameterExpression[] parameters = new ParameterExpression[] { row };
                predicate.Criteria(predicate.Criteria<EmployeeSummaryInformation>()
                    .And<bool>(Expression.Lambda<Func<EmployeeSummaryInformation, bool>>(property, parameters), OperatorEnum.Equal, isCut.Value));
            } 
            #endregion isCut

            // The same optional filters are applied as in the view-employee search, but the query
            // runs against the summary rows.
            return GetEmployeeSummaries(predicate).ToList();
        }


        public int GetCountForReemployment(ServicePredicateBuilder<ViewEmployee> predicate)
        {
            // Validation runs on the predicate as passed in, before the IsCut filter is added.
            UtilityComponent.ValidatePredicate(predicate);

            #region IsReemployment
            ParameterExpression row = Expression.Parameter(typeof(ViewEmployee), "row");
            MemberExpression property =
                Expression.Property(row, typeof(ViewEmployee).GetMethod("get_IsCut"));
            ParameterExpression[] parameters = new ParameterExpression[] { row };
            // This filter is always added, so only rows with IsCut == false are counted.
            predicate.Criteria(predicate.Criteria<ViewEmployee>()
                .And(Expression.Lambda<Func<ViewEmployee, bool>>(property, parameters), OperatorEnum.Equal, false)); 
            #endregion IsReemployment

            // The builder is marked as a count query before it is handed to GetViewEmployees.
            predicate.CountQuery();
            var res = GetViewEmployees(predicate);
            return res.Count();
        }
    }

}
