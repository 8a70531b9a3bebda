using System.Collections.Generic;
using System.Linq;
using Dalnoro.Data;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// The caches the entity components read: the users, in the form MobileUserCacheUpdater keeps
    /// its own (ToUserCache), read afresh on each call since no job of the service keeps all users.
    /// </summary>
    public static class CacheController
    {
        public static List<UserCache> UsersCache
        {
            get
            {
                using (var context = new DalnoroEntities())
                {
                    return context.Users.AsNoTracking().ToList().Select(MobileUserCacheUpdater.ToUserCache).ToList();
                }
            }
        }
    }
}
