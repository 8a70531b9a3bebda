/*
 * Declares paged full and summary search and count for NewEmpType, single insert and update, and
 * delete addressed by an int parameter named gradeNumber.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IEmpTypeRepository
    {
        List<NewEmpType> Search(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo);

        List<NewEmpTypeSummary> SearchSummaryInfo(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo);

        int GetCount(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo);

        void Insert(NewEmpType entity);

        void Update(NewEmpType entity);

        void Delete(int gradeNumber);
    }
}
