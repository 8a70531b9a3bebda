/*
 * Declares update and search for NewSharedBranchConfig, and a separate update and read path for
 * NewBranchLogo. Both reads share the same BranchConfigFilter paging type.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IBranchConfigRepository
    {
        void Update(NewSharedBranchConfig entity);

        void UpdateLogo(NewBranchLogo entity);

        List<NewBranchLogo> GetLogo(PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo);

        List<NewSharedBranchConfig> Search(PagingData<BranchConfigFilter, BranchConfigSortEnumeration> searchInfo);
    }
}
