/*
 * Holds one employee's attributes as a flat, mutable carrier for the hourly calculation code. Raw
 * numeric codes such as Gender, Fix_Kar, Ez_Type and Kasr_EsthType are stored as they are.
 * Read-only properties cast them to enumerations on every access, so each enum view always follows
 * its raw field. Two display properties pass Sabet_Ez and Karkerd3 through
 * DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration when read and store nothing.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyEmployeeInfo
    {
        #region Initializes

        /// <summary>
        /// Leaves every property at its C# default, so callers must set each needed value
        /// themselves, typically with an object initializer.
        /// </summary>
        public CalculationHourlyEmployeeInfo()
        {
        }

        #endregion Initializes

        #region Properties

        public int Emp_No { get; set; }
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
        public PersianDateTime? End_Date { get; set; }

        public int Min_Shab { get; set; }
        public int Sabet_Ez { get; set; }
        public short Fix_Kar { get; set; }
        /// <summary>
        /// The cast is unchecked. A Gender byte with no matching named member still converts to an
        /// unnamed enum value instead of throwing.
        /// </summary>
        public GenderEnumeration GenderEnum
        {
            get
            {
                return (GenderEnumeration)Gender;
            }
        }
        public FixKarEnumeration Fix_KarEnum
        {
            get
            {
                return (FixKarEnumeration)Fix_Kar;
            }
        }
        public int? Karkerd3 { get; set; }
        public int? Grp1_No { get; set; }
        public int? Grp2_No { get; set; }
        public int? Grp3_No { get; set; }
        public int? Grp4_No { get; set; }
        public int? Grp5_No { get; set; }
        public short Ez_Type { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public short Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        /// <summary>
        /// Backing value for GenderEnum, which is declared above it; assigning here changes what
        /// GenderEnum returns.
        /// </summary>
        public byte Gender { get; set; }
        public int? ServiceNumber { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int? ServiceReachTime { get; set; }
        public int BranchCode { get; set; }

        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get
            {
                return (KasrEsthTypeEnumeration)Kasr_EsthType;
            }
        }
        public EzTypeEmployeeEnumeration EzTypeEnum
        {
            get
            {
                return (EzTypeEmployeeEnumeration)Ez_Type;
            }
        }
        /// <summary>
        /// Computed on each read from the current Sabet_Ez, so it never goes stale after Sabet_Ez
        /// changes.
        /// </summary>
        public int Sabet_EzShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Sabet_Ez);
            }
        }
        /// <summary>
        /// Karkerd3 is nullable, so this calls the int? overload and can itself return a nullable
        /// result.
        /// </summary>
        public int? Karkerd3ShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Karkerd3);
            }
        }
        #endregion Properties
    }
}
