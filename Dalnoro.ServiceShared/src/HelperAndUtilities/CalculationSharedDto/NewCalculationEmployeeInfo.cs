/*
 * Carries one employee's settings into a calculation as a flat set of settable properties, with no
 * logic beyond reading them back. The raw numeric codes are stored exactly as the caller sets
 * them. A group of read-only properties turns those codes into enumeration values on every read,
 * so a raw field and its typed view cannot disagree. Nullable codes map to nullable enumerations
 * and plain codes map to plain ones. No property checks ranges or whether a code matches a defined
 * enumeration member.
 */
using System;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// All properties have public setters, so the class keeps no invariants of its own. Any
    /// consistency between fields is up to the code that fills it.
    /// </summary>
    public class NewCalculationEmployeeInfo
    {
        /// <summary>
        /// Leaves every value-typed property at its default: zero, false, or null for the nullable
        /// ones.
        /// </summary>
        public NewCalculationEmployeeInfo()
        {
        }

        public long Emp_No { get; set; }
        public long Pers_No { get; set; }
        public int? Pos_No { get; set; }
        public int Sec_No { get; set; }
        public int Grade_No { get; set; }
        public int Emp_Type { get; set; }
        public bool IsCut { get; set; }
        public bool HasBreakfast { get; set; }
        public bool HasLunch { get; set; }
        public bool HasDinner { get; set; }
        public PersianDateTime Emp_Date { get; set; }
        /// <summary>
        /// Nullable unlike Emp_Date, so an instance can carry no end date at all.
        /// </summary>
        public PersianDateTime? End_Date { get; set; }
        public short FloatingType { get; set; }
        public int MJobran { get; set; }
        public int RJobran { get; set; }
        public int DelayFloatingTime { get; set; }
        public int HurryFloatingTime { get; set; }
        public int ExitFloatingTime { get; set; }
        public int MaxFloatingTime { get; set; }
        public short MaxFloatingCount { get; set; }
        public bool FloatingToMor { get; set; }
        public bool FloatingState { get; set; }
        public short? Is_Karmand { get; set; }
        public bool Sys_Active { get; set; }
        public int Esteh_Save { get; set; }
        public int Min_Shab { get; set; }
        public bool Is_Janbaz { get; set; }
        public int Janbaz_Tim { get; set; }
        public short Janbaz_E_T { get; set; }
        public int Sabet_Ez { get; set; }
        public double Peldavia_Prsnt { get; set; }
        public short Fix_Kar { get; set; }
        public short Is_Uniq { get; set; }
        public int? Karkerd3 { get; set; }
        public int? Grp1_No { get; set; }
        public int? Grp2_No { get; set; }
        public int? Grp3_No { get; set; }
        public int? Grp4_No { get; set; }
        public int? Grp5_No { get; set; }
        public short Ez_Type { get; set; }
        public int Prev_BNOver { get; set; }
        public int After_BNOver { get; set; }
        public int Bain_BNOver { get; set; }
        public int Holiday_BNOver { get; set; }
        public int MinPrevOver { get; set; }
        public int MinBainOver { get; set; }
        public int MinAfterOver { get; set; }
        public int MinHolidOver { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        public byte Gender { get; set; }
        public bool IsNaft { get; set; }
        public int NaftKasrKh { get; set; }
        public int NaftIncKh { get; set; }
        public short? NaftKhPlace { get; set; }
        public int HurryTime { get; set; }
        public int DelayTime { get; set; }
        public int? ServiceNumber { get; set; }
        public int Mazad_Time { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Mazad_TimeRz { get; set; }
        public int MaxDayOver { get; set; }
        public int MaxHolidOver { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int MaxHardWorkMors { get; set; }
        public bool MilkTimeEz { get; set; }
        public int? MilkFeedingTime { get; set; }
        public PersianDateTime? MilkFeedingStartDate { get; set; }
        public PersianDateTime? MilkFeedingEndDate { get; set; }
        public int DayProductivityForJobExperience { get; set; }
        public NewCalculationEmpType EmpType { get; set; }
        public int? ServiceReachTime { get; set; }
        public int BranchCode { get; set; }


        /// <summary>
        /// Computed from Gender on each read. A byte that names no member, such as 7, still casts
        /// without error and yields an undefined enumeration value.
        /// </summary>
        public GenderEnumeration GenderEnum
        {
            get
            {
                return (GenderEnumeration)this.Gender;
            }
        }

        /// <summary>
        /// Returns null when NaftKhPlace is null. Otherwise it casts the stored short, so 2 becomes
        /// (NaftKhPlaceEnumeration)2.
        /// </summary>
        public NaftKhPlaceEnumeration? NaftKhPlaceEnum
        {
            get
            {
                NaftKhPlaceEnumeration? result = null;
                short? naftKhPlace = this.NaftKhPlace;
                if (naftKhPlace.HasValue)
                {
                    naftKhPlace = this.NaftKhPlace;
                    result = (NaftKhPlaceEnumeration)naftKhPlace.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Follows the same pattern as NaftKhPlaceEnum: a null Is_Karmand yields null rather than
        /// the enumeration's zero value.
        /// </summary>
        public IsKarmandEnumeration? Is_KarmandEnum
        {
            get
            {
                IsKarmandEnumeration? result = null;
                short? is_Karmand = this.Is_Karmand;
                if (is_Karmand.HasValue)
                {
                    is_Karmand = this.Is_Karmand;
                    result = (IsKarmandEnumeration)is_Karmand.Value;
                }
                return result;
            }
        }

        /// <summary>
        /// Casts Janbaz_E_T directly with no null case, because the field is a plain short. The
        /// casts of Fix_Kar, Kasr_EsthType, Ez_Type, Is_Uniq and FloatingType below work the same
        /// way.
        /// </summary>
        public JanbazEtEnumeration Janbaz_E_TEnum
        {
            get
            {
                return (JanbazEtEnumeration)this.Janbaz_E_T;
            }
        }

        public FixKarEnumeration Fix_KarEnum
        {
            get
            {
                return (FixKarEnumeration)this.Fix_Kar;
            }
        }

        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get
            {
                return (KasrEsthTypeEnumeration)this.Kasr_EsthType;
            }
        }

        public EzTypeEmployeeEnumeration EzTypeEnum
        {
            get
            {
                return (EzTypeEmployeeEnumeration)this.Ez_Type;
            }
        }

        public IsUniqueEnumeration IsUniqueEnum
        {
            get
            {
                return (IsUniqueEnumeration)this.Is_Uniq;
            }
        }

        /// <summary>
        /// FloatingType starts at 0, so a freshly built instance reports the member whose value is
        /// 0, or an undefined value if no member has it.
        /// </summary>
        public FloatingTypeEnumeration FloatingTypeEnum
        {
            get
            {
                return (FloatingTypeEnumeration)this.FloatingType;
            }
        }

        /// <summary>
        /// Converts an int to an int, so it returns Sabet_Ez unchanged: 30 gives 30. It is
        /// read-only and follows Sabet_Ez whenever that is set.
        /// </summary>
        public int Sabet_EzShowFormat
        {
            get
            {
                return Convert.ToInt32(this.Sabet_Ez);
            }
        }

    }
}
