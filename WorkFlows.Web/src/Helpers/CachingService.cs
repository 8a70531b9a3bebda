/*
 * Wraps the ASP.NET application cache with sliding-expiration reads and writes, and removes
 * entries by exact key, by key prefix or all at once. The lazy Get<T> reads a key, calls the
 * callback on a miss and stores only non-default results. The prefix and clear-all methods copy
 * the keys first, then remove each one through Clear.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Caching;

namespace WorkFlows.Web.Helpers
{
    public static class CachingService
    {
        /// <summary>
        /// A callback result that is null or default(T), such as 0 for int, is not stored, so the
        /// callback runs again on the next call. Each read within expireTimeSpan restarts the
        /// sliding window.
        /// </summary>
        public static T Get<T>(string cacheId, TimeSpan expireTimeSpan, Func<T> getItemCallback)
        {
            var item = default(T);

            var cacheItem = HttpRuntime.Cache.Get(cacheId) is T ? (T)HttpRuntime.Cache.Get(cacheId) : default(T);

            if (cacheItem != null && !cacheItem.Equals(default(T)))
            {
                return cacheItem;
            }

            cacheItem = getItemCallback();

            if (cacheItem == null || cacheItem.Equals(default(T)))
                return default(T);
            HttpRuntime.Cache.Insert(cacheId, cacheItem, null, Cache.NoAbsoluteExpiration, expireTimeSpan, CacheItemPriority.Normal, null);

            return cacheItem;

        }

        public static void Set(string cacheId, object value, TimeSpan expireTimeSpan)
        {
            HttpRuntime.Cache.Insert(cacheId, value, null, Cache.NoAbsoluteExpiration, expireTimeSpan, CacheItemPriority.Normal, null);
        }

        public static T Get<T>(string cacheId)
        {
            return HttpRuntime.Cache.Get(cacheId) is T ? (T)HttpRuntime.Cache.Get(cacheId) : default(T);
        }

        public static void Clear(string cacheId)
        {
            HttpRuntime.Cache.Remove(cacheId);
        }

        public static void ClearCachesStartWith(string startWidth)
        {
            // Keys are copied into a list first so the cache is not modified while it is being
            // enumerated. This reads HttpContext.Current, so it needs a current request.
            var itemsToRemove =
                 HttpContext.Current.Cache.Cast<DictionaryEntry>()
                .Where(cachedItem => cachedItem.Key.ToString().StartsWith(startWidth)).Select(cachedItem => cachedItem.Key.ToString()).ToList();

            foreach (string key in itemsToRemove)
                Clear(key);
        }
        public static void ClearAllCaches()
        {
            var itemsToRemove =
                HttpContext.Current.Cache.Cast<DictionaryEntry>()
                    .Select(cachedItem => cachedItem.Key.ToString())
                    .ToList();

            foreach (string key in itemsToRemove)
                Clear(key);
        }

    }
}
