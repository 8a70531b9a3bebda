/*
 * Reads employee log history for the current user's branch: log rows, summaries, employment and
 * cut history, and each employee's last logged state as of a Persian date. The public search
 * methods pass predicates straight to query helpers. The internal methods first resolve, through
 * GetLastStateInLog, which employees have a last state at the date. They then hand both the
 * requested and the resolved numbers to a business object built with the current branch id and the
 * IsDespGodVersion2015 flag. In the last-state lookups, a null or empty list of numbers widens to
 * all cached employees.
 */
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using System.Data.Entity;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        /// <summary>
        /// Only the employee numbers of the matching view rows reach the date check, so the
        /// predicate matters only through those numbers.
        /// </summary>
        public List<IsCutPersonelInfo> GetListOfCurrentUserNotEmployeeInDate(ServicePredicateBuilder<ViewEmployee> predicate, PersianDateTime datePersian)
        {
            var employees = GetViewEmployees(predicate);

            List<int> empNumbers = employees.Select(row => row.Emp_No).ToList();

            return DigestAmpGetListOfCurrentUserNotEmployeeInDate(empNumbers, datePersian);
        }

        public List<ViewLogEmployee> PublicSearchForCurrentUserViewLogEmployee(ServicePredicateBuilder<ViewLogEmployee> predicate)
        {
            return QueryEmployeesByPredicate(predicate).ToList();
        }

        public List<ViewLogEmployee> PublicSearchForCurrentUserViewLogEmployee(PersianDateTime datePersian, ServicePredicateBuilder<ViewLogEmployee> predicate)
        {
            return QueryEmployeesByLastState(datePersian, predicate).ToList();
        }

        public List<ViewLogEmployeeSummaryInformation> PublicSearchForCurrentUserViewLogEmployeeSummaryInformation(PersianDateTime datePersian, ServicePredicateBuilder<ViewLogEmployeeSummaryInformation> predicate)
        {
            return QuerySummaryByLastState(datePersian, predicate).ToList();
        }

        public List<EmploymentHistory> GetEmploymentHistory(int employeeNumber)
        {
            var employeeNumbers = new List<int>();
            employeeNumbers.Add(employeeNumber);
            var employees = GetEmployees(employeeNumbers);

            return new ViewLogEmployeeBusinessObject(GetCurrentUserBranchId(), IsDespGodVersion2015).GetEmploymentHistory(employeeNumber);
        }

        public List<EmployeeIsCutHistory> GetEmployeeIsCutHistory(int employeeNumber)
        {
            var employeeNumbers = new List<int>();
            employeeNumbers.Add(employeeNumber);
            var employees = GetEmployees(employeeNumbers);

            var ViewLogEmployeeBusinessObject = new ViewLogEmployeeBusinessObject(GetCurrentUserBranchId(),IsDespGodVersion2015);
            // Loads every log row of this employee with no date filter, so the cut history spans
            // the whole log.
            var query = ViewLogEmployeeBusinessObject.WhereExp(row => row.Emp_No == employeeNumber);
            var efficientViewLogEmployees = query.ToList();

            return BuildEmployeeIsCutHistory(efficientViewLogEmployees);
        }

        internal List<ViewLogEmployee> GetCurrentUserLogEmployees(List<int> empNos, PersianDateTime datePersian)
        {
            // Null or empty input yields an empty list here, whereas GetLastStateInLog would widen
            // it to every cached employee.
            if (CollectionHelper.IsCollectionNullOrEmpty(empNos))
                return new List<ViewLogEmployee>();

            // emp_nos keeps only the employees that have a last state at the date; the business
            // object receives both this list and the requested empNos.
            var emp_nos = GetLastStateInLog(empNos, datePersian).Select(row => row.Emp_No).ToList();
            return new ViewLogEmployeeBusinessObject(GetCurrentUserBranchId(), IsDespGodVersion2015).DigestClassicSearchForCurrentUserViewLogEmployee(empNos, emp_nos);
        }

        internal List<ViewLogEmployeeSummaryInformation> GetCurrentUserLogEmployeeSummaries(List<int> empNos, PersianDateTime datePersian)
        {
            // Same empty-input rule as GetCurrentUserLogEmployees, so no summary query runs for an
            // empty request.
            if (CollectionHelper.IsCollectionNullOrEmpty(empNos))
                return new List<ViewLogEmployeeSummaryInformation>();

            var emp_nos = GetLastStateInLog(empNos, datePersian).Select(row => row.Emp_No).ToList();
            return new ViewLogEmployeeSummaryInformationBusinessObject(GetCurrentUserBranchId(), IsDespGodVersion2015).DigestClassicSearchForCurrentUserViewLogEmployeeSummaryInformation(empNos, emp_nos);
        }

        internal List<EmployeeLastStateInLogResult> GetLastStateInLog(List<int> empNos, PersianDateTime datePersian)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(empNos))
            {
                // A null or empty list falls back to the numbers of all non-null cached employees.
                empNos = ToCacheList(row => row != null).Select(row => row.Emp_No).ToList();
            }

            var empLastStates = new List<EmployeeLastStateInLogResult>();

            // With IsDespGod, each branch's own operation date replaces the requested date;
            // otherwise datePersian's year and month apply to every employee.
            if (IsDespGod)
            {
                var employeeBranchInfos = GetEmployeeBranchInfos(empNos, datePersian);

                // Employees are grouped by Old_Branch_ID from their branch info at the date, and
                // each branch's config is looked up once.
                var allBranchIds = employeeBranchInfos.Select(row => row.Old_Branch_ID).Distinct().ToList();

                using (var branchConfigComponent = new ParamFileComponent(GetCurrentUserBranchId(), IsDespGodVersion2015))
                {
                    foreach (var branchId in allBranchIds)
                    {
                        var branchConfig = branchConfigComponent.FindBranchConfigByCode(branchId);
                        // A branch with no config is skipped, so its employees get no last-state
                        // rows in the result.
                        if (branchConfig != null)
                        {
                            // The use-year date is preferred and the saved date is used when it is
                            // null; only the converted year and month drive the query, e.g. a
                            // result of 1402/05 asks for year 1402, month 5.
                            var shamsiTestDate = (branchConfig.DateOfuseYearOperation ?? branchConfig.DateSavedYearOperation).ToPersianDateTime(datePersian);
                            var employees = employeeBranchInfos.Where(row => row.Old_Branch_ID == branchId).ToList();
                            empLastStates.AddRange(GetLastStateInLogByDateRange(employees.Select(emp => emp.Emp_No).ToList(),
                                                                                shamsiTestDate.Year, shamsiTestDate.Month));
                        }
                    }
                }
            }
            else
                empLastStates = GetLastStateInLogByDateRange(empNos, datePersian.Year, datePersian.Month).ToList();

            return empLastStates;
        }

        internal List<EmployeeLastStateInLogResult> GetLastStateInLogByDateRange(List<int> empNos, int year, int month)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(empNos))
            {
                empNos = ToCacheList(row => row != null).Select(row => row.Emp_No).ToList();
            }

            // The lookup always runs under the current user's branch id, whatever branch the
            // employees came from.
            return GetEmployeeLastStateInLog(GetCurrentUserBranchId(), empNos, year, month).ToList();
        }
    }
}
