/*
 * Holds one employee record as plain settable properties: scalar values first, then references to
 * related objects and lists of them, on top of EntityBaseType. The class has no logic beyond its
 * constructor, which gives each of the ten list properties an empty list. The single-object
 * references are not set here and stay null until assigned. Code can therefore add to or enumerate
 * the lists on a new instance without null checks, but must check single references before use.
 */
using System.Collections.Generic;

namespace Dalnoro.Data
{
    /// <summary>
    /// Derives from EntityBaseType, so members declared there are also part of every ViewEmployee.
    /// </summary>
    public class ViewEmployee : EntityBaseType
    {
        #region Primitive Properties

        /// <summary>
        /// Emp_No is an int and Pers_No a long, so a Pers_No value above int.MaxValue fits there
        /// but could not be copied into Emp_No.
        /// </summary>
        public int Emp_No { get; set; }
        public long Pers_No { get; set; }
        /// <summary>
        /// String properties have no initializer, so Family and the other text values are null, not
        /// empty, until assigned.
        /// </summary>
        public string Family { get; set; }
        public string NationalId { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Emp_Date is a non-nullable int and reads as 0 when never set, while End_Date and
        /// Birth_Date are nullable and stay null; a 0 in Emp_Date cannot be told apart from a
        /// missing value.
        /// </summary>
        public int Emp_Date { get; set; }
        public int? End_Date { get; set; }
        public int? Birth_Date { get; set; }
        /// <summary>
        /// Pos_No is nullable but Sec_No, Grade_No and Emp_Type are not, so only Pos_No can record
        /// that no value exists.
        /// </summary>
        public int? Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }
        public int Emp_Type { get; set; }
        /// <summary>
        /// Gender is a byte, limited to 0 through 255.
        /// </summary>
        public byte Gender { get; set; }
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
        /// Peldavia_Prsnt is the only double in the class, so exact equality tests on it are
        /// affected by floating-point rounding.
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
        /// Barcode is a nullable bool with three states: true, false and null.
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
        public string UserDevicePassword { get; set; }
        public short UserDevicePrivilage { get; set; }
        public bool UserDeviceEnabled { get; set; }
        public int UserDeviceAuth { get; set; }
        /// <summary>
        /// UserDeviceCardId is a nullable long, so card values outside the int range and an absent
        /// card are both representable.
        /// </summary>
        public long? UserDeviceCardId { get; set; }
        public int? WF_SpecialKartabl { get; set; }
        public int? Ejbari_Mor { get; set; }
        public int? MilkFeedingTime { get; set; }
        public int? MilkFeedingStartDate { get; set; }
        public int? MilkFeedingEndDate { get; set; }
        /// <summary>
        /// NameFamily, FamilyName, Name and Family are independent properties; nothing here derives
        /// one from another or keeps them in step.
        /// </summary>
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
        public bool FloatingState { get; set; }
        public bool DalnoroPayroll { get; set; }
        public bool MilkTimeEz { get; set; }
        public int UnusualTurnShiftTime { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string P10 { get; set; }
        public string P11 { get; set; }
        public int BranchCode { get; set; }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Single-object references are not assigned by the constructor, so on a new instance Group
        /// and the others below read null.
        /// </summary>
        public virtual Group Group { get; set; }

        /// <summary>
        /// Five separate references of the same type; each may hold a different object, the same
        /// object, or null.
        /// </summary>
        public virtual SpecialGroupValue SpecialGroupValue1 { get; set; }

        public virtual SpecialGroupValue SpecialGroupValue2 { get; set; }

        public virtual SpecialGroupValue SpecialGroupValue3 { get; set; }

        public virtual SpecialGroupValue SpecialGroupValue4 { get; set; }

        public virtual SpecialGroupValue SpecialGroupValue5 { get; set; }

        public virtual Grade Grade { get; set; }

        public virtual Position Position { get; set; }

        public virtual Service Service { get; set; }

        public virtual EmpType EmpType { get; set; }

        public virtual HospitalProductivity HospitalProductivity { get; set; }

        /// <summary>
        /// List navigations are virtual, so a derived type can override how they are read or set.
        /// </summary>
        public virtual List<EmpGrp> EmpGrps { get; set; }

        public virtual List<EmployeeTemplate> EmployeeTemplates { get; set; }

        public virtual List<EmpShift> EmpShifts { get; set; }

        public virtual List<EmpYearSpec> EmpYearSpecs { get; set; }

        public virtual List<UserEmployee> UserEmployees { get; set; }

        public virtual List<User> Users { get; set; }

        public virtual EmployeeExtendedInfo EmployeeExtendedInfo { get; set; }

        /// <summary>
        /// The rows of the Mor_Mam table (leave and mission cards, class in CardIssueRequest.cs);
        /// queries and mappings must use the property name as written.
        /// </summary>
        public virtual List<Mor_Mam> Mor_Mam { get; set; }

        public virtual List<Over> Overs { get; set; }

        public virtual Section Section { get; set; }

        /// <summary>
        /// Section, ManagerSections and SubstituteSections are independent, so one Section object
        /// can appear in any combination of them.
        /// </summary>
        public virtual List<Section> ManagerSections { get; set; }

        public virtual List<Section> SubstituteSections { get; set; }

        #endregion

        /// <summary>
        /// Assigns a fresh empty list to each collection so new instances never expose a null list;
        /// the lists are not shared between instances.
        /// </summary>
        public ViewEmployee()
        {
            this.EmpGrps = new List<EmpGrp>();
            this.EmployeeTemplates = new List<EmployeeTemplate>();
            this.EmpShifts = new List<EmpShift>();
            this.EmpYearSpecs = new List<EmpYearSpec>();
            this.UserEmployees = new List<UserEmployee>();
            this.Users = new List<User>();
            // Here Mor_Mam on the left is the property, and Mor_Mam inside the generic argument is
            // the element type of the same name.
            this.Mor_Mam = new List<Mor_Mam>();
            this.Overs = new List<Over>();
            this.ManagerSections = new List<Section>();
            this.SubstituteSections = new List<Section>();
        }
    }
}
