using System;
using System.Linq;

namespace Dalnoro.Web
{

	/// <summary>
	/// Provides static methods for interacting with the current objects HttpRuntime Cache
	/// </summary>
	public static class CachingService
	{
		#region Public Methods
		/// <summary>
		/// Sets a value in HttpRuntime Cache that has a lifetime of the value passed into the method
		/// </summary>
		/// <param name="cacheId">The name of the cache to set</param>
		/// <param name="value">The value of the objects to set in cache</param>
		/// <param name="expireTimeSpan">Defines how long the object should stay in the cache.</param>
		public static void Set(string cacheId, object value, TimeSpan expireTimeSpan)
		{
			// Sliding expiry: each read restarts the timer, so an item read more often than
			// expireTimeSpan stays cached indefinitely.
			System.Web.HttpRuntime.Cache.Insert(cacheId, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, expireTimeSpan, System.Web.Caching.CacheItemPriority.High, null);
		}

		/// <summary>
		/// Gets the specified object value from cache - specific the cache id
		/// </summary>
		/// <param name="cacheId">The string of the object in cache to retrieve</param>
		/// <returns>Returns the cache object as T</returns>
		public static T Get<T>(string cacheId)
		{
			var toReturn = default(T);
			// A missing key, or a value of another type, yields default(T) instead of throwing; a
			// stored null also yields default(T), so callers cannot tell a cached null from a
			// miss.
			return (System.Web.HttpRuntime.Cache.Get(cacheId) is T ? (T)System.Web.HttpRuntime.Cache.Get(cacheId) : toReturn);
		}

		/// <summary>
		/// Clears the object in cache with the specified cache key
		/// </summary>
		/// <param name="cacheId">The string representation of the object in cache to clear</param>
		public static void Clear(string cacheId)
		{
			System.Web.HttpRuntime.Cache.Remove(cacheId);
		}

		public static void ClearCachesStartWith(string startWidth) {
			// Keys are copied into a list before removing, because removing entries while
			// enumerating the cache would change the collection being walked.
			var keysToClear = System.Web.HttpContext.Current.Cache.Cast<System.Collections.DictionaryEntry>().Where(c => c.Key.ToString().StartsWith(startWidth))
		   .Select(item => item.Key.ToString())
		   .ToList();
          
			foreach (var key in keysToClear)
				Clear(key);
		}
		/// <summary>
		/// Clears all objects from cache.
		/// </summary>
		public static void ClearAllCaches()
		{
			var keysToClear = System.Web.HttpContext.Current.Cache.Cast<System.Collections.DictionaryEntry>()
		   .Select(item => item.Key.ToString())
		   .ToList();

			foreach (var key in keysToClear)
				Clear(key);
		}
		#endregion

	}
}
