/*
 * Holds one shift's cached values as a serializable ICacheable entry, keyed by Id.
 */
using System;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache 
{
    [Serializable]
    public class HpShiftCache : ICacheable
    {
        public HpShiftCache()
        {
        }

        public int Id { get; set; }
        public string ShiftId { get; set; }
        public int ShiftTime { get; set; }
        public int PTime { get; set; }

        /// <summary>
        /// The key is Id's decimal text, so Id 42 gives "42"; ShiftId is not part of it.
        /// </summary>
        public string GetKey()
        {
            return string.Format("{0}", Id);
        }
    }
}
