using System;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// Keeps ConfigCache fresh while the service runs: loads it on start, then every interval.
    /// </summary>
    public static class ConfigCacheUpdater
    {
        private const string JobName = "ConfigCache";
        private static readonly TimeSpan UpdateInterval = TimeSpan.FromMinutes(10);

        public static void Start(CacheUpdateScheduler scheduler)
        {
            scheduler.Schedule(JobName, UpdateInterval, ConfigCache.Instance.Reload);
        }

        public static void Stop(CacheUpdateScheduler scheduler)
        {
            scheduler.Cancel(JobName);
        }
    }
}
