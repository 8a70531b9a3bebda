using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserProfileRepository offers to its callers.
    /// </summary>
    public interface IUserProfileRepository
    {
        List<NewUserProfile> Search(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo);

        int GetCount(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo);

        /// <summary>
        /// Insert and Update take lists, while Delete takes one entity.
        /// </summary>
        void Insert(List<NewUserProfile> entities);

        void Update(List<NewUserProfile> entities);

        void Delete(NewUserProfile entity);

        /// <summary>
        /// The profiles to look up are given as entities rather than ids.
        /// </summary>
        List<NewUserProfile> GetUserProfileByKey(List<NewUserProfile> entities);
    }
}
