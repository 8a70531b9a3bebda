/*
 * Adds dictionary entries without throwing on duplicate keys.
 */
using System.Collections.Generic;

namespace Dalnoro.Common.ExtentionsAndUtilities
{
    public static class DictionaryHelper
    {
        /// <summary>
        /// On a duplicate key, the existing value is kept and the new one is silently dropped.
        /// </summary>
        public static void SafeAdd<T1, T2>(this Dictionary<T1, T2> sourceDictionary, T1 key, T2 value)
        {
            if (!sourceDictionary.ContainsKey(key))
                sourceDictionary.Add(key, value);
        }
    }
}
