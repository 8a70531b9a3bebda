/*
 * Saves edited employee rows in bulk. Each save method takes the distinct IDs of the incoming rows
 * and reloads the full employee records through a filter: the roll-call list when isAbsence is
 * set, extra info otherwise. It copies modifier fields from the incoming rows, then bulk-updates
 * the records and saves branch and calculation dates inside one transaction. The summary variant
 * then pushes each saved status into the matching cache entry. The ApplyActiveFilter overloads set
 * an active flag on paging data, a filter or a cache predicate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using MD.PersianDateTime;
using Microsoft.CSharp.RuntimeBinder;
using OfficeOpenXml;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {

        internal bool SaveNewEmployeesWithFloatingTypes(List<NewEmployeeFloatingType> empList, bool isAbsence)
        {
            // Null or empty input counts as success, so no query or transaction is started.
            if (CollectionHelper.IsCollectionNullOrEmpty(empList))
                return true;

            // Distinct keeps the ID filter from repeating an employee; incoming rows for IDs 5, 5
            // and 7 give the list [5, 7].
            var empNoList = empList.Select(row => row.Emp_ID).Distinct().ToList();
            var empFilter = new NewEmployeeFilter { Emp_ID_List = empNoList };
            var pagingData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>
            {
                Filter = empFilter
            };
            pagingData = ApplyEmployeeSearchPaging(pagingData);
            // The reloaded records, not the incoming rows, are what gets written; only the
            // modifier and date fields come from the input.
            List<NewDalnoroEmployee> updatedEmpList = isAbsence ? GetRollCallList(pagingData) : GetEmployeeExtraInfo(pagingData);
            foreach (var updatedEmp in updatedEmpList)
            {
                // First throws if a reloaded employee has no incoming row with its ID; when IDs
                // repeat, the earliest incoming row supplies the values.
                var dbEmployee = empList.First(row => row.Emp_ID == updatedEmp.Emp_ID);
                updatedEmp.Sys_Modifier = dbEmployee.Sys_Modifier;
                updatedEmp.Sys_Last_Modified = dbEmployee.Sys_Date;

                // Every record is validated before the transaction opens, so one invalid account
                // stops the whole batch with nothing written, and only the first failing status is
                // reported.
                List<OperationResultStatus> validationResults = ValidateEmployeeAccount(updatedEmp, false);
                if (!CollectionHelper.IsCollectionNullOrEmpty(validationResults))
                    throw new DalnoroException(validationResults.First(), Resource.NewEmployee, (Exception)null,
                        "Employee account is not valid");
            }

            // The bulk update and the branch and date save share this transaction; if either
            // throws, Complete is skipped and neither is committed.
            using (var transaction = DataLayerContext.Ins.GetDbTransaction())
            {
                EmployeeFacade.Instance.BulkUpdateEmployees(GetBehavior(), updatedEmpList);
                SaveBranchAndCalcDatesForEmployees(updatedEmpList.Select(row => row.Emp_ID).ToList(), PersianDateTime.Now);
                transaction.Complete();
            }
            return true;
        }

        internal bool SaveNewEmployeesFromSummaries(List<NewDalnoroEmployeeSummary> empSummaryList, bool isAbsence)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(empSummaryList))
                return true;

            var empNoList = empSummaryList.Select(row => row.Emp_ID).Distinct().ToList();
            var empFilter = new NewEmployeeFilter { Emp_ID_List = empNoList };
            var pagingData = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>
            {
                Filter = empFilter
            };
            // Uses a different paging adjustment from the floating-type save, so the set of
            // reloaded employees can differ for the same IDs.
            pagingData = ApplyEmpTypeFilterToPagingAlt(pagingData);
            List<NewDalnoroEmployee> updatedEmpList = isAbsence ? GetRollCallList(pagingData) : GetEmployeeExtraInfo(pagingData);
            foreach (var updatedEmp in updatedEmpList)
            {
                var dbEmployee = empSummaryList.First(row => row.Emp_ID == updatedEmp.Emp_ID);
                updatedEmp.Sys_Modifier = dbEmployee.Sys_Modifier;
            }

            using (var transaction = DataLayerContext.Ins.GetDbTransaction())
            {
                EmployeeFacade.Instance.BulkUpdateEmployees(GetBehavior(), updatedEmpList);
                SaveBranchAndCalcDatesForEmployees(updatedEmpList.Select(row => row.Emp_ID).ToList(), PersianDateTime.Now);
                transaction.Complete();
            }

            // Cache updates run after the commit, so a failure here releases the progress table
            // and rethrows while the database changes remain saved.
            try
            {
                foreach (var emp in updatedEmpList)
                {
                    // Cache entries are matched by employee number rather than ID, and only the
                    // first match is updated.
                    var deptCache = ListEmployeeCaches(row => row.Emp_No == emp.Emp_No).FirstOrDefault();
                    if (deptCache != null)
                    {
                        deptCache.UpdateStatus(emp.Emp_Status);
                    }
                }
            }
            catch (Exception ex)
            {
                ProgressCache.ReleaseProgressTable();
                throw new DalnoroException(OperationResultStatus.Unsuccessful, Resource.NewEmployee, ex,
                    "Employee number can not detemined");
            }

            return true;
        }

        internal static PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> ApplyActiveFilter(
            PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> pagingData, bool isActive)
        {
            // The given paging data is changed in place and returned; a new instance is built only
            // when null is passed.
            if (pagingData != null)
            {
                pagingData.Filter = ApplyActiveFilter(pagingData.Filter, isActive);
                return pagingData;
            }

            var result = new PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration>();
            result.Filter = ApplyActiveFilter((NewEmployeeFilter)null, isActive);
            return result;
        }

        internal static NewEmployeeFilter ApplyActiveFilter(NewEmployeeFilter filter, bool isActive)
        {
            var result = filter;
            if (filter == null)
                result = new NewEmployeeFilter();
            // Overwrites any active flag already set on the filter.
            result.Sys_Active = isActive;
            return result;
        }

        internal static Expression<Func<EmployeeCache, bool>> ApplyActiveFilter(Expression<Func<EmployeeCache, bool>> whereClause, bool isActive)
        {
            // An always-true seed lets PredicateBuilder.And combine the clauses; Expand inlines
            // the nested expressions so the result is a single predicate that filters on the
            // caller's clause and the active flag together.
            Expression<Func<EmployeeCache, bool>> q = q => true;
            if (whereClause != null)
            {
                var expr = PredicateBuilder.And(q, whereClause);
                return PredicateBuilder.And(expr, row => row.Sys_Active == isActive).Expand();
            }
            return null;
        }
    }
}
