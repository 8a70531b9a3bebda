using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The operations UserEmployeeRepository offers to its callers.
    /// </summary>
    public interface IUserEmployeeRepository
    {
        /// <summary>
        /// Insert, Update and Delete all work on lists.
        /// </summary>
        void Insert(List<NewUserEmployee> entities);

        void Update(List<NewUserEmployee> entities);

        void Delete(List<int> ids);

        /// <summary>
        /// Filters by user ids and one application.
        /// </summary>
        List<NewUserEmployee> GetUserEmployees(List<Guid> userIds, ApplicationEnum applicationId);

        List<NewUserEmployee> SearchInUserEmployeesWithAllFlags(List<Guid> userIds, ApplicationEnum applicationId);

        /// <summary>
        /// Filters by user ids only, with no application argument.
        /// </summary>
        List<NewUserEmployee> SearchInUserEmployees(List<Guid> userIds);
    }
}
