/*
 * Holds one branch's configuration values as a plain property bag derived from EntityBaseType,
 * tied to its Branch through a navigation property; it has no logic, so any defaults or validation
 * come from the code that fills or reads it.
 */
using System;

namespace Dalnoro.Data
{
    public class BranchConfigTable : EntityBaseType
    {
        /// <summary>
        /// BranchCode is a plain int, so a new instance carries 0 until it is assigned.
        /// </summary>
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
        /// Nullable&lt;int&gt; lets Mazad_Year stay null when unset, whereas the non-nullable int
        /// settings silently default to 0.
        /// </summary>
        public Nullable<int> Mazad_Year { get; set; }
        public short PayWorthlessZero { get; set; }
        public short PayFieldDelimeterType { get; set; }
        /// <summary>
        /// The string settings such as PayFieldDelimeter default to null, not an empty string, when
        /// never assigned.
        /// </summary>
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
        /// As a byte, WF_IoShowMonths can only hold 0 to 255.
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
        /// SmtpPort, SmtpEnableSsl and SmtpUseDefaultCredential are nullable, so each can be left
        /// null independently of the string SMTP settings.
        /// </summary>
        public Nullable<int> SmtpPort { get; set; }
        public string SmtpEmail { get; set; }
        public string SmtpEmailPassword { get; set; }
        public string EmailSignture { get; set; }
        public int ManagerPrevMonthAccess { get; set; }
        public bool WF_OverDurationIsMandatory { get; set; }
        public int CurrentYear { get; set; }
        public int FinancialYear { get; set; }
        public Nullable<bool> SmtpEnableSsl { get; set; }
        public Nullable<bool> SmtpUseDefaultCredential { get; set; }
        public bool WF_DutySubject { get; set; }
        public bool WF_DutyTools { get; set; }
        public bool WF_DutyTamin { get; set; }
        /// <summary>
        /// Logo is a raw byte array and is null until assigned.
        /// </summary>
        public byte[] Logo { get; set; }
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
        /// As a byte, K_UPML is limited to 0 to 255.
        /// </summary>
        public byte K_UPML { get; set; }
    
        /// <summary>
        /// Branch is virtual, so derived types can override it; nothing in this class keeps it in
        /// step with BranchCode.
        /// </summary>
        public virtual Branch Branch { get; set; }
    }
}
