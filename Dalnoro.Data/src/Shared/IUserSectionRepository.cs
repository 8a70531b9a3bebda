using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserSectionRepository offers to its callers.
    /// </summary>
    public interface IUserSectionRepository
    {
        /// <summary>
        /// Insert, Update and Delete all work on lists.
        /// </summary>
        void Insert(List<NewUserSection> entities);

        void Update(List<NewUserSection> entities);

        void Delete(List<int> ids);

        /// <summary>
        /// Filters by user ids and one application.
        /// </summary>
        List<NewUserSection> GetUserSections(List<Guid> userIds, DalnoroDefinitions.ApplicationEnum applicationId);

        List<NewUserSection> SearchInUserSectionsWithAllFlags(List<Guid> userIds, DalnoroDefinitions.ApplicationEnum applicationId);

        /// <summary>
        /// Filters by user ids only, with no application argument.
        /// </summary>
        List<NewUserSection> SearchInUserSections(List<Guid> userIds);
    }
}
