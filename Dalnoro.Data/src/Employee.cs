/*
 * Holds one employee's stored values: integer dates and times, numeric codes, contact fields and
 * related entities, plus derived views of those values. The numeric code fields are read through
 * enum properties that cast the number directly. The integer dates and times are converted on
 * first read by the StandardDateToPersianDate and StandardDateTimeToPersianTime extensions. Each
 * result is cached in its own private nullable field, and the setters of the derived properties
 * write only to that cache. Two static properties return property names as string arrays.
 */
using Dalnoro.Data.Metadata;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    /// <summary>
    /// MetadataType links this class to EmployeeMetadata, so DataAnnotations consumers read
    /// attributes for these properties from that class. Validation or display rules for Employee
    /// belong there, not on the properties here.
    /// </summary>
    [MetadataType(typeof(EmployeeMetadata))]
    public class Employee : EntityBaseType
    {
        /// <summary>
        /// Each collection navigation starts as an empty List, so callers can Add to it or
        /// enumerate it right after construction without a null check. Reference navigations such
        /// as Group, Grade, Position and Section are not created and stay null until assigned.
        /// </summary>
        public Employee()
        {
            this.EmpGrps = new List<EmpGrp>();
            this.EmployeeTemplates = new List<EmployeeTemplate>();
            this.EmpShifts = new List<EmpShift>();
            this.EmpYearSpecs = new List<EmpYearSpec>();
            this.UserEmployees = new List<UserEmployee>();
            this.Users = new List<User>();
            this.SubstitudeSections = new List<Section>();
            this.ManagerSections = new List<Section>();
        }

        /// <summary>
        /// Exposes the table name as a compile-time constant; nothing in this class reads it.
        /// </summary>
        public const string TableName = "Employee";

        /// <summary>
        /// These private fields back the StandardDatePersian and StandardTime properties below.
        /// Null means "not yet computed": a getter fills its field from the matching raw property
        /// on first read and returns the cached value after that. A setter writes only the field
        /// and never the raw property, so the raw value and its converted view can differ after
        /// either one changes.
        /// </summary>
        private PersianDateTime? emp_DateStandardDatePersian;
        private PersianDateTime? end_DateStandardDatePersian;
        private PersianDateTime? birth_DateStandardDatePersian;
        private PersianDateTime? milkFeedingStartDateStandardDatePersian;
        private PersianDateTime? milkFeedingEndDateStandardDatePersian;
        private int? delayTimeStandardTime;
        private int? hurryTimeStandardTime;
        private int? mJobranStandardTime;
        private int? rJobranStandardTime;
        private int? delayFloatingTimeStandardTime;
        private int? hurryFloatingTimeStandardTime;
        private int? exitFloatingTimeStandardTime;
        private int? maxFloatingTimeStandardTime;
        private int? maxDayOverStandardTime;
        private int? maxHolidOverStandardTime;
        private int? minPrevOverStandardTime;
        private int? minBainOverStandardTime;
        private int? minAfterOverStandardTime;
        private int? minHolidOverStandardTime;
        private int? prev_BNOverStandardTime;
        private int? after_BNOverStandardTime;
        private int? bain_BNOverStandardTime;
        private int? holiday_BNOverStandardTime;
        private int? min_ShabStandardTime;
        private int? mazad_TimeStandardTime;
        private int? mazad_TimeRStandardTime;
        private int? mazad_TimeRzStandardTime;
        private int? esteh_SaveStandardTime;
        private int? janbaz_TimStandardTime;
        private int? sabet_EzStandardTime;
        private int? karkerd3StandardTime;
        private int? kasr_EsthStandardTime;
        private int? holiday_KasrEsthStandardTime;
        private int? holiday_KasrBhStandardTime;
        private int? naftKasrKhStandardTime;
        private int? naftIncKhStandardTime;
        private int? ejbari_MorStandardTime;
        private int? milkFeedingTimeStandardTime;

        public int Emp_No { get; set; }

        public long Pers_No { get; set; }

        public string Family { get; set; }

        public string NationalId { get; set; }

        public string MobileNumber { get; set; }

        public string Email { get; set; }

        public string Tel { get; set; }

        /// <summary>
        /// Raw start date, which Emp_DateStandardDatePersian converts. Changing Emp_Date after that
        /// property has been read does not refresh the converted value, because the cached result
        /// is kept.
        /// </summary>
        public int Emp_Date { get; set; }

        /// <summary>
        /// Null here means there is no end date, and End_DateStandardDatePersian then returns null
        /// instead of a converted date.
        /// </summary>
        public int? End_Date { get; set; }

        public int? Birth_Date { get; set; }

        public int? Pos_No { get; set; }

        public int Sec_No { get; set; }

        public int Grade_No { get; set; }

        public int Emp_Type { get; set; }

        /// <summary>
        /// Stored as a byte. GenderEnum casts this number to GenderEnumeration without checking its
        /// range.
        /// </summary>
        public byte Gender { get; set; }

        public bool IsCut { get; set; }

        public string Cut_Reason { get; set; }

        public bool HasBreakfast { get; set; }

        public bool HasLunch { get; set; }

        public bool HasDinner { get; set; }

        /// <summary>
        /// Raw value that DelayTimeStandardTime converts with StandardDateTimeToPersianTime. The
        /// same pairing holds for every int time field below that has a StandardTime counterpart.
        /// </summary>
        public int DelayTime { get; set; }

        public int HurryTime { get; set; }

        /// <summary>
        /// Stored as a short and read as FloatingTypeEnum. MaxFloatingCount, unlike the time values
        /// near it, has no converted counterpart.
        /// </summary>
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
        /// Nullable code. A null here becomes a null Is_KarmandEnum rather than a default enum
        /// member.
        /// </summary>
        public short? Is_Karmand { get; set; }

        public bool Sys_Active { get; set; }

        /// <summary>
        /// Esteh_Save_Main has no StandardTime counterpart; only Esteh_Save is converted.
        /// </summary>
        public int Esteh_Save_Main { get; set; }

        public int Esteh_Save { get; set; }

        public bool Is_Janbaz { get; set; }

        public int Janbaz_Tim { get; set; }

        public short Janbaz_E_T { get; set; }

        public short? Grp_No { get; set; }

        public int Sabet_Ez { get; set; }

        public double Peldavia_Prsnt { get; set; }

        public short Fix_Kar { get; set; }

        public short Is_Uniq { get; set; }

        /// <summary>
        /// Nullable, unlike most time values. Its converted view Karkerd3StandardTime is also
        /// nullable and is returned without GetValueOrDefault, so a missing value stays null
        /// instead of becoming 0.
        /// </summary>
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

        /// <summary>
        /// The property name is spelled "Privilage"; UserDevicePrivilegeEnum reads this field under
        /// that spelling.
        /// </summary>
        public short UserDevicePrivilage { get; set; }

        public bool UserDeviceEnabled { get; set; }

        public int UserDeviceAuth { get; set; }

        public long? UserDeviceCardId { get; set; }

        /// <summary>
        /// Nullable time value. Like Karkerd3 and MilkFeedingTime, its converted view returns int?
        /// rather than 0 when no value is present.
        /// </summary>
        public int? Ejbari_Mor { get; set; }
        
        public int? MilkFeedingTime { get; set; }

        /// <summary>
        /// Nullable integer dates. They are converted by MilkFeedingStartDateStandardDatePersian
        /// and MilkFeedingEndDateStandardDatePersian following the same rules as End_Date.
        /// </summary>
        public int? MilkFeedingStartDate { get; set; }

        public int? MilkFeedingEndDate { get; set; }

        public int? WF_SpecialKartabl { get; set; }

        public bool FloatingState { get; set; }
        
        public bool DalnoroPayroll { get; set; }

        public bool MilkTimeEz { get; set; }

        public int UnusualTurnShiftTime { get; set; }

        #region Non Db Properties
        public string Name { get; set; }

        public string Address { get; set; }

        public string P10 { get; set; }
        
        public string P11 { get; set; }

        public int BranchCode { get; set; }
        #endregion

        #region Navigation Properties

        public virtual Group Group { get; set; }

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
        /// The constructor assigns these list navigations, but they are virtual with public
        /// setters, so a caller or subclass can replace them, including with null.
        /// </summary>
        public virtual List<EmpGrp> EmpGrps { get; set; }

        public virtual List<EmployeeTemplate> EmployeeTemplates { get; set; }

        public virtual List<EmpShift> EmpShifts { get; set; }

        public virtual List<EmpYearSpec> EmpYearSpecs { get; set; }
        
        public virtual List<UserEmployee> UserEmployees { get; set; }

        public virtual List<User> Users { get; set; }

        public virtual EmployeeExtendedInfo EmployeeExtendedInfo { get; set; }

        #region Section
        /// <summary>
        /// Single Section reference, kept apart from the SubstitudeSections and ManagerSections
        /// lists. An employee can therefore be linked to Section rows in three independent ways.
        /// </summary>
        public virtual Section Section { get; set; }

        public virtual List<Section> SubstitudeSections { get; set; }

        public virtual List<Section> ManagerSections { get; set; }
        #endregion

        #endregion
        #region For WebAPI
        /// <summary>
        /// Builds a new array on every read, so a caller that changes its copy does not affect
        /// other callers. The entries are plain string literals, so renaming Pers_No, Emp_Date,
        /// End_Date or Birth_Date means editing these strings by hand; nothing ties them to the
        /// members.
        /// </summary>
        public static string[] OtherSystemRelatedFieldName
        {
            get
            {
                return new string[]{
                    "Pers_No",
                    "Emp_Date",
                    "End_Date",
                    "Birth_Date"
                };
            }
        }

        /// <summary>
        /// Returns a fresh one-element array on each read. Like the list above, the entry is a
        /// literal that must match the WF_SpecialKartabl property name.
        /// </summary>
        public static string[] WorkFlowRelatedFieldName
        {
            get
            {               
                return new string[]{
                    "WF_SpecialKartabl"
                };
            }
        }

        
        #endregion
        #region Enumerations
        /// <summary>
        /// A plain cast with no range check: a Gender of 9, for example, yields
        /// (GenderEnumeration)9 even if no member has that value, and no exception is raised. The
        /// same holds for every non-nullable enum view in this region.
        /// </summary>
        public GenderEnumeration GenderEnum
        {
            get { return (GenderEnumeration)this.Gender; }
        }

        public InformWayEnumeration InformWayEnum
        {
            get { return (InformWayEnumeration)this.InformWay; }
        }

        /// <summary>
        /// A null NaftKhPlace returns null. Otherwise the short is widened to int and cast, so
        /// NaftKhPlace = 2 gives the NaftKhPlaceEnumeration value 2. The explicit nullable cast
        /// gives both branches of the conditional the same type.
        /// </summary>
        public NaftKhPlaceEnumeration? NaftKhPlaceEnum
        {
            get { return this.NaftKhPlace == null ? null : (NaftKhPlaceEnumeration?)(int)(this.NaftKhPlace); }
        }

        /// <summary>
        /// Same null-passing cast as NaftKhPlaceEnum: null Is_Karmand gives null, and any other
        /// value is cast through int without a range check.
        /// </summary>
        public IsKarmandEnumeration? Is_KarmandEnum
        {
            get { return this.Is_Karmand == null ? null : (IsKarmandEnumeration?)(int)(this.Is_Karmand); }
        }

        public JanbazEtEnumeration Janbaz_E_TEnum
        {
            get { return (JanbazEtEnumeration)this.Janbaz_E_T; }
        }

        public FixKarEnumeration Fix_KarEnum
        {
            get { return (FixKarEnumeration)this.Fix_Kar; }
        }

        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get { return (KasrEsthTypeEnumeration)this.Kasr_EsthType; }
        }

        public EzTypeEmployeeEnumeration EzTypeEnum
        {
            get { return (EzTypeEmployeeEnumeration)this.Ez_Type; }
        }

        public IsUniqueEnumeration IsUniqueEnum
        {
            get { return (IsUniqueEnumeration)this.Is_Uniq; }
        }

        public FloatingTypeEnumeration FloatingTypeEnum
        {
            get { return (FloatingTypeEnumeration)this.FloatingType; }
        }

        public ClockPrivilegeEnumeration UserDevicePrivilegeEnum
        {
            get { return (ClockPrivilegeEnumeration)this.UserDevicePrivilage; }
        }

        /// <summary>
        /// True only when Emp_Type equals the integer value of
        /// EmpTypeInsuranceTypeEnumeration.CardToCardHourContract. It compares the raw Emp_Type
        /// number and does not look at the EmpType navigation.
        /// </summary>
        public bool IsHourlyContract
        {
            get { return Emp_Type == (int)DalnoroDefinitions.EmpTypeInsuranceTypeEnumeration.CardToCardHourContract; }
        }

        /// <summary>
        /// Emp_Date is non-nullable, so the first read always converts it. GetValueOrDefault
        /// unwraps the cached value. The setter accepts a non-nullable PersianDateTime, so after
        /// the first read or write the cache never returns to null, and later edits to Emp_Date are
        /// not reflected here.
        /// </summary>
        public PersianDateTime Emp_DateStandardDatePersian
        {
            get
            {
                if (emp_DateStandardDatePersian == null)
                    emp_DateStandardDatePersian = this.Emp_Date.StandardDateToPersianDate();
                return emp_DateStandardDatePersian.GetValueOrDefault();
            }
            set
            {
                emp_DateStandardDatePersian = value;
            }
        }

        /// <summary>
        /// When End_Date is null nothing is cached, so the getter returns null and checks End_Date
        /// again on the next read; an End_Date assigned later is therefore picked up. Once a date
        /// is cached, later changes to End_Date are not seen. Setting this property to null clears
        /// the cache, and the next read converts End_Date again.
        /// </summary>
        public PersianDateTime? End_DateStandardDatePersian
        {
            get
            {
                if (end_DateStandardDatePersian == null)
                {
                    if (this.End_Date != null)
                        end_DateStandardDatePersian = this.End_Date.GetValueOrDefault().StandardDateToPersianDate();
                }
                return end_DateStandardDatePersian;
            }
            set { end_DateStandardDatePersian = value; }
        }

        /// <summary>
        /// Uses the same null-aware caching as End_DateStandardDatePersian, with Birth_Date as the
        /// source.
        /// </summary>
        public PersianDateTime? Birth_DateStandardDatePersian
        {
            get
            {
                if (birth_DateStandardDatePersian == null)
                {
                    if (this.Birth_Date != null)
                        birth_DateStandardDatePersian = this.Birth_Date.GetValueOrDefault().StandardDateToPersianDate();
                }
                return birth_DateStandardDatePersian;
            }
            set { birth_DateStandardDatePersian = value; }
        }

        /// <summary>
        /// Converts MilkFeedingStartDate with the same rules as End_DateStandardDatePersian. A null
        /// start date leaves the cache empty, so the conversion is retried on each read.
        /// </summary>
        public PersianDateTime? MilkFeedingStartDateStandardDatePersian
        {
            get
            {
                if (milkFeedingStartDateStandardDatePersian == null)
                {
                    if (this.MilkFeedingStartDate != null)
                        milkFeedingStartDateStandardDatePersian = this.MilkFeedingStartDate.GetValueOrDefault().StandardDateToPersianDate();
                }
                return milkFeedingStartDateStandardDatePersian;
            }
            set { milkFeedingStartDateStandardDatePersian = value; }
        }

        /// <summary>
        /// Converts MilkFeedingEndDate by the same rules. It is computed independently of the start
        /// date, and nothing here checks that the end date falls after the start.
        /// </summary>
        public PersianDateTime? MilkFeedingEndDateStandardDatePersian
        {
            get
            {
                if (milkFeedingEndDateStandardDatePersian == null)
                {
                    if (this.MilkFeedingEndDate != null)
                        milkFeedingEndDateStandardDatePersian = this.MilkFeedingEndDate.GetValueOrDefault().StandardDateToPersianDate();
                }
                return milkFeedingEndDateStandardDatePersian;
            }
            set { milkFeedingEndDateStandardDatePersian = value; }
        }

        /// <summary>
        /// The first read converts DelayTime with StandardDateTimeToPersianTime and stores the
        /// result. GetValueOrDefault returns 0 if the field holds no value. A value set here lives
        /// only in the cache, so DelayTime itself keeps its old number and anyone reading DelayTime
        /// does not see the change.
        /// </summary>
        public int DelayTimeStandardTime
        {
            get
            {
                if (delayTimeStandardTime == null)
                    delayTimeStandardTime = this.DelayTime.StandardDateTimeToPersianTime();
                return delayTimeStandardTime.GetValueOrDefault();
            }
            set
            {
                delayTimeStandardTime = value;
            }
        }
        
        /// <summary>
        /// Same read-once caching as DelayTimeStandardTime, with HurryTime as the source. Assigning
        /// HurryTime after the first read does not update this value.
        /// </summary>
        public int HurryTimeStandardTime
        {
            get
            {
                if (hurryTimeStandardTime == null)
                    hurryTimeStandardTime = this.HurryTime.StandardDateTimeToPersianTime();
                return hurryTimeStandardTime.GetValueOrDefault();
            }
            set
            {
                hurryTimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts MJobran once and caches it; RJobranStandardTime below keeps a separate cache
        /// for RJobran.
        /// </summary>
        public int MJobranStandardTime
        {
            get
            {
                if (mJobranStandardTime == null)
                    mJobranStandardTime = this.MJobran.StandardDateTimeToPersianTime();
                return mJobranStandardTime.GetValueOrDefault();
            }
            set
            {
                mJobranStandardTime = value;
            }
        }

        public int RJobranStandardTime
        {
            get
            {
                if (rJobranStandardTime == null)
                    rJobranStandardTime = this.RJobran.StandardDateTimeToPersianTime();
                return rJobranStandardTime.GetValueOrDefault();
            }
            set
            {
                rJobranStandardTime = value;
            }
        }

        /// <summary>
        /// DelayFloatingTime, HurryFloatingTime, ExitFloatingTime and MaxFloatingTime each get
        /// their own cached conversion. These getters do not check FloatingType or FloatingState.
        /// </summary>
        public int DelayFloatingTimeStandardTime
        {
            get
            {
                if (delayFloatingTimeStandardTime == null)
                    delayFloatingTimeStandardTime = this.DelayFloatingTime.StandardDateTimeToPersianTime();
                return delayFloatingTimeStandardTime.GetValueOrDefault();
            }
            set
            {
                delayFloatingTimeStandardTime = value;
            }
        }

        public int HurryFloatingTimeStandardTime
        {
            get
            {
                if (hurryFloatingTimeStandardTime == null)
                    hurryFloatingTimeStandardTime = this.HurryFloatingTime.StandardDateTimeToPersianTime();
                return hurryFloatingTimeStandardTime.GetValueOrDefault();
            }
            set
            {
                hurryFloatingTimeStandardTime = value;
            }
        }

        public int ExitFloatingTimeStandardTime
        {
            get
            {
                if (exitFloatingTimeStandardTime == null)
                    exitFloatingTimeStandardTime = this.ExitFloatingTime.StandardDateTimeToPersianTime();
                return exitFloatingTimeStandardTime.GetValueOrDefault();
            }
            set
            {
                exitFloatingTimeStandardTime = value;
            }
        }

        public int MaxFloatingTimeStandardTime
        {
            get
            {
                if (maxFloatingTimeStandardTime == null)
                    maxFloatingTimeStandardTime = this.MaxFloatingTime.StandardDateTimeToPersianTime();
                return maxFloatingTimeStandardTime.GetValueOrDefault();
            }
            set
            {
                maxFloatingTimeStandardTime = value;
            }
        }

        /// <summary>
        /// Converts MaxDayOver once per instance. This and the other overtime limits that follow
        /// all use the same pattern: convert on first read, cache the result, and write only to the
        /// cache.
        /// </summary>
        public int MaxDayOverStandardTime
        {
            get
            {
                if (maxDayOverStandardTime == null)
                    maxDayOverStandardTime = this.MaxDayOver.StandardDateTimeToPersianTime();
                return maxDayOverStandardTime.GetValueOrDefault();
            }
            set
            {
                maxDayOverStandardTime = value;
            }
        }

        public int MaxHolidOverStandardTime
        {
            get
            {
                if (maxHolidOverStandardTime == null)
                    maxHolidOverStandardTime = this.MaxHolidOver.StandardDateTimeToPersianTime();
                return maxHolidOverStandardTime.GetValueOrDefault();
            }
            set
            {
                maxHolidOverStandardTime = value;
            }
        }

        public int MinPrevOverStandardTime
        {
            get
            {
                if (minPrevOverStandardTime == null)
                    minPrevOverStandardTime = this.MinPrevOver.StandardDateTimeToPersianTime();
                return minPrevOverStandardTime.GetValueOrDefault();
            }
            set
            {
                minPrevOverStandardTime = value;
            }
        }

        public int MinBainOverStandardTime
        {
            get
            {
                if (minBainOverStandardTime == null)
                    minBainOverStandardTime = this.MinBainOver.StandardDateTimeToPersianTime();
                return minBainOverStandardTime.GetValueOrDefault();
            }
            set
            {
                minBainOverStandardTime = value;
            }
        }

        public int MinAfterOverStandardTime
        {
            get
            {
                if (minAfterOverStandardTime == null)
                    minAfterOverStandardTime = this.MinAfterOver.StandardDateTimeToPersianTime();
                return minAfterOverStandardTime.GetValueOrDefault();
            }
            set
            {
                minAfterOverStandardTime = value;
            }
        }

        public int MinHolidOverStandardTime
        {
            get
            {
                if (minHolidOverStandardTime == null)
                    minHolidOverStandardTime = this.MinHolidOver.StandardDateTimeToPersianTime();
                return minHolidOverStandardTime.GetValueOrDefault();
            }
            set
            {
                minHolidOverStandardTime = value;
            }
        }

        /// <summary>
        /// The four BNOver values (Prev, After, Bain, Holiday) are converted and cached separately,
        /// so reading one does not compute the others.
        /// </summary>
        public int Prev_BNOverStandardTime
        {
            get
            {
                if (prev_BNOverStandardTime == null)
                    prev_BNOverStandardTime = this.Prev_BNOver.StandardDateTimeToPersianTime();
                return prev_BNOverStandardTime.GetValueOrDefault();
            }
            set
            {
                prev_BNOverStandardTime = value;
            }
        }

        public int After_BNOverStandardTime
        {
            get
            {
                if (after_BNOverStandardTime == null)
                    after_BNOverStandardTime = this.After_BNOver.StandardDateTimeToPersianTime();
                return after_BNOverStandardTime.GetValueOrDefault();
            }
            set
            {
                after_BNOverStandardTime = value;
            }
        }

        public int Bain_BNOverStandardTime
        {
            get
            {
                if (bain_BNOverStandardTime == null)
                    bain_BNOverStandardTime = this.Bain_BNOver.StandardDateTimeToPersianTime();
                return bain_BNOverStandardTime.GetValueOrDefault();
            }
            set
            {
                bain_BNOverStandardTime = value;
            }
        }

        public int Holiday_BNOverStandardTime
        {
            get
            {
                if (holiday_BNOverStandardTime == null)
                    holiday_BNOverStandardTime = this.Holiday_BNOver.StandardDateTimeToPersianTime();
                return holiday_BNOverStandardTime.GetValueOrDefault();
            }
            set
            {
                holiday_BNOverStandardTime = value;
            }
        }

        public int Min_ShabStandardTime
        {
            get
            {
                if (min_ShabStandardTime == null)
                    min_ShabStandardTime = this.Min_Shab.StandardDateTimeToPersianTime();
                return min_ShabStandardTime.GetValueOrDefault();
            }
            set
            {
                min_ShabStandardTime = value;
            }
        }

        /// <summary>
        /// Mazad_Time, Mazad_TimeR and Mazad_TimeRz each keep their own cache. The getters do not
        /// consult Ez_Type.
        /// </summary>
        public int Mazad_TimeStandardTime
        {
            get
            {
                if (mazad_TimeStandardTime == null)
                    mazad_TimeStandardTime = this.Mazad_Time.StandardDateTimeToPersianTime();
                return mazad_TimeStandardTime.GetValueOrDefault();
            }
            set
            {
                mazad_TimeStandardTime = value;
            }
        }

        public int Mazad_TimeRStandardTime
        {
            get
            {
                if (mazad_TimeRStandardTime == null)
                    mazad_TimeRStandardTime = this.Mazad_TimeR.StandardDateTimeToPersianTime();
                return mazad_TimeRStandardTime.GetValueOrDefault();
            }
            set
            {
                mazad_TimeRStandardTime = value;
            }
        }

        public int Mazad_TimeRzStandardTime
        {
            get
            {
                if (mazad_TimeRzStandardTime == null)
                    mazad_TimeRzStandardTime = this.Mazad_TimeRz.StandardDateTimeToPersianTime();
                return mazad_TimeRzStandardTime.GetValueOrDefault();
            }
            set
            {
                mazad_TimeRzStandardTime = value;
            }
        }

        /// <summary>
        /// Converts Esteh_Save only. Esteh_Save_Main has no converted view, so code needing that
        /// value must read the raw number.
        /// </summary>
        public int Esteh_SaveStandardTime
        {
            get
            {
                if (esteh_SaveStandardTime == null)
                    esteh_SaveStandardTime = this.Esteh_Save.StandardDateTimeToPersianTime();
                return esteh_SaveStandardTime.GetValueOrDefault();
            }
            set
            {
                esteh_SaveStandardTime = value;
            }
        }

        /// <summary>
        /// Converts Janbaz_Tim whatever the value of Is_Janbaz; the getter does not check that
        /// flag.
        /// </summary>
        public int Janbaz_TimStandardTime
        {
            get
            {
                if (janbaz_TimStandardTime == null)
                    janbaz_TimStandardTime = this.Janbaz_Tim.StandardDateTimeToPersianTime();
                return janbaz_TimStandardTime.GetValueOrDefault();
            }
            set
            {
                janbaz_TimStandardTime = value;
            }
        }

        public int Sabet_EzStandardTime
        {
            get
            {
                if (sabet_EzStandardTime == null)
                    sabet_EzStandardTime = this.Sabet_Ez.StandardDateTimeToPersianTime();
                return sabet_EzStandardTime.GetValueOrDefault();
            }
            set
            {
                sabet_EzStandardTime = value;
            }
        }

        /// <summary>
        /// The source Karkerd3 is int?, and the cached result is returned unchanged. If the field
        /// is still null after conversion, the next read converts again, so a Karkerd3 assigned
        /// later is picked up. Setting this property to null forces a fresh conversion on the next
        /// read.
        /// </summary>
        public int? Karkerd3StandardTime
        {
            get
            {
                if (karkerd3StandardTime == null)
                    karkerd3StandardTime = this.Karkerd3.StandardDateTimeToPersianTime();
                return karkerd3StandardTime;
            }
            set
            {
                karkerd3StandardTime = value;
            }
        }

        /// <summary>
        /// Converts Kasr_Esth whatever the value of Kasr_EsthType; the type code is read separately
        /// through Kasr_EsthTypeEnum.
        /// </summary>
        public int Kasr_EsthStandardTime
        {
            get
            {
                if (kasr_EsthStandardTime == null)
                    kasr_EsthStandardTime = this.Kasr_Esth.StandardDateTimeToPersianTime();
                return kasr_EsthStandardTime.GetValueOrDefault();
            }
            set
            {
                kasr_EsthStandardTime = value;
            }
        }

        /// <summary>
        /// The holiday values Holiday_KasrEsth and Holiday_KasrBh have their own caches, separate
        /// from Kasr_EsthStandardTime.
        /// </summary>
        public int Holiday_KasrEsthStandardTime
        {
            get
            {
                if (holiday_KasrEsthStandardTime == null)
                    holiday_KasrEsthStandardTime = this.Holiday_KasrEsth.StandardDateTimeToPersianTime();
                return holiday_KasrEsthStandardTime.GetValueOrDefault();
            }
            set
            {
                holiday_KasrEsthStandardTime = value;
            }
        }

        public int Holiday_KasrBhStandardTime
        {
            get
            {
                if (holiday_KasrBhStandardTime == null)
                    holiday_KasrBhStandardTime = this.Holiday_KasrBh.StandardDateTimeToPersianTime();
                return holiday_KasrBhStandardTime.GetValueOrDefault();
            }
            set
            {
                holiday_KasrBhStandardTime = value;
            }
        }
        
        /// <summary>
        /// Converts NaftKasrKh whether or not IsNaft is set; the getter does not check that flag.
        /// </summary>
        public int NaftKasrKhStandardTime
        {
            get
            {
                if (naftKasrKhStandardTime == null)
                    naftKasrKhStandardTime = this.NaftKasrKh.StandardDateTimeToPersianTime();
                return naftKasrKhStandardTime.GetValueOrDefault();
            }
            set
            {
                naftKasrKhStandardTime = value;
            }
        }
		
        /// <summary>
        /// Converts NaftIncKh under the same rules as NaftKasrKhStandardTime, with its own cache
        /// field.
        /// </summary>
        public int NaftIncKhStandardTime
        {
            get
            {
                if (naftIncKhStandardTime == null)
                    naftIncKhStandardTime = this.NaftIncKh.StandardDateTimeToPersianTime();
                return naftIncKhStandardTime.GetValueOrDefault();
            }
            set
            {
                naftIncKhStandardTime = value;
            }
        }
        
        /// <summary>
        /// A nullable view of Ejbari_Mor that follows the Karkerd3StandardTime rules. A null result
        /// is not kept as a final value, so it is recomputed on the next read.
        /// </summary>
        public int? Ejbari_MorStandardTime
        {
            get
            {
                if (ejbari_MorStandardTime == null)
                    ejbari_MorStandardTime = this.Ejbari_Mor.StandardDateTimeToPersianTime();
                return ejbari_MorStandardTime;
            }
            set
            {
                ejbari_MorStandardTime = value;
            }
        }

        /// <summary>
        /// A nullable view of MilkFeedingTime that follows the same rules as Karkerd3StandardTime.
        /// It does not check MilkTimeEz or the milk-feeding start and end dates.
        /// </summary>
        public int? MilkFeedingTimeStandardTime
        {
            get
            {
                if (milkFeedingTimeStandardTime == null)
                    milkFeedingTimeStandardTime = this.MilkFeedingTime.StandardDateTimeToPersianTime();
                return milkFeedingTimeStandardTime;
            }
            set
            {
                milkFeedingTimeStandardTime = value;
            }
        }
		#endregion
    }
}
