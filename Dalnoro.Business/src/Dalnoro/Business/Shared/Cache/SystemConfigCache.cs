/*
 * Carries system-wide settings as one flat ICacheable entry with no logic of its own; a cache
 * finds it through the string GetKey builds from Id.
 */
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache 
{
    public class SystemConfigCache : ICacheable
    {
        public SystemConfigCache()
        {
        }

        public int Id { get; set; }
        public int CalculationItemPerPage { get; set; }
        public int CalculationBeforeShiftTelorance { get; set; }
        public int TimeoutForDeviceConnect { get; set; }
        public bool IsAutoCollectActive { get; set; }
        public bool SaveRealTimeData { get; set; }
        public short DalnoroViewDuration { get; set; }
        public short DalnoroViewPrevMonth { get; set; }
        public string ShortMessageUserName { get; set; }
        public string ShortMessagePassword { get; set; }
        public string ShortMessageCustomerName { get; set; }
        public string ShortMessageServiceAddress { get; set; }
        public string ShortMessageGatewayNumber { get; set; }
        public short ShortMessageProviderType { get; set; }
        public string ShortMessageClientPassword { get; set; }
        public int SuPort { get; set; }
        public int ZkPort { get; set; }
        public int PwPort { get; set; }
        public bool SecPay { get; set; }
        /// <summary>
        /// The version is nullable, so an unset version stays distinct from 0.
        /// </summary>
        public int? MobileAppApkVersion { get; set; }
        public string MobileAppApkLocation { get; set; }
        public bool InsDailyWork { get; set; }
        public string SAU { get; set; }
        public string AU { get; set; }
        public bool MD { get; set; }
        /// <summary>
        /// KWSD, CapC and LoggingControlType are bytes, so each holds only 0 to 255.
        /// </summary>
        public byte KWSD { get; set; }
        public byte CapC { get; set; }
        public string DalnoroUrl { get; set; }
        public string SelfUrl { get; set; }
        public string LDalnoroUrl { get; set; }
        public string LSelfUrl { get; set; }
        public byte LoggingControlType { get; set; }
        /// <summary>
        /// This is a short, so the threshold cannot exceed 32767.
        /// </summary>
        public short LoggingThresholdMaximum { get; set; }
        /// <summary>
        /// It is stored as a short, and nothing here limits it to a 0 to 100 range.
        /// </summary>
        public short LoggingClearingPercentage { get; set; }

        public string GetKey()
        {
            // The key has the same form as HpShiftCache's key: Id 1 yields "1".
            return $"{Id}";
        }
    }
}
