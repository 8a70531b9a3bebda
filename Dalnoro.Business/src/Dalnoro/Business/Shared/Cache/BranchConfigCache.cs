/*
 * Carries one branch's configuration settings as a flat set of properties that the cache can store
 * and look up through ICacheable. GetKey builds the key from BranchCode only, so every setting
 * here is found by branch code. No property has an initializer, so an instance built without
 * assigning them holds false, zero and null defaults.
 */
using ServiceShared.CacheManagment;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Cache
{
    public class BranchConfigCache : ICacheable
    {
        public int BranchCode { set; get; }
        public bool Is_Mor_Day { set; get; }
        public bool Cno_Eq_Pno { set; get; }
        public bool Conv_C2P { set; get; }
        public int M_M_Date_Main { set; get; }
        public int M_M_Date { set; get; }
        public bool Naft { set; get; }
        public bool ActiveDirectory { set; get; }
        public bool ReadClock { set; get; }
        public int NumberOfGates { set; get; }
        public bool WF_NeedDesc { set; get; }
        public int WF_Tolerance { set; get; }
        /// <summary>
        /// Stored as a byte, so this value can only range from 0 to 255.
        /// </summary>
        public byte WF_IoShowMonths { set; get; }
        public bool WF_UnautorizedRequest { set; get; }
        public bool WF_ChangeUsername { set; get; }
        public bool WF_MandeControl { set; get; }
        public bool WF_HasAttachment { set; get; }
        public short WF_DayExpireType { set; get; }
        public int WF_ExpireLimitDays { set; get; }
        public bool WF_ParallelApprove { set; get; }
        public int WF_RegisterTolerance { set; get; }
        public bool WF_ShowRemainKardex { set; get; }
        public bool IsEstehDayTimeFix { set; get; }
        public bool SectionView { set; get; }
        public bool NationCodeView { set; get; }
        /// <summary>
        /// Nullable, unlike the other integer settings, so a branch can leave this year unset.
        /// </summary>
        public int? Mazad_Year { set; get; }
        public int Start_Day { set; get; }
        public short PayWorthlessZero { set; get; }
        public short PayFieldDelimeterType { set; get; }
        /// <summary>
        /// This and the next delimiter string default to null when not assigned, and code reading
        /// them must allow for that.
        /// </summary>
        public string PayFieldDelimeter { set; get; }
        public string PayTimeDelimeter { set; get; }
        public bool PayLeftZero { set; get; }
        public short PayFormat { set; get; }
        public int EstehDayTime { set; get; }
        public bool Bim1To30 { set; get; }
        public bool Za1To30 { set; get; }
        public int ManagerPrevMonthAccess { set; get; }
        public bool WF_OverDurationIsMandatory { set; get; }
        public int CurrentYear { set; get; }
        public int FinancialYear { set; get; }
        public int EmpPrevMonthAccess { set; get; }
        public bool PrintCardNumber { set; get; }
        public bool WF_HasTimeInMisionDaily { set; get; }
        public bool EzReason { set; get; }
        public bool WF_SMor_Duration_Need { set; get; }
        public bool Pos_Need { set; get; }
        public int PasswordChangeDays { set; get; }
        public string PersFilePath { set; get; }
        public int WF_CTDeadLine { set; get; }
        public string WF_MamCntrTitle1 { set; get; }
        public string WF_MamCntrTitle2 { set; get; }
        public string K_ESPassword { set; get; }
        public bool K_UPC { set; get; } 

        /// <summary>
        /// The "BranchConfigCache" prefix keeps these keys apart from BranchCache keys that carry
        /// the same branch code, so the two records for one branch do not share a key.
        /// </summary>
        public string GetKey()
        {
            return "BranchConfigCache, {0}".FormatWith(this.BranchCode);
        }
    }
}
