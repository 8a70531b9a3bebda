/*
 * Narrows an employee search by two optional flags, then returns either the matching employee
 * numbers or only how many rows match. Overloads accept a predicate builder over either the
 * employee view or the employee summary records, and each applies identical steps.
 * PredicateExtention.CheckViewEmployee runs first, then Sys_Active and IsCut equality conditions
 * are ANDed onto the builder's Criteria. The builder is then passed to GetViewEmployees or
 * GetEmployeeSummaries. Because Criteria is reassigned on the passed-in builder, the caller's
 * builder still holds the added conditions afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        public List<int> PublicSearchForCurrentUserEmployeeNumberNotActiveApplied(ServicePredicateBuilder<ViewEmployee> predicate,
            bool? sysActive, bool? isCut)
        {
            // A null builder yields null, not an empty list, so callers must tell "no search"
            // apart from "no matches".
            if (predicate == null)
                return null;

            PredicateExtention.CheckViewEmployee(predicate);

            #region sysActive
            // A null flag adds no condition on that column; for example, sysActive=false with
            // isCut=null filters only on Sys_Active == false.
            if (sysActive.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                // And returns the combined criteria, which must be stored back into the builder or
                // the condition is lost.
                predicate.Criteria = newCriteria2.And<bool>(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
            }
            #endregion
            #region isCut
            if (isCut.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                // Chained after the Sys_Active condition, so when both flags are given a row must
                // satisfy both.
                predicate.Criteria = newCriteria2.And<bool>(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
            }
            #endregion

            var queryable = GetViewEmployees(predicate);

            return queryable.Select(row => row.Emp_No).ToList();
        }

        /// <summary>
        /// Same steps as the view overload, but the query comes from GetEmployeeSummaries.
        /// </summary>
        public List<int> PublicSearchForCurrentUserEmployeeNumberNotActiveApplied(ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            bool? sysActive, bool? isCut)
        {
            if (predicate == null)
                return null;

            PredicateExtention.CheckViewEmployee(predicate);

            #region sysActive
            if (sysActive.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                predicate.Criteria = newCriteria2.And<bool>(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
            }
            #endregion
            #region isCut
            if (isCut.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                predicate.Criteria = newCriteria2.And<bool>(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
            }
            #endregion

            var queryable = GetEmployeeSummaries(predicate);

            return queryable.Select(row => row.Emp_No).ToList();
        }

        /// <summary>
        /// Uses the same source and filters as the matching list overload, so for the same inputs
        /// the count equals that list's length.
        /// </summary>
        public int PublicSearchForCurrentUserEmployeeCountNotActiveApplied(ServicePredicateBuilder<ViewEmployee> predicate,
            bool? sysActive, bool? isCut)
        {
            PredicateExtention.CheckViewEmployee(predicate);

            #region sysActive
            if (sysActive.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                predicate.Criteria = newCriteria2.And<bool>(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
            }
            #endregion
            #region isCut
            if (isCut.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                predicate.Criteria = newCriteria2.And<bool>(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
            }
            #endregion

            return GetViewEmployees(predicate).Count();
        }

        /// <summary>
        /// Counts rows from GetEmployeeSummaries after adding the same optional filters.
        /// </summary>
        public int PublicSearchForCurrentUserEmployeeCountNotActiveApplied(ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            bool? sysActive, bool? isCut)
        {
            PredicateExtention.CheckViewEmployee(predicate);

            #region sysActive
            if (sysActive.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                predicate.Criteria = newCriteria2.And<bool>(row => row.Sys_Active, OperatorEnum.Equal, sysActive.Value);
            }
            #endregion
            #region isCut
            if (isCut.HasValue)
            {
                var newCriteria2 = predicate.Criteria;
                predicate.Criteria = newCriteria2.And<bool>(row => row.IsCut, OperatorEnum.Equal, isCut.Value);
            }
            #endregion

            return GetEmployeeSummaries(predicate).Count();
        }
    }
}
