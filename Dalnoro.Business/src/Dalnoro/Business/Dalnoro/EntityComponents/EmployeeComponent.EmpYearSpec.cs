/*
 * Reads and updates employee data inside the EmployeeComponent partial class. The summary-log
 * filters check the predicate and run the shared _PublicSearch on a context prepared for the
 * current user. The date variant first narrows the results to the companies found for the start
 * date. A helper reduces an employee log list to the rows where Mode changes. The bulk year-spec
 * update checks its inputs, then passes the non-cut employee numbers to a business object. The
 * year-spec search limits rows to the user's employee numbers unless that count matches the cached
 * count.
 */
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using Dalnoro.Data;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using LinqKit;
using Dalnoro.SharedConcepts;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        private IQueryable<ViewLogEmployeeSummaryInformation> FilterEmployeeSummary(ServicePredicateBuilder<ViewLogEmployeeSummaryInformation> predicate)
        {
            if (predicate == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            return _PublicSearch(DbContextConfigurator.CreateContextForCurrentUserIfNotSet(this.Database, this.SharedParameter), predicate);
        }

        private IQueryable<ViewLogEmployeeSummaryInformation> FilterEmployeeSummary(Expression<Func<ViewLogEmployeeSummaryInformation, bool>> predicate)
        {
            if (predicate == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            // Expand inlines LinqKit-invoked sub-expressions so the query provider can translate
            // the predicate.
            return _PublicSearch(DbContextConfigurator.CreateContextForCurrentUserIfNotSet(this.Database, this.SharedParameter), predicate.Expand());
        }

        private IQueryable<ViewLogEmployeeSummaryInformation> FilterEmployeeSummaryByDate(PersianDateTime startDate, ServicePredicateBuilder<ViewLogEmployeeSummaryInformation> predicate)
        {
            // Rejects a null builder and also a builder whose expression is null.
            if (predicate?.ToExpression() == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            // Listing the ids first lets the Contains below run as a test against a fixed set of
            // values.
            var companyIds = this.RelationalCompaniesFind(null, startDate).Select(x => x.Id).ToList();

            // This adds the company filter to the caller's own builder before delegating.
            predicate.And(x => companyIds.Contains(x.Company_Id));

            return FilterEmployeeSummary(predicate);
        }

        private List<EmployeeIsCutHistory> BuildEmployeeIsCutHistory(List<ViewLogEmployee> logEmployees)
        {
            var ret = new List<EmployeeIsCutHistory>();
            // Each new entry starts a run of equal Mode values and keeps the first row's date and
            // Id. For example, modes true, true, false, true give three entries, from rows 0, 2
            // and 3. An empty input gives an empty list.
            for (int i = 0; i < logEmployees.Count; i++)
            {
                if (i == 0 || logEmployees[i].Mode != ret[ret.Count - 1].IsCut)
                {
                    ret.Add(new EmployeeIsCutHistory());
                    ret[ret.Count - 1].IsCut = logEmployees[i].Mode;
                    ret[ret.Count - 1].HistoryDate = logEmployees[i].History_EntryTime.Value.LongDate;
                    ret[ret.Count - 1].EmployeeId = logEmployees[i].Id;
                }
            }
            return ret;
        }

        public bool BulkUpdateEmpYearSpec(ServicePredicateBuilder<Employee> predicate, int specCode, int year, int month, int value)
        {
            if (predicate == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            var userId = this.UserId;
            if (userId == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            var loginType = this.LoginType;
            if (loginType == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            // The year must be later than the current Persian year. If it is now 1402, then 1402
            // fails and 1403 passes.
            if (year <= PersianDateTime.Now.Year)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.YearMustBeGreaterThanToYearNow, year.ToString());
            }

            if (month < 1 || month > 12)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.MonthMustBeBetweenOneToTweleve, month.ToString());
            }
            // Only employees not marked Is_Cut are updated, whatever the caller's filter says.
            predicate.And(x => !x.Is_Cut);

            using (var monthSpecTitleComponent = new MonthSpecTitleComponent(this.Database, this.SharedParameter))
            {
                // Takes the first title whose Code equals specCode. An unknown code is a fault.
                var titleByCode = monthSpecTitleComponent.FindWithDefaultFilter(row => true).FirstOrDefault(x => x.Code == specCode);
                if (titleByCode == null)
                {
                    throw DalnoroFaultHandler.Faulted(OperationResultStatus.CodeNotFoundForWork);
                }

                ValidateMonthValue(titleByCode, value);
                // The Employee predicate is cast so it can filter ViewEmployee rows.
                var query = GetViewEmployees(predicate.Cast<ViewEmployee>());
                var selectedEmpnoList = query.Select(row => row.Emp_No).ToList();
                // Employee numbers 12, 45 and 78 become "12,45,78". No matches give an empty
                // string.
                var empnos = string.Join(",", selectedEmpnoList.Select(x => x.ToString()));
                // The zeros and the empty string are fixed arguments. LoginType is narrowed to
                // short.
                _BusinessObjectFactory.EmployeeOrginalStateBusinessObject().BulkExistingPresenceAttendStatus(this.UserId.Value, Convert.ToString(this.ComputerIp), (short)this.LoginType.Value, 0, 0, string.Empty, empnos, specCode, month, year, value, titleByCode.ApplicationCurrentId);
                // Returns true whenever no check above throws.
                return true;
            }
        }

        public List<EmpYearSpec> PublicSearchForCurrentUserEmpYearSpec(ServicePredicateBuilder<EmpYearSpec> predicate)
        {
            if (predicate == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            if (this.UserId == null)
            {
                throw DalnoroFaultHandler.Faulted(OperationResultStatus.InputParameterIsNull);
            }

            var employeeNumbers = GetCurrentUserEmployeeNumbers();
            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return new List<EmpYearSpec>();
            }

            var accessibleCount = employeeNumbers.Count;
            // If the user can reach as many employees as the always-true ToCacheList returns, the
            // caller's predicate runs without an employee restriction.
            if (accessibleCount == ToCacheList(row => true).Count)
            {
                return this.Database.EmpYearSpecs.Where(predicate).ToList();
            }

            // Otherwise the predicate is narrowed to rows whose Emp_No is one of the user's
            // employee numbers.
            predicate.And(predicate.Criteria.And(row => row.Emp_No, OperatorEnum.In, employeeNumbers));
            return this.Database.EmpYearSpecs.Where(predicate).ToList();
        }
    }
}
