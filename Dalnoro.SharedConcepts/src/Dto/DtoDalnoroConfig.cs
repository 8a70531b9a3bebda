/*
 * Holds one application-wide configuration record for transfer under a data contract. It covers
 * page sizes, tolerances, timeouts, device ports, URLs, on/off flags and logging limits. Every
 * stored setting is a data member. The one computed property is not, so the receiver rebuilds it
 * from the serialized byte.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoDalnoroConfig : DtoBase
    {
        #region Ctor

        public DtoDalnoroConfig()
        {
        }

        #endregion

        #region Properties

        [DataMember] public int Id { get; set; }

        [DataMember] public int CalculationItemPerPage { get; set; }
        [DataMember] public int CalculationBeforeShiftTelorance { get; set; }
        [DataMember] public int TimeoutForDeviceConnect { get; set; }

        [DataMember] public bool IsAutoCollectActive { get; set; }
        [DataMember] public bool SaveRealTimeData { get; set; }

        [DataMember] public string MonitoringUrl { get; set; }

        /// <summary>
        /// Four separate port numbers kept as plain ints; nothing here checks that they fall in the
        /// valid TCP port range.
        /// </summary>
        [DataMember] public int VirdiPort { get; set; }
        [DataMember] public int SuPort { get; set; }
        [DataMember] public int ZkPort { get; set; }
        [DataMember] public int PwPort { get; set; }

        [DataMember] public bool SecPay { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from zero after serialization; the same holds
        /// for CT below.
        /// </summary>
        [DataMember] public int? APKV { get; set; }
        [DataMember] public string APKL { get; set; }

        [DataMember] public short DalnoroViewDuration { get; set; }
        [DataMember] public short DalnoroViewPrevMonth { get; set; }

        [DataMember] public string G_SSUN { get; set; }
        [DataMember] public string G_SSP { get; set; }
        [DataMember] public string G_SSCN { get; set; }
        [DataMember] public string G_SSSA { get; set; }
        [DataMember] public string G_SSGN { get; set; }
        [DataMember] public short G_SSPT { get; set; }
        [DataMember] public string G_SSCP { get; set; }

        [DataMember] public string TAWebService { get; set; }
        [DataMember] public string AWSP { get; set; }
        [DataMember] public string CU { get; set; }
        [DataMember] public short? CT { get; set; }
        [DataMember] public string SAU { get; set; }

        [DataMember] public bool MD { get; set; }
        [DataMember] public byte KWSD { get; set; }
        [DataMember] public byte CapC { get; set; }

        [DataMember] public string DalnoroUrl { get; set; }
        [DataMember] public string SelfUrl { get; set; }
        [DataMember] public string LDalnoroUrl { get; set; }
        [DataMember] public string LSelfUrl { get; set; }

        [DataMember] public byte LoggingControlType { get; set; }
        /// <summary>
        /// A plain cast with no range check: any byte, even one with no matching enum member,
        /// yields an enum value, so callers cannot assume it is defined. Because it lacks
        /// DataMember, it is never serialized.
        /// </summary>
        public LoggingControlTypeEnumeration LoggingControlTypeEnumeration => (LoggingControlTypeEnumeration)LoggingControlType;

        [DataMember] public short LoggingThresholdMaximum { get; set; }
        [DataMember] public short LoggingClearingPercentage { get; set; }

        #endregion
    }
}
