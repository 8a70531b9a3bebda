using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.Shared;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserFunctionRepository offers to its callers.
    /// </summary>
    public interface IUserFunctionRepository
    {
        /// <summary>
        /// Insert, Update and Delete all work on lists.
        /// </summary>
        void Insert(List<NewUserFunction> entities);

        void Update(List<NewUserFunction> entities);

        void Delete(List<int> ids);

        /// <summary>
        /// Filters by user ids and one application.
        /// </summary>
        List<NewUserFunction> SearchInUserFunctionsWithAllFlags(List<Guid> userIds, ApplicationEnum applicationId);

        /// <summary>
        /// Filters by user ids only.
        /// </summary>
        List<NewUserFunction> SearchInUserFunctions(List<Guid> userIds);
    }
}
