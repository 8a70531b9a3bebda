/*
 * Holds one section row for the cache as plain properties keyed by Sec_No through GetKey; TFather
 * and ManagerEmp_No are nullable ints, so readers must handle a section with no value in either.
 */
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    public class SectionCache : ICacheable
    {
        #region Properties

        public int Sec_No { get; set; }
        public int? TFather { get; set; }
        public int? ManagerEmp_No { get; set; }
        public string Title { get; set; }
        public int BranchCode { get; set; }
        public bool NonCorp { get; set; }
        public bool ShiftAccess { get; set; } 

        #endregion        

        #region Other

        public string GetKey()
        {
            return Sec_No.ToString();
        }

        #endregion
    }
}
