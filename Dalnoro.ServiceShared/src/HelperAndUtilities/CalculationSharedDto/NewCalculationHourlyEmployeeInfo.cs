/*
 * Holds one employee's settings as plain values for an hourly calculation, filled in through the
 * parameterless constructor and the property setters. The read-only properties store nothing of
 * their own. Four of them read a stored numeric code as an enumeration value, and two pass a
 * stored duration through DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes. Each one is
 * worked out again on every read from the current raw value.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationHourlyEmployeeInfo
    {
        #region Instance-Types&Events
        #endregion

        #region Instance-Constructors/Finalizers
        public NewCalculationHourlyEmployeeInfo()
        {

        }
        #endregion

        #region Instance-Properties
        public Int64 Emp_No { get; set; }
        public Int64 Pers_No { get; set; }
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
        public byte Gender { get; set; }
        public int? ServiceNumber { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int? ServiceReachTime { get; set; }
        public int BranchCode { get; set; }

        /// <summary>
        /// Built from Gender on each read and has no setter, so change Gender to change this value.
        /// </summary>
        public GenderEnumeration GenderEnum
        {
            // A C# enum cast does not check that the value is a named member, so a byte with no
            // named member comes back as that bare number instead of failing.
            get { return (GenderEnumeration)Gender; }
        }

        public FixKarEnumeration Fix_KarEnum
        {
            get { return (FixKarEnumeration)Fix_Kar; }
        }

        public KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get { return (KasrEsthTypeEnumeration)Kasr_EsthType; }
        }

        public EzTypeEmployeeEnumeration EzTypeEnum
        {
            get { return (EzTypeEmployeeEnumeration)Ez_Type; }
        }

        /// <summary>
        /// Worked out again on every read from Sabet_Ez, which itself keeps its stored duration
        /// form.
        /// </summary>
        public int Sabet_EzShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(Sabet_Ez); }

        }

        public int? Karkerd3ShowFormat
        {
            // Unlike Sabet_EzShowFormat, both the input and the result here are nullable, because
            // Karkerd3 may hold no value.
            get { return DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(Karkerd3); }
        }
        #endregion

        #region Instance-Methods
        #endregion
    }
}
