/*
 * Defines read-only access to HpShift records: a paged search and a count that take the same
 * filter-and-sort argument.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IHpShiftRepository
    {
        List<NewHpShift> Search(PagingData<HpShiftFilter, HpShiftSortEnumeration> searchInfo);
        int GetCount(PagingData<HpShiftFilter, HpShiftSortEnumeration> searchInfo);
    }
}
