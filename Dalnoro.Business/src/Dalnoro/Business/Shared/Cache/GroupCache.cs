/*
 * Holds one group's settings row for the cache as plain get/set properties, keyed by Grp_No
 * through GetKey; no enum view or derived value is computed here, so every value stays exactly as
 * assigned.
 */
using ServiceShared.CacheManagment;

namespace Dalnoro.Business.Shared.Cache
{
    [System.Serializable]
    public class GroupCache : ICacheable
    {
        #region Properties

        public string Title { get; set; }
        public short Grp_No { get; set; }
        public short Ez_Type { get; set; }
        public int Mazad_Time { get; set; }
        public int Mazad_TimeRz { get; set; }
        public int MaxHolidayW { get; set; }
        public int H_S_Time { get; set; }
        public int H_E_Time { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        public bool Fard_Absnt { get; set; }
        public bool Fard_Abs_T { get; set; }
        public bool Peldavia_Dif { get; set; }
        public bool Peldavia_Shabka { get; set; }
        public bool Bain_Esth { get; set; }
        public bool Bain_Bim { get; set; }
        public bool Bain_Bh { get; set; }
        public bool Bain_Gh { get; set; }
        public bool After_Gh_Holiday { get; set; }
        public int HolidayOffOvertime { get; set; }
        public int BranchCode { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public int MinHolidOver { get; set; }
        public int MaxHolidOver { get; set; }
        public int HolidayMissionOvertime { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int H_S_TimeRz { get; set; }
        public int H_E_TimeRz { get; set; }
        public double Peldavia_Prsnt { get; set; }
        public int HolidayOtherMorTime { get; set; }
        public int HolidayMissionTime { get; set; }
        public int RasmiMissionOvertime { get; set; }
        public bool Sh3_Shabka { get; set; }

        #endregion

        #region Other

        /// <summary>
        /// A format string with a single "{0}" placeholder gives the same text as
        /// Grp_No.ToString(), so Grp_No 12 gives "12"; nothing else, not even BranchCode, goes into
        /// the key, so groups that share a Grp_No produce the same key.
        /// </summary>
        public string GetKey()
        {
            return string.Format("{0}", Grp_No);
        }

        #endregion
    }
}
