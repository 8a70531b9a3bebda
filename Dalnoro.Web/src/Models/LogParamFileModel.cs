/*
 * Serializable log entry for one change to the parameter file. It starts with an Id, UserId,
 * ApplicationId, Username and AdditionalInformation header laid out like the other parameter and
 * shift log models. ChangeDate, ChangeType and ParamFileId follow, then the settings themselves as
 * flat scalar and string properties. Every member is a plain auto-property with no logic or
 * validation, so the declared widths and nullability are the only rules the type imposes.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogParamFileModel
    {
        #region parent props
        /// <summary>
        /// Id is int here, as in the other parameter and shift logs, but long in LogMorMamModel, so
        /// code shared across log types cannot assume one key width.
        /// </summary>
        public int Id { get; set; }
        public int UserId { get; set; }
        public Int16 ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        #endregion

        #region this properties
        /// <summary>
        /// ChangeDate, ChangeType and ParamFileId describe the logged change; ChangeType is a bare
        /// Int16 with no enum, so every reader and writer must agree on its codes.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        public Int16 ChangeType { get; set; }
        public int ParamFileId { get; set; }
        public int Day_Time { get; set; }
        public int Cur_Year { get; set; }
        public int Start_Day { get; set; }
        public int Morning_S { get; set; }
        public int Afternon_S { get; set; }
        public int Night_S { get; set; }
        public bool Is_Mor_Day { get; set; }
        public Int16 Pay_Format { get; set; }
        public bool Dec_Mor { get; set; }
        public string Pw_Path { get; set; }
        public int Esth_Bh { get; set; }
        public int Dec_Cardex { get; set; }
        public int Dec2Cardex { get; set; }
        public int Dec3Cardex { get; set; }
        public bool AutoCardex { get; set; }
        public bool Cno_Eq_Pno { get; set; }
        public bool Conv_C2P { get; set; }
        public bool Janbaz_Hol { get; set; }
        public bool Read_Clock { get; set; }
        /// <summary>
        /// Min_Nbt_Sh is Int16, so it holds only -32768 to 32767; assigning a larger int needs an
        /// explicit cast, which wraps silently in an unchecked context.
        /// </summary>
        public Int16 Min_Nbt_Sh { get; set; }
        public bool Nbt_Shabka { get; set; }
        public bool Sh3_Shabka { get; set; }
        public bool Mor_Day_Ez { get; set; }
        public bool Mam_Day_Ez { get; set; }
        /// <summary>
        /// M_M_Date is a non-nullable DateTime, so an unset value reads as DateTime.MinValue;
        /// M_M_Date_Main further down behaves the same way.
        /// </summary>
        public DateTime M_M_Date { get; set; }
        public Int16 Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        public int Min_Abs2R { get; set; }
        public int Min_Mor2R { get; set; }
        public bool Abs2R_Ez { get; set; }
        public bool Pos_Need { get; set; }
        public int MaxMonthlyEste { get; set; }
        public int MaxYearlyEste { get; set; }
        public int Mor_Debt { get; set; }
        public bool Nowbat_Need { get; set; }
        public string Grp4_Tit { get; set; }
        public string Grp5_Tit { get; set; }
        public bool Naft { get; set; }
        public bool Lnc_Frm_Ez { get; set; }
        public int F_Abs2Mor { get; set; }
        public int Lunch_Time { get; set; }
        public int Diner_Time { get; set; }
        public int BreakFast_Time { get; set; }
        public bool Fard_Absnt { get; set; }
        public bool Fard_Abs_T { get; set; }
        public bool Peldavia_Haft { get; set; }
        public bool Peldavia_Mors { get; set; }
        public bool Peldavia_Bh { get; set; }
        public bool Peldavia_Dif { get; set; }
        public bool Peldavia_Abs { get; set; }
        public bool Peldavia_S_Abs { get; set; }
        public bool Peldavia_Bim { get; set; }
        public int MimShabkar { get; set; }
        public int MaxShabkar { get; set; }
        public DateTime M_M_Date_Main { get; set; }
        public bool Fard_AbsntPartTime { get; set; }
        public bool Automatic_GetIOs { get; set; }
        /// <summary>
        /// AutoCollect_STime, AutoCollect_ETime and AutoCollect_Period are unconstrained ints, so
        /// nothing in this type keeps the start before the end or the period positive.
        /// </summary>
        public int AutoCollect_STime { get; set; }
        public int AutoCollect_ETime { get; set; }
        public int AutoCollect_Period { get; set; }
        public bool DayProc { get; set; }
        public bool MonthProc { get; set; }
        public bool InProc { get; set; }
        public bool OutProc { get; set; }
        public int Time_Servic { get; set; }
        public Int16 Nof_Servic { get; set; }
        /// <summary>
        /// ComputerName and ComputerConnectToDevice are strings that default to null, not empty,
        /// when an entry is built without them.
        /// </summary>
        public string ComputerName { get; set; }
        public string ComputerConnectToDevice { get; set; }
        public bool Rasmi_Need { get; set; }
        public Int16 Tat_Mam_Ez { get; set; }
        public bool RoundShabkari { get; set; }
        public string Cntr_Tit { get; set; }
        public string Timr_Tit { get; set; }
        public bool Tmo_S_Sha { get; set; }
        public bool F_C_Delay { get; set; }
        public bool Tmo_S_B_H { get; set; }
        public int Tavafoghi { get; set; }
        public bool Abs_S_Mor { get; set; }
        public bool Lunch_Mor { get; set; }
        public bool Mor_Adi_K { get; set; }
        public bool Ni_Shif_Ez { get; set; }
        public int Ma_Without_Ret { get; set; }
        public bool BackupOnServer { get; set; }
        public bool RelationDataBase { get; set; }
        public bool EqualCardNo_PersNo { get; set; }
        /// <summary>
        /// BranchCode is Int32, the same type as int, and the monthly, yearly and shift log models
        /// carry it as well.
        /// </summary>
        public Int32 BranchCode { get; set; }
        public string Branch_MP { get; set; }
        public bool WF_NeedDesc { get; set; }
        public string WF_Domain { get; set; }
        public string WF_DomainFieldEmpNO { get; set; }
        public string WF_DomainFieldAdmin { get; set; }
        public Int32 WF_Tolerance { get; set; }
        /// <summary>
        /// WF_LimitMonthShowDaily is a byte, so it holds only 0 to 255, unlike the Int32
        /// WF_Tolerance above it.
        /// </summary>
        public byte WF_LimitMonthShowDaily { get; set; }
        public bool WF_IsChangeUsername { get; set; }
        public bool WF_DifrenceRequest { get; set; }
        public bool WF_RequestMandeControl { get; set; }
        public bool WF_IsAttachment { get; set; }
        /// <summary>
        /// WF_DayArchiveKind is a bool stored beside the Int32 WF_DayArchive, so the kind has just
        /// two possible states.
        /// </summary>
        public bool WF_DayArchiveKind { get; set; }
        public Int32 WF_DayArchive { get; set; }
        public bool WF_ParallelApprove { get; set; }
        #endregion

    }
}
