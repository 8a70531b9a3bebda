/*
 * Represents one branch as a cacheable record (code, title, optional manager employee number and
 * head-office flag) whose cache key is built from BranchCode alone.
 */
using ServiceShared.CacheManagment;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Cache
{
    public class BranchCache : ICacheable
    {
        public int BranchCode { set; get; }
        public string Title { set; get; }
        public int? ManagerEmp_No { get; set; }
        public bool IsHeadOffice { get; set; }

        public string GetKey()
        {
            return "BranchCache, {0}".FormatWith(this.BranchCode);
        }
    }
}
