using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserActivityRepository offers to its callers.
    /// </summary>
    public interface IUserActivityRepository
    {
        List<NewUserActivity> Search(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo);

        int GetCount(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo);

        /// <summary>
        /// Insert is the only write method on this interface.
        /// </summary>
        void Insert(NewUserActivity entity);
    }
}
