/*
 * Holds employee data alongside a user id, an application id and a change timestamp, as a
 * data-contract object passed through serialization. It contains no logic: each member is an
 * auto-property with a public getter and setter, so values pass through exactly as the caller sets
 * them. Every property is a data member, so all of them are serialized. Nullable members can
 * travel as nil, while non-nullable ones always carry a value, which is zero or false when never
 * set.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Under DataContract, only members marked DataMember are serialized, so a new property added
    /// without the attribute stays local. DataContractSerializer writes the base type's members
    /// first, then this class's members in alphabetical order rather than declaration order.
    /// </summary>
    [DataContract]
    public class DtoViewLogEmployee : DtoBase
    {
        /// <summary>
        /// No Name is given, so each data member takes its wire name from its property name;
        /// renaming a property changes the contract for peers still using the old name. IsRequired
        /// defaults to false, so a missing element on input leaves that property at its default.
        /// </summary>
        [DataMember]
        public int Id { get; set; }



        [DataMember]
        public System.Guid UserId { get; set; }



        [DataMember]
        public int ApplicationId { get; set; }



        [DataMember]
        public string Username { get; set; }



        [DataMember]
        public string AdditionalInformation { get; set; }



        /// <summary>
        /// ChangeDate is a DateTime, unlike the int-typed date members further down. If it is never
        /// set, it serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime ChangeDate { get; set; }



        [DataMember]
        public int Emp_No { get; set; }



        [DataMember]
        public long Pers_No { get; set; }



        [DataMember]
        public string Name { get; set; }



        [DataMember]
        public string Family { get; set; }



        /// <summary>
        /// NameFamily and FamilyName are stored independently of Name and Family. Nothing in this
        /// class derives or syncs them, so whoever fills the object must set each one.
        /// </summary>
        [DataMember]
        public string NameFamily { get; set; }



        [DataMember]
        public string FamilyName { get; set; }



        [DataMember]
        public string NationalId { get; set; }



        [DataMember]
        public string MobileNumber { get; set; }



        [DataMember]
        public string Email { get; set; }



        [DataMember]
        public string Address { get; set; }



        [DataMember]
        public string Tel { get; set; }



        /// <summary>
        /// Emp_Date is a plain int, while End_Date and Birth_Date are nullable. The class neither
        /// checks nor converts their encoding, and an unset Emp_Date goes out as 0 rather than nil.
        /// </summary>
        [DataMember]
        public int Emp_Date { get; set; }



        [DataMember]
        public Nullable<int> End_Date { get; set; }



        [DataMember]
        public Nullable<int> Birth_Date { get; set; }



        [DataMember]
        public Nullable<int> Pos_No { get; set; }



        [DataMember]
        public int Sec_No { get; set; }



        [DataMember]
        public int Grade_No { get; set; }



        [DataMember]
        public int Emp_Type { get; set; }



        /// <summary>
        /// Non-nullable bools such as IsCut cannot express "unknown"; an unset flag is
        /// indistinguishable from an explicit false on the receiving side.
        /// </summary>
        [DataMember]
        public bool IsCut { get; set; }



        [DataMember]
        public string Cut_Reason { get; set; }



        [DataMember]
        public bool HasBreakfast { get; set; }



        [DataMember]
        public bool HasLunch { get; set; }



        [DataMember]
        public bool HasDinner { get; set; }



        [DataMember]
        public int DelayFloatingTime { get; set; }



        [DataMember]
        public int HurryFloatingTime { get; set; }



        [DataMember]
        public int ExitFloatingTime { get; set; }



        [DataMember]
        public int MaxFloatingTime { get; set; }



        /// <summary>
        /// Declared as short, so assigning an int needs an explicit cast. In an unchecked context,
        /// a value outside -32768 to 32767 wraps, for example 40000 becomes -25536.
        /// </summary>
        [DataMember]
        public short MaxFloatingCount { get; set; }



        [DataMember]
        public bool FloatingToMor { get; set; }



        [DataMember]
        public short InformWay { get; set; }



        [DataMember]
        public bool InformGh { get; set; }



        [DataMember]
        public bool InformMorMam { get; set; }



        [DataMember]
        public bool InformIO { get; set; }



        /// <summary>
        /// As a nullable short, this has a null state besides every short value. Null is serialized
        /// as nil, so a receiver can tell "not set" apart from 0.
        /// </summary>
        [DataMember]
        public Nullable<short> Is_Karmand { get; set; }



        [DataMember]
        public bool Sys_Active { get; set; }



        [DataMember]
        public int Esteh_Save_Main { get; set; }



        [DataMember]
        public int Esteh_Save { get; set; }



        [DataMember]
        public int Min_Shab { get; set; }



        [DataMember]
        public bool Is_Janbaz { get; set; }



        [DataMember]
        public int Janbaz_Tim { get; set; }



        [DataMember]
        public short Janbaz_E_T { get; set; }



        [DataMember]
        public Nullable<short> Grp_No { get; set; }



        [DataMember]
        public int Sabet_Ez { get; set; }



        /// <summary>
        /// Peldavia_Prsnt is the only floating-point member and keeps double precision on the wire.
        /// No range is enforced, so any double, including negative values or NaN, passes through
        /// unchanged.
        /// </summary>
        [DataMember]
        public double Peldavia_Prsnt { get; set; }



        [DataMember]
        public short Fix_Kar { get; set; }



        [DataMember]
        public short Is_Uniq { get; set; }



        [DataMember]
        public Nullable<int> Karkerd3 { get; set; }



        [DataMember]
        public Nullable<int> Grp1_No { get; set; }



        [DataMember]
        public Nullable<int> Grp2_No { get; set; }



        [DataMember]
        public Nullable<int> Grp3_No { get; set; }



        [DataMember]
        public Nullable<int> Grp4_No { get; set; }



        [DataMember]
        public Nullable<int> Grp5_No { get; set; }



        [DataMember]
        public short Ez_Type { get; set; }



        [DataMember]
        public int Mazad_Time { get; set; }



        [DataMember]
        public int Prev_BNOver { get; set; }



        [DataMember]
        public int After_BNOver { get; set; }



        [DataMember]
        public int Bain_BNOver { get; set; }



        [DataMember]
        public int Holiday_BNOver { get; set; }



        [DataMember]
        public Nullable<short> Almosanna { get; set; }



        /// <summary>
        /// Nullable bools like Barcode have three states. Null lets a receiver distinguish "not
        /// provided" from false, which the plain bool members cannot do.
        /// </summary>
        [DataMember]
        public Nullable<bool> Barcode { get; set; }



        [DataMember]
        public int Holiday_KasrEsth { get; set; }



        [DataMember]
        public short Kasr_EsthType { get; set; }



        [DataMember]
        public int Kasr_Esth { get; set; }



        [DataMember]
        public Nullable<bool> WF_IsWarden { get; set; }



        [DataMember]
        public Nullable<bool> WF_PrintRequest { get; set; }



        [DataMember]
        public Nullable<int> WF_SpecialCt { get; set; }



        [DataMember]
        public Nullable<int> WF_Leave { get; set; }



        [DataMember]
        public Nullable<int> WF_Duty { get; set; }



        [DataMember]
        public Nullable<int> WF_LeaveOut { get; set; }



        [DataMember]
        public Nullable<int> WF_WardenDayCount { get; set; }



        [DataMember]
        public Nullable<bool> WF_WardenJustInShift { get; set; }



        [DataMember]
        public Nullable<int> WF_AccessTimeGroupId { get; set; }



        [DataMember]
        public Nullable<bool> WF_WardenIsShowRequest { get; set; }



        [DataMember]
        public Nullable<bool> WF_WardenIsShowReview { get; set; }



        /// <summary>
        /// Gender is a byte, limited to 0 to 255. Its default of 0 looks the same as an explicitly
        /// stored 0.
        /// </summary>
        [DataMember]
        public byte Gender { get; set; }



        [DataMember]
        public int HurryTime { get; set; }



        [DataMember]
        public bool IsNaft { get; set; }



        [DataMember]
        public int NaftKasrKh { get; set; }



        [DataMember]
        public int NaftIncKh { get; set; }



        [DataMember]
        public Nullable<short> NaftKhPlace { get; set; }



        [DataMember]
        public int DelayTime { get; set; }



        [DataMember]
        public Nullable<int> ServiceNumber { get; set; }



        [DataMember]
        public int Mazad_TimeRz { get; set; }



        [DataMember]
        public int MinPrevOver { get; set; }



        [DataMember]
        public int MinBainOver { get; set; }



        [DataMember]
        public int MinAfterOver { get; set; }



        [DataMember]
        public int MinHolidOver { get; set; }



        [DataMember]
        public short FloatingType { get; set; }



        [DataMember]
        public int MaxDayOver { get; set; }



        [DataMember]
        public int MaxHolidOver { get; set; }



        [DataMember]
        public int Mazad_TimeR { get; set; }



        [DataMember]
        public int Holiday_KasrBh { get; set; }



        /// <summary>
        /// A null here serializes as nil, while 0 is sent as a real value. Callers that treat 0 as
        /// "none" must convert it themselves.
        /// </summary>
        [DataMember]
        public Nullable<int> HospitalProductivityId { get; set; }



        [DataMember]
        public int MJobran { get; set; }



        [DataMember]
        public int RJobran { get; set; }



        [DataMember]
        public int MonthOfKhedmat { get; set; }



        [DataMember]
        public int HardWorkPercent { get; set; }



        [DataMember]
        public int UnusualTurnShiftTime { get; set; }



        [DataMember]
        public int MaxHardWorkMors { get; set; }



        [DataMember]
        public string UserDevicePassword { get; set; }



        [DataMember]
        public short UserDevicePrivilage { get; set; }



        [DataMember]
        public bool UserDeviceEnabled { get; set; }



        [DataMember]
        public int UserDeviceAuth { get; set; }



        /// <summary>
        /// UserDeviceCardId uses a nullable long, so ids beyond the int range fit, and null stays
        /// distinct from a card id of 0.
        /// </summary>
        [DataMember]
        public Nullable<long> UserDeviceCardId { get; set; }



        [DataMember]
        public Nullable<int> Ejbari_Mor { get; set; }



        [DataMember]
        public Nullable<int> WF_SpecialKartabl { get; set; }



        /// <summary>
        /// The milk-feeding members are all nullable ints, so any subset may be null. The class
        /// does not check that a start value precedes an end value.
        /// </summary>
        [DataMember]
        public Nullable<int> MilkFeedingTime { get; set; }



        [DataMember]
        public Nullable<int> MilkFeedingStartDate { get; set; }



        [DataMember]
        public Nullable<int> MilkFeedingEndDate { get; set; }



        [DataMember]
        public bool FloatingState { get; set; }



        [DataMember]
        public bool DalnoroPayroll { get; set; }



        [DataMember]
        public bool MilkTimeEz { get; set; }



        /// <summary>
        /// EmitDefaultValue defaults to true, so a null FreeText10 or FreeText11 is still written,
        /// as a nil element, rather than omitted.
        /// </summary>
        [DataMember]
        public string FreeText10 { get; set; }



        [DataMember]
        public string FreeText11 { get; set; }
    }
}
