using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// One dated copy of an employee's Dalnoro record (the employee log) as the employee component
    /// and the repositories exchange it; the columns of LogEmployee.
    /// </summary>
    public class NewDalnoroLogEmployee
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        public DateTime ChangeDate { get; set; }
        /// <summary>
        /// YearMonth, Year and Month are independent auto-properties. Setting one never updates the
        /// others, so a writer has to fill all three consistently.
        /// </summary>
        public int YearMonth { get; set; }
        public long Emp_No { get; set; }
        /// <summary>
        /// Emp_Date and End_Date are ints, unlike ChangeDate, which is a DateTime. End_Date is
        /// nullable, so a missing end date stays distinct from 0.
        /// </summary>
        public int Emp_Date { get; set; }
        public int? End_Date { get; set; }
        public int? Pos_No { get; set; }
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
        /// A nullable short rather than a bool, so it can hold more than two states as well as
        /// unset.
        /// </summary>
        public short? Is_Karmand { get; set; }
        public bool Sys_Active { get; set; }
        public int Esteh_Save_Main { get; set; }
        public int Esteh_Save { get; set; }
        public bool Is_Janbaz { get; set; }
        public int Janbaz_Tim { get; set; }
        public short Janbaz_E_T { get; set; }
        /// <summary>
        /// Grp_No is short? while Grp1_No to Grp5_No are int?. Copying an int group number into
        /// Grp_No needs a cast and can overflow above 32767.
        /// </summary>
        public short? Grp_No { get; set; }
        public int Sabet_Ez { get; set; }
        /// <summary>
        /// A double, matching Peldavia_Prsnt on NewHandwork. Compare values with a tolerance rather
        /// than ==.
        /// </summary>
        public double Peldavia_Prsnt { get; set; }
        public short Fix_Kar { get; set; }
        public short Is_Uniq { get; set; }
        public int? Karkerd3 { get; set; }
        public int? Grp1_No { get; set; }
        public int? Grp2_No { get; set; }
        public int? Grp3_No { get; set; }
        public int? Grp4_No { get; set; }
        public int? Grp5_No { get; set; }
        public short? Almosanna { get; set; }
        public bool? Barcode { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int? ServiceNumber { get; set; }
        public int MonthOfKhedmat { get; set; }
        public int HardWorkPercent { get; set; }
        public int? HospitalProductivityId { get; set; }
        public bool IsNaft { get; set; }
        public int NaftKasrKh { get; set; }
        public int NaftIncKh { get; set; }
        public short? NaftKhPlace { get; set; }
        public int MaxHardWorkMors { get; set; }
        public string UserDevicePassword { get; set; }
        public short UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public int UserDeviceAuth { get; set; }
        public long? UserDeviceCardId { get; set; }
        public int? Ejbari_Mor { get; set; }
        public int? MilkFeedingTime { get; set; }
        /// <summary>
        /// Nullable like End_Date. Start and end are independent properties, and nothing here keeps
        /// the start before the end.
        /// </summary>
        public int? MilkFeedingStartDate { get; set; }
        public int? MilkFeedingEndDate { get; set; }
        public int? WF_SpecialKartabl { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public bool FloatingState { get; set; }
        public bool DalnoroPayroll { get; set; }
        public bool MilkTimeEz { get; set; }
        public int UnusualTurnShiftTime { get; set; }
        public string P10 { get; set; }
        public string P11 { get; set; }
        public int BranchCode { get; set; }
    }
}
