/*
 * Holds one record as plain auto-properties on a class derived from EntityBaseType. It has fields
 * for a user id, application id, user name, extra text, change date and change type, plus a large
 * set of branch settings. No member has logic, validation or attributes, so this class puts no
 * rule on any value.
 */
using System;
using Dalnoro.Common;
using Dapper;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using Dalnoro.ServiceShared;
using ServiceShared;

namespace Dalnoro.Data
{
    public class LogBranchConfig : EntityBaseType
    {
        /// <summary>
        /// The empty constructor leaves every property at its language default: Id and the other
        /// ints are 0, ChangeDate is DateTime.MinValue, every bool is false, and every string and
        /// the Logo array are null.
        /// </summary>
        public LogBranchConfig() { }

        public int Id { get; set; }

        public System.Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public string AdditionalInformation { get; set; }

        public System.DateTime ChangeDate { get; set; }

        /// <summary>
        /// ChangeType is a plain short, so this class accepts any value from -32768 to 32767 and
        /// gives none of them a meaning.
        /// </summary>
        public short ChangeType { get; set; }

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

        public bool WF_NeedDesc { get; set; }

        public int WF_Tolerance { get; set; }

        /// <summary>
        /// Being a byte, this value can only range from 0 to 255. Anything larger cannot be stored
        /// in the property without an explicit cast that wraps or fails.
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

        public bool IsEstehDayTimeFix { get; set; }

        public bool SectionView { get; set; }

        public bool NationalCodeView { get; set; }

        /// <summary>
        /// Mazad_Year is nullable, so null is kept distinct from 0, unlike the non-nullable int
        /// settings, which read 0 when never set.
        /// </summary>
        public System.Nullable<int> Mazad_Year { get; set; }

        public int Start_Day { get; set; }

        public short PayWorthlessZero { get; set; }

        public short PayFieldDelimeterType { get; set; }

        public string PayFieldDelimeter { get; set; }

        public string PayTimeDelimeter { get; set; }

        public bool PayLeftZero { get; set; }

        public short PayFormat { get; set; }

        public int EstehDayTime { get; set; }

        public bool Bim1To30 { get; set; }

        public bool Za1To30 { get; set; }

        public string SmtpAddress { get; set; }

        /// <summary>
        /// SmtpPort is nullable, like SmtpEnableSsl and SmtpUseDefaultCredential below, so a record
        /// can leave these unset instead of holding 0 or false.
        /// </summary>
        public System.Nullable<int> SmtpPort { get; set; }

        public string SmtpEmail { get; set; }

        public string SmtpEmailPassword { get; set; }

        public string EmailSignture { get; set; }

        public int ManagerPrevMonthAccess { get; set; }

        public bool WF_OverDurationIsMandatory { get; set; }

        public int CurrentYear { get; set; }

        public int FinancialYear { get; set; }

        public System.Nullable<bool> SmtpEnableSsl { get; set; }

        public System.Nullable<bool> SmtpUseDefaultCredential { get; set; }

        public bool WF_DutySubject { get; set; }

        public bool WF_DutyTools { get; set; }

        public bool WF_DutyTamin { get; set; }

        /// <summary>
        /// The array is handed out by reference, so writing into an array obtained from the getter
        /// changes the bytes this object holds.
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
        }
}
