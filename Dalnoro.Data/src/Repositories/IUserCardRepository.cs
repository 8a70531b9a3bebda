/*
 * Declares batch insert, delete by int ids, and lookup of NewUserCard entries by a list of user
 * Guids.
 */
using System;
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    public interface IUserCardRepository
    {
        void Insert(List<NewUserCard> userCards);

        void Delete(List<int> ids);

        List<NewUserCard> GetUserCards(List<Guid> userIds);
    }
}
