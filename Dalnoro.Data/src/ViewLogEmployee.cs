/*
 * Holds one record that pairs change-log details (user, application, username, extra information,
 * change date, year and month) with a full set of employee attributes. The class inherits
 * EntityBaseType and declares only auto-properties, so it has no behavior of its own. It does not
 * validate, derive or cross-check any value.
 */
using System;

namespace Dalnoro.Data
{
    // ReSharper disable once CheckNamespace
    public class ViewLogEmployee : EntityBaseType
    {
        public int Id { get; set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// ChangeDate, Year and Month are stored separately. Setting ChangeDate does not update
        /// Year or Month, so callers must keep them consistent themselves.
        /// </summary>
        public DateTime ChangeDate { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        /// <summary>
        /// Emp_No is an int while Pers_No is a long. The two identifiers have different ranges and
        /// are not linked by this class.
        /// </summary>
        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string NationalId { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Date-like fields here are integers, not DateTime, so any conversion happens outside this
        /// class. Emp_Date always has a value, defaulting to 0. End_Date and Birth_Date are
        /// nullable, so null (no value) is distinct from 0.
        /// </summary>
        public int Emp_Date { get; set; }
        public int? End_Date { get; set; }
        public int? Birth_Date { get; set; }
        public int? Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }
        public int Emp_Type { get; set; }
        /// <summary>
        /// Gender is a byte, so it holds 0 to 255. Nothing here limits it to particular codes.
        /// </summary>
        public byte Gender { get; set; }
        /// <summary>
        /// IsCut and Cut_Reason are independent. A reason can be set while IsCut is false, and
        /// IsCut can be true with a null reason.
        /// </summary>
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
        public short? Is_Karmand { get; set; }
        public bool Sys_Active { get; set; }
        public int Esteh_Save_Main { get; set; }
        public int Esteh_Save { get; set; }
        public bool Is_Janbaz { get; set; }
        public int Janbaz_Tim { get; set; }
        public short Janbaz_E_T { get; set; }
        public short? Grp_No { get; set; }
        public int Sabet_Ez { get; set; }
        /// <summary>
        /// Peldavia_Prsnt is the only floating-point property, so comparisons on it are subject to
        /// double rounding.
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
        /// <summary>
        /// Barcode is a nullable bool, so it has three states: true, false and null (not set).
        /// </summary>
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
        /// <summary>
        /// The UserDevice properties form one group. The password is stored as an ordinary string
        /// property, and the card id is nullable while the other three are not.
        /// </summary>
        public string UserDevicePassword { get; set; }
        public short UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public int UserDeviceAuth { get; set; }
        public long? UserDeviceCardId { get; set; }
        public int? Ejbari_Mor { get; set; }
        public int? MilkFeedingTime { get; set; }
        public int? MilkFeedingStartDate { get; set; }
        public int? MilkFeedingEndDate { get; set; }
        public int? WF_SpecialKartabl { get; set; }
        /// <summary>
        /// NameFamily and FamilyName are separately stored strings. Neither is computed from Name
        /// or Family, so changing those does not change these.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public bool FloatingState { get; set; }
        public bool DalnoroPayroll { get; set; }
        public bool MilkTimeEz { get; set; }
        public int UnusualTurnShiftTime { get; set; }
        public string P10 { get; set; }
        public string P11 { get; set; }
        /// <summary>
        /// BranchCode is a non-nullable int, so an unset branch reads as 0 rather than null.
        /// </summary>
        public int BranchCode { get; set; }
    }
}
