/*
 * Sets out the employee data contract. Four queries share one paged filter-and-sort argument plus
 * a currentState flag, and differ only in what they return: summaries, SP-shaped summaries, full
 * records or bare numbers. GetCount takes the same arguments and returns a count. A long run of
 * update methods each take a list of full employee records. One lookup returns a nullable workflow
 * role for a single employee number.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IDalnoroEmployeeRepository
    {
        List<NewDalnoroEmployeeSummary> SearchSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState);
        List<NewDalnoroEmployeeSummarySp> SearchSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState);
        List<NewDalnoroEmployee> Search(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState);
        /// <summary>
        /// Returns only the employee numbers the filter matches. The List&lt;long&gt; shape is the
        /// one taken by number-based methods elsewhere, such as UpsertLogFromEmployee in the log
        /// repository.
        /// </summary>
        List<long> GetEmployeeNumber(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState);
        int GetCount(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState);
        void UpdateOverLimitation(List<NewDalnoroEmployee> entities);
        void UpdateFixKar(List<NewDalnoroEmployee> entities);
        void UpdatePeldavia(List<NewDalnoroEmployee> entities);
        void UpdateMazadAndKasrEsth(List<NewDalnoroEmployee> entities);
        void UpdateEstehSaveMain(List<NewDalnoroEmployee> entities);
        void UpdateEjbari(List<NewDalnoroEmployee> entities);
        void UpdateJobran(List<NewDalnoroEmployee> entities);
        void UpdateFloatingInformation(List<NewDalnoroEmployee> entities);
        void UpdateFloatingType(List<NewDalnoroEmployee> entities);
        void UpdateSysActive(List<NewDalnoroEmployee> entities);
        void UpdateKasrEsthAndBh(List<NewDalnoroEmployee> entities);
        void UpdateKasrEsthAndBhAndHospitalProductivity(List<NewDalnoroEmployee> entities);
        void UpdateKasrEsthAndBhAndWorkHistory(List<NewDalnoroEmployee> entities);
        void UpdateEndDate(List<NewDalnoroEmployee> entities);
        void UpdateIsCut(List<NewDalnoroEmployee> entities);
        void UpdateReemployment(List<NewDalnoroEmployee> entities);
        /// <summary>
        /// The nullable return type lets the lookup yield no role for a given employee number.
        /// </summary>
        RoleEnumeration? GetEmployeeWorkflowRole(long employeeNumber);
    }
}
