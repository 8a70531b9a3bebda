/*
 * Sets out the storage contract for branch configuration. Two update methods each take a single
 * record, and two searches share one paged filter-and-sort argument but return different record
 * types.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public interface IDalnoroBranchConfigRepository
    {
        void UpdateDalnoroInfo(NewDalnoroBranchConfig entity);
        void UpdateWorkflowInfo(NewWorkflowParamFile entity);
        List<NewDalnoroBranchConfig> SearchInDalnoroBranchConfig(PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo);
        List<NewWorkflowParamFile> SearchInWorkflowBranchConfig(PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo);
    }
}
