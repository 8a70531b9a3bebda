/*
 * Holds one device row for the cache, keyed by DeviceNumber through GetKey, with read-only enum
 * views over its stored short codes.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    [System.Serializable]
    public class DeviceCache : ICacheable
    {
        #region Properies

        public int DeviceNumber { get; set; }       
        public int GateId { get; set; }
        public int ProductNumber { get; set; }
        public short DeviceType { get; set; }
        public short ProducerNo { get; set; }
        public bool HasFingerPrint { get; set; }
        public bool HasFace { get; set; }
        public bool HasRfReader { get; set; } //مشخص کنندة کارت خوان RF در تجهیز
        public short EnrollStandard { get; set; }
        public short ProductType { get; set; }
        public int BranchCode { get; set; }

        #endregion

        #region Additional Properies

        /// <summary>
        /// Each enum view casts the raw short on every read without a range check, so a code with
        /// no matching enum member comes back as an unnamed enum value rather than an error.
        /// </summary>
        public DeviceTypeEnumeration DeviceTypeEnum { get { return (DeviceTypeEnumeration)DeviceType; } }
        public ProducerEnumeration ProducerEnum { get { return (ProducerEnumeration)ProducerNo; } }
        public EnrollStandardEnumeration EnrollStandardEnum { get { return (EnrollStandardEnumeration)EnrollStandard; } }

        #endregion

        #region Other

        /// <summary>
        /// The key is the decimal text of DeviceNumber, so device 1024 gives "1024".
        /// </summary>
        public string GetKey()
        {
            return DeviceNumber.ToString();
        }

        #endregion
    }
}
