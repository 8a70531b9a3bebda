/*
 * Exposes the fields of one CalculationHourlyEmployeeWorkData object, given at construction, as
 * protected properties that derived routines use in calculations. Most getters call
 * GetValueOrDefault, so a missing field reads as zero, false or the type's default value. Setters
 * write straight back into the same object, so any code holding that object sees the change. A few
 * properties keep the nullable type, a few reinterpret a stored number as an enumeration, and the
 * SpecCode properties read and write a list by fixed position.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;


namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class HourlyBaseProc : CustomRoutineBase

    {

        /// <summary>
        /// These four constants are simply the language defaults: 0 for byte, short and int, and
        /// false for bool. They match what GetValueOrDefault returns for the nullable fields below.
        /// </summary>
        protected const byte DefaultValueByte = default(byte);

        protected const short DefaultValueShort = default(short);

        protected const int DefaultValueInt = default(int);

        protected const bool DefaultValueBool = default(bool);


        /// <summary>
        /// Every property in the class reads and writes through this one reference. Being readonly,
        /// it can't be swapped after the constructor runs.
        /// </summary>
        private readonly CalculationHourlyEmployeeWorkData employeeWorkData;


        /// <summary>
        /// Until something assigns them, both arrays are null, not empty, so reading them needs a
        /// null check.
        /// </summary>
        private CalculationDataFileInfo[] dataFiles;

        private CalculationDataFileInfo[] dataFilesP;

        /// <summary>
        /// Like the flags and amounts below, each slot starts at 0 (false for flags) in every new
        /// instance and is not shared with the work data object.
        /// </summary>
        private int intSlotOne;

        private int intSlotTwo;

        private int intSlotThree;

        private int intSlotFour;

        private int intSlotFive;

        private int intSlotSix;

        private int intSlotSeven;

        private int intSlotEight;

        private int intSlotNine;

        private int intSlotTen;

        private int intSlotEleven;

        private int intSlotTwelve;

        private int intSlotThirteen;

        private int intSlotFourteen;

        private int intSlotFifteen;

        private int intSlotSixteen;

        private int intSlotSeventeen;

        private int intSlotEighteen;

        private int intSlotNineteen;

        private int intSlotTwenty;

        private bool flagOne;

        private bool flagTwo;

        private bool flagThree;

        private bool flagFour;

        private bool flagFive;

        private double amountOne;

        private double amountTwo;

        private double amountThree;

        private double amountFour;

        protected HourlyBaseProc(CalculationHourlyEmployeeWorkData employeeWorkData)
        {
            // There is no null check here, so a null argument only fails on the first property
            // access.
            this.employeeWorkData = employeeWorkData;
        }

        protected int Emp_No
        {
            // A null EmpNo reads as 0 and can't be told apart from a stored 0. The setter always
            // stores a value, so after a write the field is never null again.
            get { return employeeWorkData.EmpNo.GetValueOrDefault(); }
            set { employeeWorkData.EmpNo = value; }
        }

        /// <summary>
        /// This stays nullable so callers can tell "no position" from position 0. Assigning null
        /// clears the stored value.
        /// </summary>
        protected int? Pos_No
        {
            get { return employeeWorkData.PosNo; }
            set { employeeWorkData.PosNo = value; }
        }

        protected int Sec_No
        {
            get { return employeeWorkData.SecNo.GetValueOrDefault(); }
            set { employeeWorkData.SecNo = value; }
        }

        protected int Grade_No
        {
            get { return employeeWorkData.GradeNo.GetValueOrDefault(); }
            set { employeeWorkData.GradeNo = value; }
        }

        protected int Emp_Type
        {
            get { return employeeWorkData.EmpType.GetValueOrDefault(); }
            set { employeeWorkData.EmpType = value; }
        }

        /// <summary>
        /// A null IsCut reads as false.
        /// </summary>
        protected bool IsCut
        {
            get { return employeeWorkData.IsCut.GetValueOrDefault(); }
            set { employeeWorkData.IsCut = value; }
        }

        protected bool HasBreakfast
        {
            // The three meal properties treat a missing value as "no meal".
            get { return employeeWorkData.MealBreakfast.GetValueOrDefault(); }
            set { employeeWorkData.MealBreakfast = value; }
        }

        protected bool HasLunch
        {
            get { return employeeWorkData.MealLunch.GetValueOrDefault(); }
            set { employeeWorkData.MealLunch = value; }
        }

        protected bool HasDinner
        {
            get { return employeeWorkData.MealDinner.GetValueOrDefault(); }
            set { employeeWorkData.MealDinner = value; }
        }

        protected PersianDateTime Emp_Date
        {
            // With no EmpDate stored, this returns default(PersianDateTime), not null. Check
            // End_Date's HasValue instead of comparing it to a default.
            get { return employeeWorkData.EmpDate.GetValueOrDefault(); }
            set { employeeWorkData.EmpDate = value; }
        }

        protected PersianDateTime? End_Date
        {
            get { return employeeWorkData.EndDate; }
            set { employeeWorkData.EndDate = value; }
        }

        /// <summary>
        /// The single stored EzType backs two enumeration views, Kasr_EsthTypeEnum and EzTypeEnum.
        /// Writing this property changes both.
        /// </summary>
        protected int Sabet_Ez
        {
            get { return employeeWorkData.EzType.GetValueOrDefault(); }
            set { employeeWorkData.EzType = value; }
        }

        protected short Fix_Kar
        {
            get { return employeeWorkData.FixKarType.GetValueOrDefault(); }
            set { employeeWorkData.FixKarType = value; }
        }

        /// <summary>
        /// Karkerd3, the five group numbers, ServiceNumber and ServiceReachTime pass null through
        /// unchanged.
        /// </summary>
        protected int? Karkerd3
        {
            get { return employeeWorkData.Kar03Type; }
            set { employeeWorkData.Kar03Type = value; }
        }

        protected int? Grp1_No
        {
            get { return employeeWorkData.GroupNo1; }
            set { employeeWorkData.GroupNo1 = value; }
        }

        protected int? Grp2_No
        {
            get { return employeeWorkData.GroupNo2; }
            set { employeeWorkData.GroupNo2 = value; }
        }

        protected int? Grp3_No
        {
            get { return employeeWorkData.GroupNo3; }
            set { employeeWorkData.GroupNo3 = value; }
        }

        protected int? Grp4_No
        {
            get { return employeeWorkData.GroupNo4; }
            set { employeeWorkData.GroupNo4 = value; }
        }

        protected int? Grp5_No
        {
            get { return employeeWorkData.GroupNo5; }
            set { employeeWorkData.GroupNo5 = value; }
        }

        /// <summary>
        /// Gender is stored as a byte, and null reads as 0. GenderEnum casts this number.
        /// </summary>
        protected byte Gender
        {
            get { return employeeWorkData.Gender.GetValueOrDefault(); }
            set { employeeWorkData.Gender = value; }
        }

        /// <summary>
        /// ServiceNumber reads and writes the ServiceTime field.
        /// </summary>
        protected int? ServiceNumber
        {
            get { return employeeWorkData.ServiceTime; }
            set { employeeWorkData.ServiceTime = value; }
        }

        protected int? ServiceReachTime
        {
            get { return employeeWorkData.ServiceReach; }
            set { employeeWorkData.ServiceReach = value; }
        }

        protected int BranchCode
        {
            get { return employeeWorkData.BranchCode.GetValueOrDefault(); }
            set { employeeWorkData.BranchCode = value; }
        }

        protected GenderEnumeration GenderEnum
        {
            // The cast does not check the range. A stored number with no matching member gives an
            // unnamed enum value instead of an error, and a missing gender becomes member 0.
            get { return (GenderEnumeration) Gender; }
        }

        protected FixKarEnumeration Fix_KarEnum
        {
            // Fix_Kar is a short, so any short value casts without a check, including ones with no
            // FixKarEnumeration member.
            get { return (FixKarEnumeration) Fix_Kar; }
        }

        protected KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            // This reads the same number as EzTypeEnum, seen as a different enumeration. Which
            // view applies depends on the caller.
            get { return (KasrEsthTypeEnumeration) Sabet_Ez; }
        }

        protected EzTypeEmployeeEnumeration EzTypeEnum
        {
            get { return (EzTypeEmployeeEnumeration) Sabet_Ez; }
        }

        protected int SpecCode1Value
        {
            // Each SpecCodeN property maps to list position N-1; for example, SpecCode3Value uses
            // index 2. The elements are read as is, with no null defaulting.
            get { return employeeWorkData.TroubleOffTypeList[0]; }
            set { employeeWorkData.TroubleOffTypeList[0] = value; }
        }

        protected int SpecCode2Value
        {
            get { return employeeWorkData.TroubleOffTypeList[1]; }
            set { employeeWorkData.TroubleOffTypeList[1] = value; }
        }

        protected int SpecCode3Value
        {
            get { return employeeWorkData.TroubleOffTypeList[2]; }
            set { employeeWorkData.TroubleOffTypeList[2] = value; }
        }

        protected int SpecCode4Value
        {
            get { return employeeWorkData.TroubleOffTypeList[3]; }
            set { employeeWorkData.TroubleOffTypeList[3] = value; }
        }

        protected int SpecCode5Value
        {
            get { return employeeWorkData.TroubleOffTypeList[4]; }
            set { employeeWorkData.TroubleOffTypeList[4] = value; }
        }

        protected int SpecCode6Value
        {
            get { return employeeWorkData.TroubleOffTypeList[5]; }
            set { employeeWorkData.TroubleOffTypeList[5] = value; }
        }

        protected int SpecCode7Value
        {
            get { return employeeWorkData.TroubleOffTypeList[6]; }
            set { employeeWorkData.TroubleOffTypeList[6] = value; }
        }

        protected int SpecCode8Value
        {
            get { return employeeWorkData.TroubleOffTypeList[7]; }
            set { employeeWorkData.TroubleOffTypeList[7] = value; }
        }

        protected int SpecCode9Value
        {
            get { return employeeWorkData.TroubleOffTypeList[8]; }
            set { employeeWorkData.TroubleOffTypeList[8] = value; }
        }

        protected int SpecCode10Value
        {
            // SpecCode10Value uses index 9, so the list needs at least ten entries. With fewer,
            // reading or writing this property throws an out-of-range exception.
            get { return employeeWorkData.TroubleOffTypeList[9]; }
            set { employeeWorkData.TroubleOffTypeList[9] = value; }
        }


        /// <summary>
        /// This count is a byte, so it only holds 0 to 255, and a missing value reads as 0.
        /// </summary>
        protected byte DayCountForNotAnEmployee
        {
            get { return employeeWorkData.DaysCountForNotAnEmployee.GetValueOrDefault(); }
            set { employeeWorkData.DaysCountForNotAnEmployee = value; }
        }

        protected byte CountHourlyMam1T
        {
            // The six CountHourlyMam properties are byte occurrence counts for MamN, where N is 1
            // to 6. Each reads as 0 when unset.
            get { return employeeWorkData.HourlyMam1TOccurrenceCount.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam1TOccurrenceCount = value; }
        }

        protected byte CountHourlyMam2T
        {
            get { return employeeWorkData.HourlyMam2TOccurrenceCount.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam2TOccurrenceCount = value; }
        }

        protected byte CountHourlyMam3T
        {
            get { return employeeWorkData.HourlyMam3TOccurrenceCount.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam3TOccurrenceCount = value; }
        }

        protected byte CountHourlyMam4T
        {
            get { return employeeWorkData.HourlyMam4TOccurrenceCount.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam4TOccurrenceCount = value; }
        }

        protected byte CountHourlyMam5T
        {
            get { return employeeWorkData.HourlyMam5TOccurrenceCount.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam5TOccurrenceCount = value; }
        }

        protected byte CountHourlyMam6T
        {
            get { return employeeWorkData.HourlyMam6TOccurrenceCount.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam6TOccurrenceCount = value; }
        }

        protected int HourlyMam1T
        {
            // HourlyMam1T is an int value kept separately from its byte count, CountHourlyMam1T.
            // Writing one doesn't change the other.
            get { return employeeWorkData.HourlyMam1T.GetValueOrDefault(); }
            set { employeeWorkData.HourlyMam1T = value; }
        }
    }
}
