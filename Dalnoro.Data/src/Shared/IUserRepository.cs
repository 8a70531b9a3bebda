using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserRepository offers to its callers.
    /// </summary>
    public partial interface IUserRepository
    {
        List<NewUser> Search(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo);

        /// <summary>
        /// Takes the same PagingData type as Search.
        /// </summary>
        int GetCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo);

        /// <summary>
        /// Deletes by the user's Guid.
        /// </summary>
        void Delete(Guid userId);
    }
}
