/*
 * Declares a paged, filtered and sorted search of branch cards and a count that takes the same
 * paging object, plus batch insert and update methods that each take a whole list.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IBranchCardRepository
    {
        List<NewBranchCard> Search(PagingData<BranchCardFilter, BranchCardSortEnumeration> searchInfo);

        int GetCount(PagingData<BranchCardFilter, BranchCardSortEnumeration> searchInfo);

        void Update(List<NewBranchCard> entities);

        void Insert(List<NewBranchCard> entities);
    }
}
