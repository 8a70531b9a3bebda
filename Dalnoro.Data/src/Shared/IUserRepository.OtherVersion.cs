using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>See UserRepository.OtherVersion.cs: the update of another version's user columns; stays out.</summary>
    public partial interface IUserRepository
    {
        int Update(List<NewUser> entities);
    }
}
