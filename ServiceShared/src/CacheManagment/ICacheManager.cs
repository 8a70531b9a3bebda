namespace ServiceShared.CacheManagment
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds cached items by the key each item gives (ICacheable.GetKey).
    /// </summary>
    public interface ICacheManager<T> where T : ICacheable
    {
        /// <summary>
        /// Adds an item; an item whose key is already held is refused with an exception.
        /// </summary>
        void Add(T item);

        /// <summary>
        /// Adds an item or replaces the one held under the same key.
        /// </summary>
        void AddOrUpdate(T item);

        /// <summary>
        /// Returns false when no item is held under the key.
        /// </summary>
        bool Remove(string key);

        List<T> GetAll();

        void Clear();
    }
}
