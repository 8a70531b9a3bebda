/*
 * Query helpers for Mor_Mam records and employee remain summaries.
 * GetRemainKardexExtendedInformation builds one record per remain summary, fills in name, family
 * and code from a second lookup, then returns the records in the caller's id order. The Filter
 * methods take employee ids from EmployeeComponent's cache, add an "Emp_No in ids" condition to
 * the caller's predicate builder, and pass it to businessObject. The ref-number getters and
 * QueryMorMams use the same businessObject queryable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common.Predicate;
using LinqKit;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        internal List<RemainKardexExtendedInformation> GetRemainKardexExtendedInformation(List<int> employeeIds, 
            MD.PersianDateTime.PersianDateTime date, bool includeTemporaryEmployees)
        {
            var resultList = new List<RemainKardexExtendedInformation>();
            // A null or empty id list returns an empty list before any summary or code lookup
            // runs.
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeIds))
                return resultList;

            foreach(var summary in GetRemaindSummaryList(employeeIds, date, includeTemporaryEmployees))
            {
                var info = new RemainKardexExtendedInformation();
                info.EmployeeId = summary.EmployeeId;
                info.Serial = summary.Serial;
                info.AnnualPermissionAvailable = summary.AnnualPermissionAvailable;
                resultList.Add(info);
            }
            var employeesSummaryList = resultList.Select(t => t.EmployeeId).ToList();
            // Names and codes are fetched in one batch for all ids that produced a summary, not
            // one call per employee.
            var clvInfoList = GetClevInfoList(employeesSummaryList);
            foreach(var item in resultList)
            {
                // A summary with no matching code entry aborts the whole call, with the offending
                // id appended to the error message.
                var clvInfo = clvInfoList.FirstOrDefault(x => x.EmployeeId == item.EmployeeId);
                if (clvInfo == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Unsuccessful, EmployeeResources.ErrorRetrievingEmployeeExtendedInformation + item.EmployeeId);
                }
                var employeeInfo = clvInfo;
                item.Name = employeeInfo.Name;
                item.Family = employeeInfo.Family;
                item.ClvCode = employeeInfo.ClvCode;
            }

            // The join orders results by the input ids and drops ids that had no summary. For
            // example, ids [7, 3] with summaries built as [3, 7] come back as [7, 3]. An id
            // repeated in the input yields its record twice.
            return employeeIds.Join(resultList, x => x, y => y.EmployeeId, (x, y) => y).ToList();
        }

        internal Mor_Mam GetFirstMorMamByRefNumber(long refNumber, List<string> includedProperties = null)
        {
            Expression<Func<Mor_Mam, bool>> specByRefNumber = row => row.RefNumber == refNumber;
            return QueryMorMams(specByRefNumber, includedProperties).FirstOrDefault();
        }

        internal Mor_Mam GetFirstMorMamByRefNumberWithEmployee(long refNumber, List<string> includedProperties = null)
        {
            Expression<Func<Mor_Mam, bool>> specificationByRefNumber = row => row.RefNumber == refNumber;
            // This uses the same ref-number match as GetFirstMorMamByRefNumber, but goes through
            // the employee filter. A row whose Emp_No is outside the cached employee list gives
            // null.
            return FilterMorMamsByEmployee(specificationByRefNumber, includedProperties).FirstOrDefault();
        }

        internal IQueryable<Mor_Mam> FilterMorMamsByEmployee(ServicePredicateBuilder<Mor_Mam> servicePredicateBuilder)
        {
            if (servicePredicateBuilder == null)
                throw new InputParameterValidationException(OperationResultStatus.ParameterIsRequired);

            var userIdCookie = ProcessContext.UserIdCookie;
            // The call fails here, before any employee lookup, when the cookie carries no user id.
            if (!userIdCookie.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserIdNotFoundInCookie);

            var employeeComponent = EmployeeComponent.Instance(Database, ProcessContext);
            try
            {
                // The ids are materialised with ToList, so the condition built below holds plain
                // values. The component can then be disposed before the returned queryable is
                // enumerated.
                var employeeList = employeeComponent.GetEmployeeCaches(row => true)
                    .Select(t => t.EmployeeId).ToList();

                if (CollectionHelper.IsCollectionNullOrEmpty(employeeList)) 
                    return Enumerable.Empty<Mor_Mam>().AsQueryable();

                // This changes the caller's builder, so the added employee condition remains on it
                // after the call.
                servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(entity => entity.Emp_No, OperatorEnum.In, employeeList);
                return businessObject.GetQueryable(servicePredicateBuilder);
            }
            finally
            {
                // Disposal is in finally, so the component is released even when the cache lookup
                // or query building throws.
                employeeComponent?.Dispose();
            }
        }

        internal IQueryable<Mor_Mam> FilterMorMamsByEmployeeStatus(ServicePredicateBuilder<Mor_Mam> servicePredicateBuilder)
        {
            if (servicePredicateBuilder == null)
                throw new InputParameterValidationException(OperationResultStatus.ParameterIsRequired);

            var userIdCookie = ProcessContext.UserIdCookie;
            if (!userIdCookie.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.UserIdNotFoundInCookie);

            var employeeComponent = EmployeeComponent.Instance(Database, ProcessContext);
            try
            {
                // The only difference from FilterMorMamsByEmployee is this source, which limits
                // ids to active cached employees.
                var employeeList = employeeComponent.FindActiveCachedEmployees(row => true)
                    .Select(t => t.EmployeeId).ToList();

                if (CollectionHelper.IsCollectionNullOrEmpty(employeeList))
                    return Enumerable.Empty<Mor_Mam>().AsQueryable();

                servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(entity => entity.Emp_No, OperatorEnum.In, employeeList);
                return businessObject.GetQueryable(servicePredicateBuilder);
            }
            finally
            {
                employeeComponent?.Dispose();
            }
        }

        internal IQueryable<Mor_Mam> QueryMorMams(Expression<Func<Mor_Mam, bool>> expression, List<string> includedProperties = null)
        {
            // Expand inlines LinqKit predicate invocations so the query provider receives a plain
            // expression tree it can translate.
            return businessObject.GetQueryable(expression.Expand(), includedProperties);
        }
    }
}
