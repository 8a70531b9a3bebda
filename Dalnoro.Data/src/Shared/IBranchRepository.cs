/*
 * Declares full and summary paged search, count, single-entity insert and update, and delete by
 * int branch code for NewBranch. All reads take the same PagingData filter and sort pair.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IBranchRepository
    {
        List<NewBranch> Search(PagingData<BranchFilter, BranchSortEnumeration> searchInfo);

        List<NewBranchSummary> SearchSummary(PagingData<BranchFilter, BranchSortEnumeration> searchInfo);

        int GetCount(PagingData<BranchFilter, BranchSortEnumeration> searchInfo);

        void Insert(NewBranch entity);

        void Update(NewBranch entity);

        void Delete(int branchCode);
    }
}
