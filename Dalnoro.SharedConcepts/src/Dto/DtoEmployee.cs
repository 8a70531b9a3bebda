/*
 * Carries one employee's record across a serialization boundary as a data contract: scalar fields
 * for identity, contact details, dates, meal flags, floating time, overtime and device settings,
 * plus nested objects and lists for related records. The class holds no logic, so whoever builds
 * an instance fills every value and keeps related values consistent. The DefaultValue attributes
 * are only metadata. No constructor applies them, so each property starts at its CLR default.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// DataContractSerializer with no Order set writes the DtoBase members first, then this class's
    /// members in alphabetical order. It runs no constructor when reading, so any member missing
    /// from the payload stays at its CLR default.
    /// </summary>
    [DataContract]
    public class DtoEmployee : DtoBase
    {
        /// <summary>
        /// Emp_No is an int and Pers_No a long; they are separate identifiers, and nothing here
        /// ties one to the other.
        /// </summary>
        [DataMember] public int Emp_No { get; set; }
        [DataMember] public long Pers_No { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Family { get; set; }
        /// <summary>
        /// NameFamily and FamilyName are stored strings, not computed from Name and Family.
        /// Changing Name or Family leaves both combined values as they were until the caller
        /// rewrites them.
        /// </summary>
        [DataMember] public string NameFamily { get; set; }
        [DataMember] public string FamilyName { get; set; }
        /// <summary>
        /// An empty-string DefaultValue does not initialise these strings, so a new instance holds
        /// null in each, and readers must handle both null and empty.
        /// </summary>
        [DataMember, DefaultValue(typeof(string), "")] public string NationalId { get; set; }
        [DataMember, DefaultValue(typeof(string), "")] public string MobileNumber { get; set; }
        [DataMember, DefaultValue(typeof(string), "")] public string Email { get; set; }
        [DataMember, DefaultValue(typeof(string), "")] public string Address { get; set; }
        [DataMember, DefaultValue(typeof(string), "")] public string Tel { get; set; }
        /// <summary>
        /// Emp_Date is a plain int, while End_Date and Birth_Date are nullable. A missing end or
        /// birth date is therefore null, but an unset Emp_Date reads as 0.
        /// </summary>
        [DataMember] public int Emp_Date { get; set; }
        [DataMember] public int? End_Date { get; set; }
        [DataMember][DefaultValue(typeof(int?), null)] public int? Birth_Date { get; set; }
        /// <summary>
        /// Pos_No is nullable while Sec_No and Grade_No are not, so an unset section or grade reads
        /// as 0 rather than null.
        /// </summary>
        [DataMember] public int? Pos_No { get; set; }
        [DataMember] public int Sec_No { get; set; }
        [DataMember] public int Grade_No { get; set; }
        /// <summary>
        /// The DefaultValue of 1 is not applied. A fresh instance holds 0 in Emp_Type until it is
        /// assigned.
        /// </summary>
        [DataMember, DefaultValue(typeof(int), "1")] public int Emp_Type { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool IsCut { get; set; }
        [DataMember, DefaultValue(typeof(string), "")] public string Cut_Reason { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool HasBreakfast { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool HasLunch { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool HasDinner { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool FloatingState { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int DelayFloatingTime { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int HurryFloatingTime { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int ExitFloatingTime { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MaxFloatingTime { get; set; }
        [DataMember, DefaultValue(typeof(short), "0")] public short MaxFloatingCount { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool FloatingToMor { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short InformWay { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool InformGh { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool InformMorMam { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool InformIO { get; set; }
        [DataMember, DefaultValue(typeof(short?), null)] public short? Is_Karmand { get; set; }
        /// <summary>
        /// Sys_Active is false on a new instance even though the attribute says true, so creating
        /// code must assign true itself if that value is wanted.
        /// </summary>
        [DataMember, DefaultValue(typeof(bool), "true")] public bool Sys_Active { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Esteh_Save_Main { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Esteh_Save { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Min_Shab { get; set; }
        [DataMember, DefaultValue(typeof(bool), "false")] public bool Is_Janbaz { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Janbaz_Tim { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short Janbaz_E_T { get; set; }
        [DataMember, DefaultValue(typeof(short?), "null")] public short? Grp_No { get; set; }
        /// <summary>
        /// OrginalGrp_No is stored separately from Grp_No and is not derived from it, so the two
        /// can hold different values.
        /// </summary>
        [DataMember] public short? OrginalGrp_No { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Sabet_Ez { get; set; }
        [DataMember, DefaultValue(typeof(double), "0")] public double Peldavia_Prsnt { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short Fix_Kar { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short Is_Uniq { get; set; }
        [DataMember, DefaultValue(typeof(int?), "0")] public int? Karkerd3 { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp1_No { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp2_No { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp3_No { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp4_No { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp5_No { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp10_No { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? Grp11_No { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short Ez_Type { get; set; }
        /// <summary>
        /// Mazad_Time advertises 18200, and several fields below advertise 720. This class applies
        /// none of these numbers, so each starts at 0 until set.
        /// </summary>
        [DataMember, DefaultValue(typeof(int), "18200")] public int Mazad_Time { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Prev_BNOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int After_BNOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Bain_BNOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int Holiday_BNOver { get; set; }
        /// <summary>
        /// Almosanna and Barcode are nullable with no DefaultValue. Each has three states, with
        /// null distinct from 0 or false.
        /// </summary>
        [DataMember] public short? Almosanna { get; set; }
        [DataMember] public bool? Barcode { get; set; }
        [DataMember, DefaultValue(typeof(int), "720")] public int Holiday_KasrEsth { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short Kasr_EsthType { get; set; }
        [DataMember, DefaultValue(typeof(int), "720")] public int Kasr_Esth { get; set; }
        [DataMember] public byte Gender { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int HurryTime { get; set; }
        [DataMember] public bool IsNaft { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int NaftKasrKh { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int NaftIncKh { get; set; }
        [DataMember, DefaultValue(typeof(short?), null)] public short? NaftKhPlace { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int DelayTime { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? ServiceNumber { get; set; }
        [DataMember, DefaultValue(typeof(int), "720")] public int Mazad_TimeRz { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MinPrevOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MinBainOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MinAfterOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MinHolidOver { get; set; }
        [DataMember, DefaultValue(typeof(short), "1")] public short FloatingType { get; set; }
        /// <summary>
        /// MaxDayOver and MaxHolidOver likewise start at 0 on construction, not at the 9900 and
        /// 2400 their attributes show.
        /// </summary>
        [DataMember, DefaultValue(typeof(int), "9900")] public int MaxDayOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "2400")] public int MaxHolidOver { get; set; }
        [DataMember, DefaultValue(typeof(int), "720")] public int Mazad_TimeR { get; set; }
        [DataMember, DefaultValue(typeof(int), "720")] public int Holiday_KasrBh { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MonthOfKhedmat { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int HardWorkPercent { get; set; }
        [DataMember, DefaultValue(typeof(bool), "60")] public int UnusualTurnShiftTime { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? HospitalProductivityId { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int MJobran { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int RJobran { get; set; }
        [DataMember, DefaultValue(typeof(int), "30")] public int MaxHardWorkMors { get; set; }
        [DataMember, DefaultValue(typeof(int?), null)] public int? WF_SpecialKartabl { get; set; }
        [DataMember, DefaultValue(typeof(string), "")] public string UserDevicePassword { get; set; }
        [DataMember, DefaultValue(typeof(short), "0")] public short UserDevicePrivilage { get; set; }
        [DataMember, DefaultValue(typeof(bool), "true")] public bool UserDeviceEnabled { get; set; }
        [DataMember, DefaultValue(typeof(int), "0")] public int UserDeviceAuth { get; set; }

        /// <summary>
        /// UserDeviceCardId is null until assigned, which keeps an absent card apart from a card
        /// number of 0.
        /// </summary>
        [DataMember, DefaultValue(typeof(long?), null)]
        public long? UserDeviceCardId { get; set; }

        [DataMember, DefaultValue(typeof(int?), null)] public int? Ejbari_Mor { get; set; }

        /// <summary>
        /// The three milk-feeding values are independent nullables. Nothing here requires them to
        /// be set together or the start date to precede the end date.
        /// </summary>
        [DataMember, DefaultValue(typeof(int?), null)]
        public int? MilkFeedingTime { get; set; }

        [DataMember, DefaultValue(typeof(int?), null)]
        public int? MilkFeedingStartDate { get; set; }

        [DataMember, DefaultValue(typeof(int?), null)]
        public int? MilkFeedingEndDate { get; set; }

        /// <summary>
        /// DalnoroPayroll and MilkTimeEz start false in code, even though the attributes say true.
        /// </summary>
        [DataMember, DefaultValue(typeof(bool), "true")]
        public bool DalnoroPayroll { get; set; }

        [DataMember, DefaultValue(typeof(bool), "true")]
        public bool MilkTimeEz { get; set; }

        /// <summary>
        /// P10 and P11 carry no DefaultValue and are null unless assigned.
        /// </summary>
        [DataMember]
        public string P10 { get; set; }

        [DataMember]
        public string P11 { get; set; }

        /// <summary>
        /// EmpGrps is null on a new instance, and also after reading a payload that omits it, so
        /// callers must check for null before iterating.
        /// </summary>
        [DataMember]
        public List<DtoEmpGrp> EmpGrps { get; set; }

        /// <summary>
        /// The nested Grade object travels alongside Grade_No, and Position and Section alongside
        /// Pos_No and Sec_No. The class does not keep object and number in step, so either can be
        /// set without the other.
        /// </summary>
        [DataMember]
        public DtoGrade Grade { get; set; }

        [DataMember]
        public DtoPosition Position { get; set; }

        [DataMember]
        public DtoSection Section { get; set; }

        /// <summary>
        /// SpecialGroupValue1 to 5, 10 and 11 use the same numbering as Grp1_No to Grp11_No, with
        /// no 6 to 9 in either set. The class does not link the objects to those keys.
        /// </summary>
        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue1 { get; set; }

        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue2 { get; set; }

        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue3 { get; set; }

        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue4 { get; set; }

        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue5 { get; set; }

        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue10 { get; set; }

        [DataMember]
        public DtoSpecialGroupValue SpecialGroupValue11 { get; set; }

        /// <summary>
        /// EmpYearSpecs follows the same rule as EmpGrps: it is null unless assigned or present in
        /// the payload.
        /// </summary>
        [DataMember]
        public List<DtoEmpYearSpec> EmpYearSpecs { get; set; }

        /// <summary>
        /// Service, EmpType, Group and HospitalProductivity sit beside ServiceNumber, Emp_Type,
        /// Grp_No and HospitalProductivityId. Each pair is filled independently by the code that
        /// builds the instance.
        /// </summary>
        [DataMember]
        public DtoService Service { get; set; }

        [DataMember]
        public DtoEmpType EmpType { get; set; }

        [DataMember]
        public DtoGroup Group { get; set; }

        [DataMember]
        public DtoHospitalProductivity HospitalProductivity { get; set; }

        /// <summary>
        /// EmployeeExtendedInfo is null unless assigned. With EmitDefaultValue left at true, the
        /// serializer still writes an element for it when it is null.
        /// </summary>
        [DataMember]
        public DtoEmployeeExtendedInfo EmployeeExtendedInfo { get; set; }
    }
}
