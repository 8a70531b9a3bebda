/*
 * Holds one card row as flat properties for the cache, keyed by its Id through GetKey, with two
 * read-only enum views that are recomputed from the stored numeric columns on every read.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    [System.Serializable]
    public class CardCache : ICacheable
    {
        #region Properties

        public int Id { get; set; }      
        public short Card_No { get; set; }
        public int BranchCode { get; set; }
        public short CardType { get; set; }
        public short IsDay { get; set; }
        public bool IsCertification { get; set; }
        public bool Rep_Active { get; set; }
        public bool Sys_Active { get; set; }
        public short R_S_Type { get; set; }
        public int ReportOrder { get; set; }

        #endregion

        #region Additional Properties
        /// <summary>
        /// PermitTypeEnum is cast from Id, not from CardType, so the cache key also serves as the
        /// permit type.
        /// </summary>
        public PermitTypeEnumeration PermitTypeEnum { get { return (PermitTypeEnumeration)Id; } }
        public CardTypeEnumeration CardTypeEnum { get { return (CardTypeEnumeration)CardType; } }
        #endregion   

        #region Other

        public string GetKey()
        {
            return Id.ToString();
        }

        #endregion
    }
}
