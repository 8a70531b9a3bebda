/*
 * Defines the employee log contract, keyed by year and month. Rows are upserted either from stored
 * employees picked by number or from supplied employee records, and each write carries
 * SharedParameters. They are read back through paged searches, per-month state lookups, or one
 * employee's history.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public interface IDalnoroLogEmployeeRepository
    {
        void UpsertLogFromEmployee(List<long> employeeNumbers, int year, int month, SharedParameters sharedParamater);
        List<NewDalnoroLogEmployeeExistance> SearchExistance(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> searchInfo);
        List<NewDalnoroLogEmployee> Search(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> searchInfo);
        List<NewDalnoroLogEmployeeSummary> SearchSummary(PagingData<LogEmployeeFilter, LogEmployeeSortEnumeration> searchInfo);
        /// <summary>
        /// Only this method names its year and month parameters as Persian.
        /// </summary>
        List<NewEmployeeLastStateInLogResult> EmployeeGetStateAtLogInMonth(List<long> employeeNumbers, int yearPersian, int monthPersian);
        void UpsertLog(List<NewDalnoroEmployee> entities, int year, int month, SharedParameters sharedParamater);
        List<NewEmployeePeldaviaHistory> GetHistoryOfPeldaviaFromLog(long employeeNumber);
        int UpdateLogEmployeeForIsCut(NewDalnoroLogEmployee entity);
        int UpdateLogEmployeeForReemployeement(NewDalnoroLogEmployee entity);
        /// <summary>
        /// This method and DeleteAllEmployeeLogsAfterYearAndMonth both act on one employee's log
        /// rows after the given year and month. endDate may be null.
        /// </summary>
        void UpdateAllEmpDateAndEndDateAndIsCutAfterYearMonth(long employeeNumber, int empDate, int? endDate, bool isCut, int year, int month);
        void DeleteAllEmployeeLogsAfterYearAndMonth(long employeeNumber, int year, int month);
    }
}
