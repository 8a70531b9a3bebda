using System.Collections.Generic;

namespace Dalnoro.ServiceShared
{
    /// <summary>
    /// List helpers of the service-shared data classes.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>Adds the item unless the list already holds an equal one.</summary>
        public static void AddOnce<T>(this List<T> list, T item)
        {
            if (!list.Contains(item))
                list.Add(item);
        }
    }
}
