namespace Dalnoro.Data
{
    /// <summary>
    /// Audit snapshot of a group definition at one change: the acting user, the change time and
    /// kind, and the group's own values copied onto the same row (table LogGroups).
    /// </summary>
    public class LogGroup : EntityBaseType
    {
        #region Properties
        /// <summary>
        /// Key of the log row itself. Each change adds its own row, so one group can appear in many
        /// rows.
        /// </summary>
        public int Id { get; set; }

        public System.Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public string AdditionalInformation { get; set; }

        public System.DateTime ChangeDate { get; set; }

        public short ChangeType { get; set; }

        public int Holiday_KasrEsth { get; set; }

        public int MinHolidOver { get; set; }

        public int MaxHolidOver { get; set; }

        public int HolidayMissionOvertime { get; set; }

        public string Title { get; set; }

        public int Mazad_TimeR { get; set; }

        public int Holiday_KasrBh { get; set; }

        public int H_S_TimeRz { get; set; }

        public int H_E_TimeRz { get; set; }

        public short Grp_No { get; set; }

        /// <summary>
        /// P_SDate, P_Days and P_Tat are nullable, unlike most values here, so readers must handle
        /// null.
        /// </summary>
        public int? P_SDate { get; set; }

        public short? P_Days { get; set; }

        public short? P_Tat { get; set; }

        public short Ez_Type { get; set; }

        public double Peldavia_Prsnt { get; set; }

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

        public int HolidayOtherMorTime { get; set; }

        public int BranchCode { get; set; }

        /// <summary>
        /// Sh1 to Sh40 are all nullable, and any of them may be null in a row.
        /// </summary>
        public short? Sh1 { get; set; }

        public short? Sh2 { get; set; }

        public short? Sh3 { get; set; }

        public short? Sh4 { get; set; }

        public short? Sh5 { get; set; }

        public short? Sh6 { get; set; }

        public short? Sh7 { get; set; }

        public short? Sh8 { get; set; }

        public short? Sh9 { get; set; }

        public short? Sh10 { get; set; }

        public short? Sh11 { get; set; }

        public short? Sh12 { get; set; }

        public short? Sh13 { get; set; }

        public short? Sh14 { get; set; }

        public short? Sh15 { get; set; }

        public short? Sh16 { get; set; }

        public short? Sh17 { get; set; }

        public short? Sh18 { get; set; }

        public short? Sh19 { get; set; }

        public short? Sh20 { get; set; }

        public short? Sh21 { get; set; }

        public short? Sh22 { get; set; }

        public short? Sh23 { get; set; }

        public short? Sh24 { get; set; }

        public short? Sh25 { get; set; }

        public short? Sh26 { get; set; }

        public short? Sh27 { get; set; }

        public short? Sh28 { get; set; }

        public short? Sh29 { get; set; }

        public short? Sh30 { get; set; }

        public short? Sh31 { get; set; }

        public short? Sh32 { get; set; }

        public short? Sh33 { get; set; }

        public short? Sh34 { get; set; }

        public short? Sh35 { get; set; }

        public short? Sh36 { get; set; }

        public short? Sh37 { get; set; }

        public short? Sh38 { get; set; }

        public short? Sh39 { get; set; }

        public short? Sh40 { get; set; }

        public int HolidayMissionTime { get; set; }

        public int RasmiMissionOvertime { get; set; }

        public bool Sh3_Shabka { get; set; }
        #endregion
    }
}
