using Dalnoro.Business.Shared.Cache;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.Business.Shared.Components
{
    // Another version's members, moved unchanged: they read a SyncCache singleton (branch configs,
    // yearly parameters) that stands nowhere in this version, and nothing calls them. This piece
    // stays out of the build.
    public partial class SharedParamFileComponent
    {
        #region Caches

        /// <summary>
        /// دریافت کانفیگ های شعب از کش با فیلتر مورد نظر
        /// </summary>
        /// <param name="predicateStatus">فیلتر مورد نظر برای دریافت رکوردهای مورد نظر</param>
        /// <returns>رکوردهای فیلتر شده برای نوع کش</returns>
        internal List<BranchConfigCache> GetCacheBranch(System.Linq.Expressions.Expression<System.Func<BranchConfigCache, bool>> predicateStatus)
        => SyncCache.Instance.GetBranchesCaches()
                                                 .Where(predicateStatus.Compile())
                                                 .ToList();

        /// <summary>
        /// دریافت پارامترهای سالانه از کش با فیلتر مورد نظر
        /// </summary>
        internal List<ParamFileYearlyCache> GetParamFilsCaches(System.Linq.Expressions.Expression<System.Func<ParamFileYearlyCache, bool>> predicateStatus)
        => SyncCache.Instance.GetParamFileYearlyCaches()
                                                 .Where(predicateStatus.Compile())
                                                 .ToList();

        /// <summary>
        /// دریافت کانفیگ سیستم از کش
        /// </summary>
        internal SystemConfigCache GetConfigs() => SyncCache.Instance.GetSystemConfigCache();
        #endregion
    }
}
