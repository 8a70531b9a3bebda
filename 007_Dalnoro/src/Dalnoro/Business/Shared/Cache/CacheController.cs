using System.Collections.Generic;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// The caches the entity components read: the users, as UserCacheUpdater keeps them.
    /// </summary>
    public static class CacheController
    {
        public static List<UserCache> UsersCache
        {
            get { return UserCacheUpdater.Cache.GetAll(); }
        }
    }
}
