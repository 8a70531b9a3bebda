using System.Linq;
using Dalnoro.Data;

namespace Dalnoro.Business.Shared.Cache
{
    /// <summary>
    /// The system configuration row (DalnoroConfig) as the service holds it: loaded on the first
    /// read, then reloaded by ConfigCacheUpdater on the cache update scheduler. Null when the table
    /// holds no row.
    /// </summary>
    public sealed class ConfigCache
    {
        private static readonly ConfigCache instance = new ConfigCache();

        private ConfigCache()
        {
        }

        public static ConfigCache Instance
        {
            get { return instance; }
        }

        private SystemConfigCache _dalnoroConfiguration;
        private bool _loaded;

        public SystemConfigCache DalnoroConfiguration
        {
            get
            {
                if (!_loaded) Reload();
                return _dalnoroConfiguration;
            }
        }

        public void Reload()
        {
            using (var context = new DalnoroEntities())
            {
                var config = context.DalnoroConfigs.AsNoTracking().OrderBy(c => c.Id).FirstOrDefault();
                _dalnoroConfiguration = config == null ? null : ToSystemConfigCache(config);
                _loaded = true;
            }
        }

        /// <summary>
        /// Copies the columns the table holds; the other settings of SystemConfigCache keep their
        /// defaults.
        /// </summary>
        private static SystemConfigCache ToSystemConfigCache(DalnoroConfig config)
        {
            return new SystemConfigCache
            {
                Id = config.Id,
                CalculationItemPerPage = config.CalculationItemPerPage,
                CalculationBeforeShiftTelorance = config.CalculationBeforeShiftTelorance,
                TimeoutForDeviceConnect = config.TimeoutForDeviceConnect,
                IsAutoCollectActive = config.IsAutoCollectActive,
                SaveRealTimeData = config.SaveRealTimeData,
                DalnoroViewDuration = config.DalnoroViewDuration,
                DalnoroViewPrevMonth = config.DalnoroViewPrevMonth,
                SuPort = config.SuPort,
                ZkPort = config.ZkPort,
                PwPort = config.PwPort,
                SecPay = config.SecPay,
                MobileAppApkVersion = config.APKV,
                MobileAppApkLocation = config.APKL,
                InsDailyWork = config.InsDailyWork,
                DalnoroUrl = config.DalnoroUrl,
                SelfUrl = config.SelfUrl,
                LDalnoroUrl = config.LDalnoroUrl,
                LSelfUrl = config.LSelfUrl
            };
        }
    }
}
