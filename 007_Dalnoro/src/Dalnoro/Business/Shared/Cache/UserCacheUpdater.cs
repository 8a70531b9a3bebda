using System;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// Keeps the cache of all users (the one AccountComponent reads the current user's profile
    /// from) fresh while the service runs: loads them on start, then every interval.
    /// </summary>
    public static class UserCacheUpdater
    {
        private const string JobName = "UserCache";
        private static readonly TimeSpan UpdateInterval = TimeSpan.FromMinutes(10);

        private static readonly ICacheManager<UserCache> cache = new DictionaryBaseCacheManager<UserCache>();

        public static ICacheManager<UserCache> Cache
        {
            get { return cache; }
        }

        public static void Start(CacheUpdateScheduler scheduler)
        {
            scheduler.Schedule(JobName, UpdateInterval, Reload);
        }

        public static void Stop(CacheUpdateScheduler scheduler)
        {
            scheduler.Cancel(JobName);
        }

        private static void Reload()
        {
            MobileUserCacheUpdater.ReloadUsers(cache, u => true);
        }
    }
}
