/*
 * Gives hourly pay-calculation routines typed, read-write access to one shared
 * NewCalculationHourlyEmployeeWorkData object, which derived classes pass in through the protected
 * constructor. Every property reads from and writes to that object, drawing on its
 * EmployeeWorkInfo, its HourlyFlowWorkdayInfo or its own SpecCode fields, so a value set here is
 * what any other holder of the same object sees. A few read-only properties cast stored numeric
 * codes to enumerations. The private counters, flags and rates are per-instance working state that
 * starts at the language defaults of zero, false and null.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Typed defaults give derived routines a zero or false that already matches each
        /// property's width, for example DefaultValueByte for byte properties such as Gender or
        /// CountHourlyMam1T, and DefaultValueShort for Fix_Kar.
        /// </summary>
        protected const byte DefaultValueByte = 0;
        protected const short DefaultValueShort = 0;
        protected const int DefaultValueInt = 0;
        protected const bool DefaultValueBool = false;

        /// <summary>
        /// Assigned once in the constructor and never replaced; the constructor does no null check,
        /// so a null argument only fails later, with a NullReferenceException on the first property
        /// access.
        /// </summary>
        private readonly NewCalculationHourlyEmployeeWorkData employeeWorkData;

        /// <summary>
        /// Array fields start out null, so code that reads them must assign them first or check for
        /// null.
        /// </summary>
        private CalculationDataFileInfo[] dataFileInfos;
        private CalculationDataFileInfo[] secondaryDataFileInfos;

        /// <summary>
        /// These int counters start at zero for each new instance and are not shared between
        /// instances.
        /// </summary>
        private int tempInt1;
        private int regularMinutes;
        private int overtimeMinutes;
        private int holidayMinutes;
        private int nightMinutes;
        private int shiftCount;
        private int leaveDays;
        private int absenceDays;
        private int delayMinutes;
        private int earlyLeaveMinutes;
        private int mealCount;
        private int tempInt12;
        private int restDayCount;
        private int holidayCount;
        private int correctionCount;
        private int adjustmentCount;
        private int specialCount;
        private int extraCount;
        private int spareCount;
        private int rollCount;

        /// <summary>
        /// These flags start at false for each new instance.
        /// </summary>
        private bool isEligibleForBonus;
        private bool isOnLeave;
        private bool isProbation;
        private bool isExempt;
        private bool isFinalized;

        /// <summary>
        /// These doubles start at 0.0 for each new instance.
        /// </summary>
        private double hoursWorked;
        private double hoursPaid;
        private double rate;
        private double bonusRate;

        /// <summary>
        /// Protected, so only derived routines can create an instance; it keeps the caller's
        /// reference rather than a copy, so changes made through the properties show up on the
        /// caller's object.
        /// </summary>
        protected NewHourlyBaseProc(NewCalculationHourlyEmployeeWorkData employeeWorkData)
        {
            this.employeeWorkData = employeeWorkData;
        }

        /// <summary>
        /// The properties from here down to BranchCode pass straight through to EmployeeWorkInfo;
        /// their names differ from the underlying fields in places, so go by the member each one
        /// reads.
        /// </summary>
        protected long Emp_No
        {
            get => employeeWorkData.EmployeeWorkInfo.EmployeeNumber;
            set => employeeWorkData.EmployeeWorkInfo.EmployeeNumber = value;
        }
        /// <summary>
        /// Nullable int, so callers must handle a null post number before doing arithmetic or
        /// comparisons.
        /// </summary>
        protected int? Pos_No
        {
            get => employeeWorkData.EmployeeWorkInfo.PostNumber;
            set => employeeWorkData.EmployeeWorkInfo.PostNumber = value;
        }
        protected int Sec_No
        {
            get => employeeWorkData.EmployeeWorkInfo.SectionNumber;
            set => employeeWorkData.EmployeeWorkInfo.SectionNumber = value;
        }
        protected int Grade_No
        {
            get => employeeWorkData.EmployeeWorkInfo.GradeNumber;
            set => employeeWorkData.EmployeeWorkInfo.GradeNumber = value;
        }
        protected int Emp_Type
        {
            get => employeeWorkData.EmployeeWorkInfo.EmployeeType;
            set => employeeWorkData.EmployeeWorkInfo.EmployeeType = value;
        }
        protected bool IsCut
        {
            get => employeeWorkData.EmployeeWorkInfo.IsCut;
            set => employeeWorkData.EmployeeWorkInfo.IsCut = value;
        }
        protected bool HasBreakfast
        {
            get => employeeWorkData.EmployeeWorkInfo.HasBreakfastRush;
            set => employeeWorkData.EmployeeWorkInfo.HasBreakfastRush = value;
        }
        protected bool HasLunch
        {
            get => employeeWorkData.EmployeeWorkInfo.HasLunchRush;
            set => employeeWorkData.EmployeeWorkInfo.HasLunchRush = value;
        }
        protected bool HasDinner
        {
            get => employeeWorkData.EmployeeWorkInfo.HasDinnerRush;
            set => employeeWorkData.EmployeeWorkInfo.HasDinnerRush = value;
        }
        /// <summary>
        /// Dates use the MD.PersianDateTime type rather than System.DateTime, so comparisons and
        /// arithmetic follow that library's calendar.
        /// </summary>
        protected MD.PersianDateTime.PersianDateTime Emp_Date
        {
            get => employeeWorkData.EmployeeWorkInfo.EmployeeDate;
            set => employeeWorkData.EmployeeWorkInfo.EmployeeDate = value;
        }
        /// <summary>
        /// Nullable, so code must check HasValue before reading the end date.
        /// </summary>
        protected MD.PersianDateTime.PersianDateTime? End_Date
        {
            get => employeeWorkData.EmployeeWorkInfo.EndDate;
            set => employeeWorkData.EmployeeWorkInfo.EndDate = value;
        }
        /// <summary>
        /// Reads and writes EmployeeWorkInfo.FixedAccruals, despite its own name.
        /// </summary>
        protected int Sabet_Ez
        {
            get => employeeWorkData.EmployeeWorkInfo.FixedAccruals;
            set => employeeWorkData.EmployeeWorkInfo.FixedAccruals = value;
        }
        /// <summary>
        /// The raw short behind Fix_KarEnum; set this property to change what Fix_KarEnum returns.
        /// </summary>
        protected short Fix_Kar
        {
            get => employeeWorkData.EmployeeWorkInfo.FixKar;
            set => employeeWorkData.EmployeeWorkInfo.FixKar = value;
        }
        /// <summary>
        /// Nullable pass-through to WorkedhourCount, so a missing count comes back as null rather
        /// than zero.
        /// </summary>
        protected int? Karkerd3
        {
            get => employeeWorkData.EmployeeWorkInfo.WorkedhourCount;
            set => employeeWorkData.EmployeeWorkInfo.WorkedhourCount = value;
        }
        protected int? Grp1_No
        {
            get => employeeWorkData.EmployeeWorkInfo.GroupNumber1;
            set => employeeWorkData.EmployeeWorkInfo.GroupNumber1 = value;
        }
        protected int? Grp2_No
        {
            get => employeeWorkData.EmployeeWorkInfo.GroupNumber2;
            set => employeeWorkData.EmployeeWorkInfo.GroupNumber2 = value;
        }
        protected int? Grp3_No
        {
            get => employeeWorkData.EmployeeWorkInfo.GroupNumber3;
            set => employeeWorkData.EmployeeWorkInfo.GroupNumber3 = value;
        }
        protected int? Grp4_No
        {
            get => employeeWorkData.EmployeeWorkInfo.GroupNumber4;
            set => employeeWorkData.EmployeeWorkInfo.GroupNumber4 = value;
        }
        protected int? Grp5_No
        {
            get => employeeWorkData.EmployeeWorkInfo.GroupNumber5;
            set => employeeWorkData.EmployeeWorkInfo.GroupNumber5 = value;
        }
        protected byte Gender
        {
            get => employeeWorkData.EmployeeWorkInfo.Gender;
            set => employeeWorkData.EmployeeWorkInfo.Gender = value;
        }
        protected int? ServiceNumber
        {
            get => employeeWorkData.EmployeeWorkInfo.ServiceNumber;
            set => employeeWorkData.EmployeeWorkInfo.ServiceNumber = value;
        }
        protected int? ServiceReachTime
        {
            get => employeeWorkData.EmployeeWorkInfo.ServiceReachTime;
            set => employeeWorkData.EmployeeWorkInfo.ServiceReachTime = value;
        }
        protected int BranchCode
        {
            get => employeeWorkData.EmployeeWorkInfo.BranchCode;
            set => employeeWorkData.EmployeeWorkInfo.BranchCode = value;
        }
        /// <summary>
        /// Each enum property is a plain cast with no range check: a stored Gender of 7 gives
        /// (GenderEnumeration)7 even if no member has that value, and no exception is thrown. The
        /// enum properties have no setter; to change one, write the underlying raw property.
        /// </summary>
        protected GenderEnumeration GenderEnum => (GenderEnumeration)employeeWorkData.EmployeeWorkInfo.Gender;
        protected FixKarEnumeration Fix_KarEnum => (FixKarEnumeration)employeeWorkData.EmployeeWorkInfo.FixKar;
        /// <summary>
        /// Reads EmployeeWorkInfo.KasrEsthType, which no property in this class can set.
        /// </summary>
        protected KasrEsthTypeEnumeration Kasr_EsthTypeEnum
            => (KasrEsthTypeEnumeration)employeeWorkData.EmployeeWorkInfo.KasrEsthType;
        /// <summary>
        /// Reads EmployeeWorkInfo.EzType, which no property in this class can set.
        /// </summary>
        protected EzTypeEmployeeEnumeration EzTypeEnum
            => (EzTypeEmployeeEnumeration)employeeWorkData.EmployeeWorkInfo.EzType;
        /// <summary>
        /// The SpecCode values live directly on the work-data object, not under EmployeeWorkInfo;
        /// SpecCode1Value through SpecCode10Value map one to one to the fields of the same number.
        /// </summary>
        protected int SpecCode1Value
        {
            get => employeeWorkData.SpecCode1Value;
            set => employeeWorkData.SpecCode1Value = value;
        }
        protected int SpecCode2Value
        {
            get => employeeWorkData.SpecCode2Value;
            set => employeeWorkData.SpecCode2Value = value;
        }
        protected int SpecCode3Value
        {
            get => employeeWorkData.SpecCode3Value;
            set => employeeWorkData.SpecCode3Value = value;
        }
        protected int SpecCode4Value
        {
            get => employeeWorkData.SpecCode4Value;
            set => employeeWorkData.SpecCode4Value = value;
        }
        protected int SpecCode5Value
        {
            get => employeeWorkData.SpecCode5Value;
            set => employeeWorkData.SpecCode5Value = value;
        }
        protected int SpecCode6Value
        {
            get => employeeWorkData.SpecCode6Value;
            set => employeeWorkData.SpecCode6Value = value;
        }
        protected int SpecCode7Value
        {
            get => employeeWorkData.SpecCode7Value;
            set => employeeWorkData.SpecCode7Value = value;
        }
        protected int SpecCode8Value
        {
            get => employeeWorkData.SpecCode8Value;
            set => employeeWorkData.SpecCode8Value = value;
        }
        protected int SpecCode9Value
        {
            get => employeeWorkData.SpecCode9Value;
            set => employeeWorkData.SpecCode9Value = value;
        }
        protected int SpecCode10Value
        {
            get => employeeWorkData.SpecCode10Value;
            set => employeeWorkData.SpecCode10Value = value;
        }

        /// <summary>
        /// From here on the properties pass through to HourlyFlowWorkdayInfo. The byte properties
        /// hold 0 to 255; an int assigned to them needs an explicit cast, which wraps in an
        /// unchecked context, so (byte)300 stores 44.
        /// </summary>
        protected byte DayCountForNotAnEmployee
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.DaysCountForNonEmployee;
            set => employeeWorkData.HourlyFlowWorkdayInfo.DaysCountForNonEmployee = value;
        }
        /// <summary>
        /// CountHourlyMam1T through CountHourlyMam6T map to CountInterimRecordsWithTypeOne through
        /// CountInterimRecordsWithTypeSix, with the digit giving the type number.
        /// </summary>
        protected byte CountHourlyMam1T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeOne;
            set => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeOne = value;
        }
        protected byte CountHourlyMam2T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeTwo;
            set => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeTwo = value;
        }
        protected byte CountHourlyMam3T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeThree;
            set => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeThree = value;
        }
        protected byte CountHourlyMam4T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeFour;
            set => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeFour = value;
        }
        protected byte CountHourlyMam5T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeFive;
            set => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeFive = value;
        }
        protected byte CountHourlyMam6T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeSix;
            set => employeeWorkData.HourlyFlowWorkdayInfo.CountInterimRecordsWithTypeSix = value;
        }
        /// <summary>
        /// Only types one and two have a workday-time property, and these are int rather than byte,
        /// unlike the type counts.
        /// </summary>
        protected int HourlyMam1T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.HourlyWorkdayTimeForTypeOne;
            set => employeeWorkData.HourlyFlowWorkdayInfo.HourlyWorkdayTimeForTypeOne = value;
        }
        protected int HourlyMam2T
        {
            get => employeeWorkData.HourlyFlowWorkdayInfo.HourlyWorkdayTimeForTypeTwo;
            set => employeeWorkData.HourlyFlowWorkdayInfo.HourlyWorkdayTimeForTypeTwo = value;
        }
    }
}
