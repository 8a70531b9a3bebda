namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One branch's Dalnoro settings (attendance, payroll output, workflow, mail) as the components
    /// and repositories exchange them; the columns of BranchConfig.
    /// </summary>
    public class NewDalnoroBranchConfig
    {
        public int BranchCode { get; set; }
        public bool Is_Mor_Day { get; set; }
        public bool Cno_Eq_Pno { get; set; }
        public bool Conv_C2P { get; set; }
        public int M_M_Date_Main { get; set; }
        public int M_M_Date { get; set; }
        public bool Naft { get; set; }
        public bool ActiveDirectory { get; set; }
        public bool ReadClock { get; set; }
        public int NumberOfGates { get; set; }
        public bool IsEstehDayTimeFix { get; set; }
        public bool SectionView { get; set; }
        public bool NationCodeView { get; set; }
        public int Start_Day { get; set; }
        /// <summary>
        /// Nullable, unlike the other int settings, so an unset year stays distinct from 0.
        /// </summary>
        public int? Mazad_Year { get; set; }
        public short PayWorthlessZero { get; set; }
        public short PayFieldDelimeterType { get; set; }
        public string PayFieldDelimeter { get; set; }
        public string PayTimeDelimeter { get; set; }
        public bool PayLeftZero { get; set; }
        public short PayFormat { get; set; }
        public int EstehDayTime { get; set; }
        public bool Bim1To30 { get; set; }
        public bool Za1To30 { get; set; }
        public bool WF_NeedDesc { get; set; }
        public int WF_Tolerance { get; set; }
        /// <summary>
        /// A byte, so the month count is limited to 0–255. An int needs an explicit cast to be
        /// stored here, and an unchecked cast wraps larger values.
        /// </summary>
        public byte WF_IoShowMonths { get; set; }
        public bool WF_UnautorizedRequest { get; set; }
        public bool WF_ChangeUsername { get; set; }
        public bool WF_MandeControl { get; set; }
        public bool WF_HasAttachment { get; set; }
        public short WF_DayExpireType { get; set; }
        public int WF_ExpireLimitDays { get; set; }
        public bool WF_ParallelApprove { get; set; }
        public int WF_RegisterTolerance { get; set; }
        public bool WF_ShowRemainKardex { get; set; }
        public string SmtpAddress { get; set; }
        /// <summary>
        /// Nullable, so a missing port stays distinct from 0 and from any real port number.
        /// </summary>
        public int? SmtpPort { get; set; }
        public string SmtpEmail { get; set; }
        public string SmtpEmailPassword { get; set; }
        public string EmailSignture { get; set; }
        public int ManagerPrevMonthAccess { get; set; }
        public bool WF_OverDurationIsMandatory { get; set; }
        /// <summary>
        /// CurrentYear and FinancialYear are separate properties; setting one does not change the
        /// other.
        /// </summary>
        public int CurrentYear { get; set; }
        public int FinancialYear { get; set; }
        /// <summary>
        /// SmtpEnableSsl and SmtpUseDefaultCredential are bool?, so each has a third, unset state
        /// besides true and false. Readers must handle null rather than assume false.
        /// </summary>
        public bool? SmtpEnableSsl { get; set; }
        public bool? SmtpUseDefaultCredential { get; set; }
        public bool WF_DutySubject { get; set; }
        public bool WF_DutyTools { get; set; }
        public bool WF_DutyTamin { get; set; }
        public int EmpPrevMonthAccess { get; set; }
        public bool PrintCardNumber { get; set; }
        public bool WF_HasTimeInMisionDaily { get; set; }
        public bool EzReason { get; set; }
        public bool WF_SMor_Duration_Need { get; set; }
        public bool Pos_Need { get; set; }
        public int WF_EzMaxDays { get; set; }
        public string PersFilePath { get; set; }
        public bool WF_EzChangeByMgr { get; set; }
        public int PasswordChangeDays { get; set; }
        public bool WF_SectionBudgetControl { get; set; }
        public int WF_CTDeadLine { get; set; }
        public string WF_MamCntrTitle1 { get; set; }
        public string WF_MamCntrTitle2 { get; set; }
        public string K_ESP { get; set; }
        public bool K_UPC { get; set; }
        /// <summary>
        /// A byte like WF_IoShowMonths, so only values 0–255 fit.
        /// </summary>
        public byte K_UPML { get; set; }
    }
}
