/*
 * Declares paged search and count for EmployeeMobileData and a single-entity insert. No update or
 * delete is declared.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IEmployeeMobileDataRepository
    {
        List<EmployeeMobileData> Search(PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration> searchInfo);

        int GetCount(PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration> searchInfo);

        void Insert(EmployeeMobileData entity);
    }
}
