/*
 * Declares read-only access to employees: three paged searches returning summary, summary Sp and
 * full NewEmployee lists, plus a count. All of them share one PagingData filter and sort pair, and
 * no write member is declared.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IEmployeeRepository
    {
        List<NewEmployeeSummary> SearchSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo);

        List<NewEmployeeSummarySp> SearchSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo);
        List<NewEmployee> Search(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo);
        int GetCount(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo);
    }
}
