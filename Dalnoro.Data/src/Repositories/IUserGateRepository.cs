/*
 * Declares batch insert, delete by int ids, and lookup of NewUserGate entries by a list of user
 * Guids.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public interface IUserGateRepository
    {
        void Insert(List<NewUserGate> entities);

        void Delete(List<int> ids);

        List<NewUserGate> GetUserGates(List<Guid> userIds);
    }
}
