/*
 * Holds one group's settings as plain settable properties, mostly integer amounts and boolean
 * switches, alongside the group number Grp_No. Two read-only properties turn the stored short
 * codes Ez_Type and Kasr_EsthType into enumerations whenever they are read, so callers set raw
 * numbers and read typed values.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public  class NewCalculationGroupDayRelatedInfo
    {
        public short Grp_No { get; set; }
        public short Ez_Type { get; set; }
        public int MaxHolidayW { get; set; }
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
        public int Holiday_KasrEsth { get; set; }
        public int MinHolidOver { get; set; }
        public int MaxHolidOver { get; set; }
        public int HolidayMissionOvertime { get; set; }
        public int RasmiMissionOvertime { get; set; }
        public int Holiday_KasrBh { get; set; }
        public double Peldavia_Prsnt { get; set; }
        public int HolidayOtherMorTime { get; set; }
        public int HolidayMissionTime { get; set; }
        public int Mazad_Time { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Mazad_TimeRz { get; set; }
        public bool Sh3_Shabka { get; set; }
        public int Mazad_TimeRInDay { get; set; }
        public int H_S_TimeInDay { get; set; }
        public int H_E_TimeInDay { get; set; }


        /// <summary>
        /// Evaluated again on every read from Ez_Type, with no enum value stored, so it always
        /// matches the current raw code and changes only when Ez_Type is set.
        /// </summary>
        public EzTypeGroupEnumeration EzTypeEnum => Ez_Type.ToEnum<EzTypeGroupEnumeration>();
        /// <summary>
        /// Works the same way from Kasr_EsthType, so the short code and this enum value cannot
        /// drift apart.
        /// </summary>
        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum => Kasr_EsthType.ToEnum<KasrEsthTypeEnumeration>();
    }
}
