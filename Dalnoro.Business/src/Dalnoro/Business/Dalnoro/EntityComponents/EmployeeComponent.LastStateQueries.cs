/*
 * Builds employee log queries and summary queries, limited to the employees visible to the current
 * user. The predicate-based methods need a user id. They get visible employee numbers from
 * GetMyEmployeesEmpNoes and add an Emp_No "In" condition unless that list is as long as the whole
 * employee cache. The last-state methods first collect employee ids from GetLastStateInLog for the
 * given date and add an Id "In" condition. They then pass the builder to the visibility-limited
 * query, or to QueryAllEmployees in the case of QueryEmployeesByLastStateId. Conditions are added
 * to the caller's builder in place, so that builder keeps them after the call.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Common;
using Dalnoro.Data;
using MD.PersianDateTime;
using LinqKit;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Business.Shared.Cache;
using ServiceShared.ServiceLayerShared;

// ReSharper disable once CheckNamespace
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        #region Get

        /// <summary>
        ///     بازگشت کارمندانی که تحت سرپرستی فردی قرار دارند
        /// </summary>
        private IQueryable<ViewLogEmployee> QueryEmployeesByPredicate(
            ServicePredicateBuilder<ViewLogEmployee> _CriteriaBuilder)
        {
            // A null builder is rejected with the filter-invalid status before anything else is
            // checked.
            if (_CriteriaBuilder == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            var _UserId = this.ServiceBehavior.UserId;
            // Without a user id the call fails as access denied, and no data object or query is
            // created.
            if (!_UserId.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedAccessDenied);
            }

            var _EmployeeBusinessObject = new ViewLogEmployeeBusinessObject(this.GetDataObject(), this.ServiceBehavior);
            var _EmpNoes = this.GetMyEmployeesEmpNoes();
            // An empty visible set gives an empty in-memory queryable, so the caller's own filter
            // never reaches the data layer.
            if (_EmpNoes.IsCollectionNullOrEmpty())
            {
                return Enumerable.Empty<ViewLogEmployee>().AsQueryable();
            }

            var _EmpNoesLength = _EmpNoes.Count;
            Expression<Func<EmployeeCache, bool>> _lambda = row => true;
            // The counts are compared, not the contents. For example, 250 visible numbers against
            // 250 cached employees means no Emp_No restriction is added and the builder is used
            // exactly as passed.
            if (_EmpNoesLength == this.ToCacheList(_lambda).Count())
            {
                return _EmployeeBusinessObject.GetAllWithServicePredicateBuilder(_CriteriaBuilder);
            }

            // This mutates the passed builder. The Emp_No condition is joined with And to whatever
            // conditions it already holds.
            _CriteriaBuilder.And(entity => entity.Emp_No, OperatorEnum.In, _EmpNoes);
            return _EmployeeBusinessObject.GetAllWithServicePredicateBuilder(_CriteriaBuilder);
        }

        private IQueryable<ViewLogEmployee> QueryEmployeesByLastState(MD.PersianDateTime.PersianDateTime currentLogDate,
            ServicePredicateBuilder<ViewLogEmployee> _CriteriaBuilder)
        {
            // Besides null, a builder whose CreateFilter returns null is also rejected.
            if (_CriteriaBuilder == null || _CriteriaBuilder.CreateFilter() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            // The log is queried with null as its first argument and the given date. ToList fixes
            // the ids before they are added to the builder.
            var _EmpIds =
                this.GetLastStateInLog(null, currentLogDate).Select(p => p.EmployeeId).ToList();
            _CriteriaBuilder.And(entity => entity.Id, OperatorEnum.In, _EmpIds);
            // The Id condition is added first, then the visibility checks of
            // QueryEmployeesByPredicate apply on top of it.
            return this.QueryEmployeesByPredicate(_CriteriaBuilder);
        }

        private IQueryable<ViewLogEmployee> QueryEmployeesByLastStateId(
            MD.PersianDateTime.PersianDateTime currentLogDate, ServicePredicateBuilder<ViewLogEmployee> _CriteriaBuilder)
        {
            if (_CriteriaBuilder == null || _CriteriaBuilder.CreateFilter() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            var _EmpIds =
                this.GetLastStateInLog(null, currentLogDate)
                    .Select(p => p.EmployeeId).ToList();
            _CriteriaBuilder.And(entity => entity.Id, OperatorEnum.In, _EmpIds);

            // Unlike QueryEmployeesByLastState, this ends in QueryAllEmployees. No user-id check
            // or Emp_No restriction is applied to the result.
            return this.QueryAllEmployees(_CriteriaBuilder);
        }

        #region Expansion Dependend

        private IQueryable<ViewLogEmployee> QueryAllEmployees(
            ServicePredicateBuilder<ViewLogEmployee> builder)
        {
            if (builder == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            // Only the builder is checked. It is passed straight to the view business object with
            // no visibility filtering.
            return new ViewLogEmployeeBusinessObject(this.GetDataObject(), this.ServiceBehavior)
                .GetAllWithServicePredicateBuilder(builder);
        }

        private IQueryable<ViewLogEmployee> QueryAllEmployees(
            Expression<Func<ViewLogEmployee, bool>> predicate)
        {
            if (predicate == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            // LinqKit's Expand inlines any invoked sub-expressions in the predicate before it is
            // handed to GetAllWithoutViewExpansionDependency with the default expansion type.
            return new ViewLogEmployeeBusinessObject(this.GetDataObject(), this.ServiceBehavior)
                .GetAllWithoutViewExpansionDependency(predicate.Expand(), ExpansionType.Default);
        }

        #endregion

        #endregion

        #region Report

        /// <summary>
        /// Same steps as QueryEmployeesByPredicate, but over the summary-information view and its
        /// business object.
        /// </summary>
        private IQueryable<ViewLogEmployeeSummaryInformation> QuerySummaryInformation(
            ServicePredicateBuilder<ViewLogEmployeeSummaryInformation> _CriteriaBuilder)
        {
            if (_CriteriaBuilder == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            var _UserId = this.ServiceBehavior.UserId;
            if (!_UserId.HasValue)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedAccessDenied);
            }

            var _EmployeeBusinessObject =
                new ViewLogEmployeeSummaryInformationBusinessObject(this.GetDataObject(), this.ServiceBehavior);
            var _EmpNoes = this.GetMyEmployeesEmpNoes();
            if (_EmpNoes.IsCollectionNullOrEmpty())
            {
                return Enumerable.Empty<ViewLogEmployeeSummaryInformation>().AsQueryable();
            }

            var _EmpNoesLength = _EmpNoes.Count;
            Expression<Func<EmployeeCache, bool>> _lambda = row => true;
            // As above, a visible list matching the cache count leaves the builder without an
            // Emp_No condition.
            if (_EmpNoesLength == this.ToCacheList(_lambda).Count())
            {
                return _EmployeeBusinessObject.GetAllWithServicePredicateBuilder(_CriteriaBuilder);
            }

            _CriteriaBuilder.And(entity => entity.Emp_No, OperatorEnum.In, _EmpNoes);
            return _EmployeeBusinessObject.GetAllWithServicePredicateBuilder(_CriteriaBuilder);
        }

        private IQueryable<ViewLogEmployeeSummaryInformation> QuerySummaryByLastState(
            MD.PersianDateTime.PersianDateTime currentLogDate,
            ServicePredicateBuilder<ViewLogEmployeeSummaryInformation> _CriteriaBuilder)
        {
            if (_CriteriaBuilder == null || _CriteriaBuilder.CreateFilter() == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedServiceFilterInvalid);
            }

            // The ids come from the same GetLastStateInLog call used for the employee queries, so
            // both report on the same last-state set for a date.
            var _EmpIds =
                this.GetLastStateInLog(null, currentLogDate)
                    .Select(p => p.EmployeeId).ToList();
            _CriteriaBuilder.And(entity => entity.Id, OperatorEnum.In, _EmpIds);
            // The result also goes through the user-id and visibility checks of
            // QuerySummaryInformation.
            return this.QuerySummaryInformation(_CriteriaBuilder);
        }

        #endregion
    }
}
