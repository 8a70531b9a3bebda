/*
 * Holds yearly parameter values for one branch as a cacheable entry keyed by BranchCode: monthly
 * and yearly maxima, one required date range and one optional date range.
 */
using ServiceShared.CacheManagment;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Cache
{
    public class ParamFileYearlyCache : ICacheable
    {
        public int Id { set; get; }
        public int Year { set; get; }
        public int MaxMonthlyEste { set; get; }
        public int MaxYearlyEste { set; get; }
        public int RamezanSDate { set; get; }
        public int RamezanEDate { set; get; }
        public int BranchCode { set; get; }
        /// <summary>
        /// This second start/end pair is nullable, unlike the first, so it may be absent.
        /// </summary>
        public int? RamezanSDate2 { set; get; }
        public int? RamezanEDate2 { set; get; }

        public string GetKey()
        {
            return "ParamFileYearly, {0}".FormatWith(this.BranchCode);
        }
    }
}
