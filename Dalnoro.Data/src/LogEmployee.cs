/*
 * Holds a flat record of employee settings, together with the user, application and time of a
 * change, as get/set auto-properties on a subclass of EntityBaseType. No member of this class has
 * logic: nothing here validates, converts or links one value to another. Any rules about these
 * values live in the code that fills and reads the object.
 */
using System;
using Dalnoro.SharedConcepts;

namespace Dalnoro.Data
{
    public class LogEmployee : EntityBaseType
    {
        #region Properties
        /// <summary>
        /// Like every non-nullable int here, this is 0 until a caller assigns it, so 0 cannot be
        /// told apart from "not set".
        /// </summary>
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// A non-nullable DateTime: if left unset it holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        /// <summary>
        /// YearMonth, Year and Month are three independent properties. Setting one never updates
        /// the others, so callers must keep them consistent themselves.
        /// </summary>
        public int YearMonth { get; set; }
        public int Emp_No { get; set; }
        /// <summary>
        /// Emp_Date is a plain int with no date conversion or range check. End_Date below is
        /// nullable, so it can hold null where Emp_Date always holds a number.
        /// </summary>
        public int Emp_Date { get; set; }
        public Nullable<int> End_Date { get; set; }
        public Nullable<int> Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }
        public int Emp_Type { get; set; }
        public bool IsCut { get; set; }
        public string Cut_Reason { get; set; }
        public bool HasBreakfast { get; set; }
        public bool HasLunch { get; set; }
        public bool HasDinner { get; set; }
        public int DelayTime { get; set; }
        public int HurryTime { get; set; }
        public short FloatingType { get; set; }
        public int MJobran { get; set; }
        public int RJobran { get; set; }
        public int DelayFloatingTime { get; set; }
        public int HurryFloatingTime { get; set; }
        public int ExitFloatingTime { get; set; }
        public int MaxFloatingTime { get; set; }
        public short MaxFloatingCount { get; set; }
        public bool FloatingToMor { get; set; }
        public int MaxDayOver { get; set; }
        public int MaxHolidOver { get; set; }
        public int MinPrevOver { get; set; }
        public int MinBainOver { get; set; }
        public int MinAfterOver { get; set; }
        public int MinHolidOver { get; set; }
        public int Prev_BNOver { get; set; }
        public int After_BNOver { get; set; }
        public int Bain_BNOver { get; set; }
        public int Holiday_BNOver { get; set; }
        public int Min_Shab { get; set; }
        public short Ez_Type { get; set; }
        public int Mazad_Time { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Mazad_TimeRz { get; set; }
        public short InformWay { get; set; }
        public bool InformGh { get; set; }
        public bool InformMorMam { get; set; }
        public bool InformIO { get; set; }
        /// <summary>
        /// Every Nullable property here starts as null, which is distinct from 0 or false. Readers
        /// must handle null before using the value.
        /// </summary>
        public Nullable<short> Is_Karmand { get; set; }
        public bool Sys_Active { get; set; }
        public int Esteh_Save_Main { get; set; }
        public int Esteh_Save { get; set; }
        public bool Is_Janbaz { get; set; }
        public int Janbaz_Tim { get; set; }
        public short Janbaz_E_T { get; set; }
        public Nullable<short> Grp_No { get; set; }
        public int Sabet_Ez { get; set; }
        /// <summary>
        /// The only double in the class, so comparisons against it are subject to floating-point
        /// rounding.
        /// </summary>
        public double Peldavia_Prsnt { get; set; }
        public short Fix_Kar { get; set; }
        public short Is_Uniq { get; set; }
        public Nullable<int> Karkerd3 { get; set; }
        public Nullable<int> Grp1_No { get; set; }
        public Nullable<int> Grp2_No { get; set; }
        public Nullable<int> Grp3_No { get; set; }
        public Nullable<int> Grp4_No { get; set; }
        public Nullable<int> Grp5_No { get; set; }
        public Nullable<short> Almosanna { get; set; }
        public Nullable<bool> Barcode { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public int Holiday_KasrBh { get; set; }
        public Nullable<int> ServiceNumber { get; set; }
        public int MonthOfKhedmat { get; set; }
        public int HardWorkPercent { get; set; }
        public Nullable<int> HospitalProductivityId { get; set; }
        public bool IsNaft { get; set; }
        public int NaftKasrKh { get; set; }
        public int NaftIncKh { get; set; }
        public Nullable<short> NaftKhPlace { get; set; }
        public int MaxHardWorkMors { get; set; }
        public string UserDevicePassword { get; set; }
        public short UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public int UserDeviceAuth { get; set; }
        /// <summary>
        /// A nullable long rather than int, so values above Int32.MaxValue fit. Copying it into an
        /// int field would need an explicit, possibly overflowing cast.
        /// </summary>
        public Nullable<long> UserDeviceCardId { get; set; }
        public Nullable<int> Ejbari_Mor { get; set; }
        public Nullable<int> MilkFeedingTime { get; set; }
        /// <summary>
        /// Nothing here checks that MilkFeedingStartDate comes before MilkFeedingEndDate, or that
        /// both are set together.
        /// </summary>
        public Nullable<int> MilkFeedingStartDate { get; set; }
        public Nullable<int> MilkFeedingEndDate { get; set; }
        public Nullable<int> WF_SpecialKartabl { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public bool FloatingState { get; set; }
        public bool DalnoroPayroll { get; set; }
        public bool MilkTimeEz { get; set; }
        public int UnusualTurnShiftTime { get; set; }
        /// <summary>
        /// Strings such as P10 and P11 default to null, not to an empty value.
        /// </summary>
        public string P10 { get; set; }
        public string P11 { get; set; }
        /// <summary>
        /// BranchCode is non-nullable, so an unassigned branch reads as 0.
        /// </summary>
        public int BranchCode { get; set; }
        #endregion Properties
    }
}
