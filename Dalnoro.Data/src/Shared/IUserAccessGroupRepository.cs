using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserAccessGroupRepository offers to its callers.
    /// </summary>
    public interface IUserAccessGroupRepository
    {
        List<NewUserAccessGroup> Search(PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<UserAccessGroupFilter, UserAccessGroupSortEnumeration> searchInfo);

        /// <summary>
        /// Source comes first, then destination.
        /// </summary>
        void Merge(int sourceAccessGroupId, int destinationAccessGroupId);

        void Insert(NewUserAccessGroup entity);

        void Update(NewUserAccessGroup entity);

        void Delete(int id);
    }
}
