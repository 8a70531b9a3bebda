/*
 * Holds one set of system-wide settings as plain properties with no logic. They cover paging and
 * timing values, several device ports, monitoring and mobile-app addresses, and on/off flags.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSystemConfig
    {
        public int Id { get; set; }

        public int CalculationItemPerPage { get; set; }

        public int CalculationBeforeShiftTelorance { get; set; }

        public int TimeoutForDeviceConnect { get; set; }

        public bool IsAutoCollectActive { get; set; }

        public bool SaveRealTimeData { get; set; }

        public string MonitoringUrl { get; set; }

        public int VirdiPort { get; set; }

        public short DalnoroViewDuration { get; set; }

        public short DalnoroViewPrevMonth { get; set; }

        public int KaPort { get; set; }

        public int SlPort { get; set; }

        public int SuPort { get; set; }

        public int ZkPort { get; set; }

        public int PwPort { get; set; }

        public bool SecPay { get; set; }

        public string MobileAppIp { get; set; }

        /// <summary>
        /// Nullable, unlike the other numeric settings here, so a missing APK version stays
        /// distinct from zero.
        /// </summary>
        public int? MobileAppApkVersion { get; set; }

        public string MobileAppApkLocation { get; set; }

        public string TAWebService { get; set; }

        public string AWSP { get; set; }

        public bool InsDailyWork { get; set; }
    }
}
