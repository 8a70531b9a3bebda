/*
 * Gives calculation scripts short, script-style access to the per-day work data in
 * employeeWorkData.AllDateYearWork. Most public functions take a day index, check it with
 * Io_Needed before indexing AllDateYearWork, and return a fixed default when the check fails: a
 * converted empty data file, 0, 3, false or the no-work calendar status. Each parameterless
 * overload fixes the index to 1. The C_ properties and MorMamType read and write the first entry
 * of AllDateYearWork instead, and the Temp properties hold intermediate values between script
 * calls.
 */
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Uses the first entry in the collection's enumeration order, which need not be the entry
        /// at key 1. First() throws on an empty collection.
        /// </summary>
        protected DayTypeEnumeration C_DayTypeEnum
        {
            get { return employeeWorkData.AllDateYearWork.First().Value.DayType; }
            set { employeeWorkData.AllDateYearWork.First().Value.DayType = value; }
        }

        /// <summary>
        /// The day status is stored as a short. The two conversion helpers let scripts read and
        /// assign it as a CalenEnum.
        /// </summary>
        protected CalenEnum C_CalendarDayStatusEnum
        {
            get
            {
                return
                    CalendarDayStatusEnumFromShort(
                        employeeWorkData.AllDateYearWork.First().Value.CalendarDayStatus);
            }
            set
            {
                employeeWorkData.AllDateYearWork.First().Value.CalendarDayStatus =
                    ShortFromCalendarDayStatusEnum(value);
            }
        }

        /// <summary>
        /// The getter reports 3 when the day has no MorMam. The setter does nothing in that case,
        /// so reading after a write can still return 3.
        /// </summary>
        protected short MorMamType
        {
            get
            {
                var morMam = employeeWorkData.AllDateYearWork.First().Value.MorMam;
                return morMam == null ? (short) 3 : (short) morMam.MorMamType;
            }
            set
            {
                if (employeeWorkData.AllDateYearWork.First().Value.MorMam != null)
                {
                    employeeWorkData.AllDateYearWork.First().Value.MorMam.MorMamType = value;
                }
            }
        }

        /// <summary>
        /// Returns the first AuthTypes entry of day v only if the day passes Io_Needed and the list
        /// is non-empty. Otherwise it converts NewCalculationDataFileInfoHolder.NewDataFileInfo, so
        /// an empty day gives a default data file rather than an index error.
        /// </summary>
        private ScriptDataFile FindDataFile(int v)
        {
            if (Io_Needed(v))
            {
                var temp = employeeWorkData.AllDateYearWork[v];
                if (temp.AuthTypes.Count > 0)
                {
                    return ToScriptDataFile(temp.AuthTypes[0]);
                }
            }
            return ToScriptDataFile(NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        public ScriptDataFile First_IO() { return FindDataFile(1); }

        /// <summary>
        /// Takes the entry at Count - 1. For example, with 3 entries it returns index 2. The Count
        /// &gt; 0 guard keeps an empty list from reaching index -1.
        /// </summary>
        private ScriptDataFile FindLastDataFile(int v)
        {
            if (Io_Needed(v))
            {
                var temp = employeeWorkData.AllDateYearWork[v];
                var intTemp = temp.AuthTypes.Count;
                if (intTemp > 0)
                {
                    return ToScriptDataFile(temp.AuthTypes[intTemp - 1]);
                }
            }
            return ToScriptDataFile(NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        public ScriptDataFile Last_IO()
        {
            return FindLastDataFile(1);
        }

        /// <summary>
        /// Accepts only 0 &lt;= p &lt; count. With 2 entries, p = 2 or p = -1 falls through to the
        /// default data file. CountDataFiles runs Io_Needed again before the count is read.
        /// </summary>
        private ScriptDataFile FindDataFileAt(int v, int p)
        {
            if (Io_Needed(v))
            {
                var numberOfCard = CountDataFiles(v);
                if (numberOfCard > p && p >= 0)
                {
                    return ToScriptDataFile(employeeWorkData.AllDateYearWork[v].AuthTypes[p]);
                }
            }
            return ToScriptDataFile(NewCalculationDataFileInfoHolder.NewDataFileInfo);
        }

        public ScriptDataFile IO_Time(int dataFileIndex)
        { return FindDataFileAt(1, dataFileIndex); }

        /// <summary>
        /// Returns 0 for a day that fails Io_Needed, so scripts can loop up to this count without a
        /// separate check.
        /// </summary>
        private int CountDataFiles(int v)
        {
            if (Io_Needed(v))
            {
                return employeeWorkData.AllDateYearWork[v].AuthTypes.Count;
            }
            return 0;
        }

        public int NOF_CARD() { return CountDataFiles(1); }

        /// <summary>
        /// Returns 0 when the day fails Io_Needed or has no MorMam. Otherwise it passes the MorMam
        /// minutes since 12 AM and the shift start time to MamMorMam.Instance and returns that
        /// result.
        /// </summary>
        public int A_M_M_Tim(int dayIndex)
        {
            if (Io_Needed(dayIndex))
            {
                var dayRelatedData = employeeWorkData.AllDateYearWork[dayIndex];
                if (dayRelatedData.MorMam == null)
                    return 0;
                return MamMorMam.Instance(dayRelatedData.MorMam.MinutesSince12Am,
                    dayRelatedData.WorkShiftInfo.StartTime);
            }
            return 0;
        }

        public int A_M_M_Tim() { return A_M_M_Tim(1); }

        /// <summary>
        /// Uses 3 as the value for a missing day or missing MorMam, the same default that the
        /// MorMamType property returns.
        /// </summary>
        public short A_Mor_Mam(int dayIndex)
        {
            if (Io_Needed(dayIndex))
            {
                var dayRelatedData = employeeWorkData.AllDateYearWork[dayIndex];
                if (dayRelatedData.MorMam == null)
                    return 3;
                return dayRelatedData.MorMam.MorMamType;
            }
            return 3;
        }

        public short A_Mor_Mam() { return A_Mor_Mam(1); }

        /// <summary>
        /// A plain cast, so the default 3 or any stored short becomes a CardNumberEnumeration value
        /// whether or not it is a named member.
        /// </summary>
        public CardNumberEnumeration A_Mor_MamEnum(int dayIndex) { return (CardNumberEnumeration) A_Mor_Mam(dayIndex); }

        public CardNumberEnumeration A_Mor_MamEnum() { return A_Mor_MamEnum(1); }

        /// <summary>
        /// Returns false when the day fails Io_Needed. Otherwise it returns the day's
        /// RamezanHasEffect flag.
        /// </summary>
        public bool Is_Ramezan(int dayIndex)
        {
            if (Io_Needed(dayIndex))
            {
                var dayRelatedData = employeeWorkData.AllDateYearWork[dayIndex];
                return dayRelatedData.RamezanHasEffect;
            }
            return false;
        }

        public bool Is_Ramezan() { return Is_Ramezan(1); }

        /// <summary>
        /// The fallback NoWorkNoCalcDefDay goes through the same conversion as stored values, so
        /// callers always receive a CalenEnum.
        /// </summary>
        public CalenEnum CalenDay(int dayIndex)
        {
            if (Io_Needed(dayIndex))
            {
                var dayRelatedData = employeeWorkData.AllDateYearWork[dayIndex];
                return CalendarDayStatusEnumFromShort(dayRelatedData.CalendarDayStatus);
            }
            return CalendarDayStatusEnumFromShort(DayStatusCalenEnumeration.NoWorkNoCalcDefDay);
        }

        public CalenEnum CalenDay() { return CalenDay(1); }

        /// <summary>
        /// Hands out the field's array reference itself. Changes to its elements show up in
        /// dataFileInfos, and the setter replaces the array for every later reader.
        /// </summary>
        protected CalculationDataFileInfo[] DataFiles
        {
            get { return dataFileInfos; }
            set { dataFileInfos = value; }
        }

        protected CalculationDataFileInfo[] DataFilesP
        {
            get { return secondaryDataFileInfos; }
            set { secondaryDataFileInfos = value; }
        }

        /// <summary>
        /// Each numbered property maps to one private field, and the number does not follow the
        /// field name. For example, Temp2 is regularMinutes and Temp12 is tempInt12. Scripts use
        /// these numbers to reach fields that keep values between calls.
        /// </summary>
        protected int Temp1 { get { return tempInt1; } set { tempInt1 = value; } }
        protected int Temp2 { get { return regularMinutes; } set { regularMinutes = value; } }
        protected int Temp3 { get { return overtimeMinutes; } set { overtimeMinutes = value; } }
        protected int Temp4 { get { return holidayMinutes; } set { holidayMinutes = value; } }
        protected int Temp5 { get { return nightMinutes; } set { nightMinutes = value; } }
        protected int Temp6 { get { return shiftCount; } set { shiftCount = value; } }
        protected int Temp7 { get { return leaveDays; } set { leaveDays = value; } }
        protected int Temp8 { get { return absenceDays; } set { absenceDays = value; } }
        protected int Temp9 { get { return delayMinutes; } set { delayMinutes = value; } }
        protected int Temp10 { get { return earlyLeaveMinutes; } set { earlyLeaveMinutes = value; } }
        protected int Temp11 { get { return mealCount; } set { mealCount = value; } }
        protected int Temp12 { get { return tempInt12; } set { tempInt12 = value; } }
        protected int Temp13 { get { return restDayCount; } set { restDayCount = value; } }
        protected int Temp14 { get { return holidayCount; } set { holidayCount = value; } }
        protected int Temp15 { get { return correctionCount; } set { correctionCount = value; } }
        protected int Temp16 { get { return adjustmentCount; } set { adjustmentCount = value; } }
        protected int Temp17 { get { return specialCount; } set { specialCount = value; } }
        protected int Temp18 { get { return extraCount; } set { extraCount = value; } }
        protected int Temp19 { get { return spareCount; } set { spareCount = value; } }
        protected int Temp20 { get { return rollCount; } set { rollCount = value; } }
        /// <summary>
        /// Temp21 to Temp25 wrap bool fields, so scripts use them as flags rather than counters.
        /// </summary>
        protected bool Temp21 { get { return isEligibleForBonus; } set { isEligibleForBonus = value; } }
        protected bool Temp22 { get { return isOnLeave; } set { isOnLeave = value; } }
        protected bool Temp23 { get { return isProbation; } set { isProbation = value; } }
        protected bool Temp24 { get { return isExempt; } set { isExempt = value; } }
        protected bool Temp25 { get { return isFinalized; } set { isFinalized = value; } }
        /// <summary>
        /// Temp26 to Temp29 wrap double fields, which can hold fractional values such as hours and
        /// rates.
        /// </summary>
        protected double Temp26 { get { return hoursWorked; } set { hoursWorked = value; } }
        protected double Temp27 { get { return hoursPaid; } set { hoursPaid = value; } }
        protected double Temp28 { get { return rate; } set { rate = value; } }
        protected double Temp29 { get { return bonusRate; } set { bonusRate = value; } }
    }
}
