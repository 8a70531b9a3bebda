using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations SpecialGroupRepository offers to its callers.
    /// </summary>
    public interface ISpecialGroupRepository
    {
        List<NewSpecialGroup> Search(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration> searchInfo);

        int GetCount(Dalnoro.SharedConcepts.GeneralDefinitions.PagingData<SpecialGroupFilter, SpecialGroupSortEnumeration> searchInfo);

        /// <summary>
        /// Update takes a list, and this interface has no Insert or Delete.
        /// </summary>
        void Update(List<NewSpecialGroup> entities);
    }
}
