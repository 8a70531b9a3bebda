namespace ServiceShared.CacheManagment
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Cache manager over a dictionary; requests read it while the loaders fill it, so the
    /// dictionary is a concurrent one.
    /// </summary>
    public class DictionaryBaseCacheManager<T> : ICacheManager<T> where T : ICacheable
    {
        private readonly ConcurrentDictionary<string, T> items = new ConcurrentDictionary<string, T>();

        public void Add(T item)
        {
            var key = item.GetKey();
            if (!this.items.TryAdd(key, item))
                throw new ArgumentException("An item with the same key is already cached: " + key);
        }

        public void AddOrUpdate(T item)
        {
            this.items[item.GetKey()] = item;
        }

        public bool Remove(string key)
        {
            T removed;
            return this.items.TryRemove(key, out removed);
        }

        public List<T> GetAll()
        {
            return this.items.Values.ToList();
        }

        public void Clear()
        {
            this.items.Clear();
        }
    }
}
