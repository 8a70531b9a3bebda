/*
 * Shared helpers for routine code: wrappers that fix the rounding step for packed times,
 * conversions between minutes and packed or display times, inclusive range and membership tests, a
 * tolerance-based double comparison, half-away rounding, Min/Max overloads for several integer
 * widths, translations between two pairs of parallel day-status enums, and a Saturday-first
 * weekday number. No helper in this file reads or writes instance state, so each result depends
 * only on its arguments and the methods can be called in any order.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Linq;

#pragma warning disable 109
namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class CustomRoutineBase
    {
        /// <summary>
        /// The constructor sets nothing, so an instance is ready to use as soon as it is created.
        /// </summary>
        public CustomRoutineBase()
        {
        }

        /// <summary>
        /// The rounding rule for each step is DalnoroDateAndTimeMethods.RoundTimeDuration's (the
        /// nearest multiple of the step, on the packed time); these wrappers only fix the step.
        /// </summary>
        public int Round10(int time)
        {
            return DalnoroDateAndTimeMethods.RoundTimeDuration(time, RoundingTypeEnumeration.TenMinute);
        }

        public int Round15(int time)
        {
            return DalnoroDateAndTimeMethods.RoundTimeDuration(time, RoundingTypeEnumeration.FifteenMinute);
        }

        public int Round30(int time)
        {
            return DalnoroDateAndTimeMethods.RoundTimeDuration(time, RoundingTypeEnumeration.ThirtyMinute);
        }

        public int Round60(int time)
        {
            return DalnoroDateAndTimeMethods.RoundTimeDuration(time, RoundingTypeEnumeration.SixtyMinute);
        }

        /// <summary>
        /// Splits a minute count into whole hours and leftover minutes, padding hours to at least
        /// three digits and minutes to two; for example 125 gives 2 and 5, formatted as "002:05",
        /// and 6000 gives "100:00".
        /// </summary>
        public string Min2Time(int minutes)
        {
            int hours = minutes / 60;
            int minute = minutes % 60;
            return string.Format("{0:000}:{1:00}", hours, minute);
        }

        /// <summary>
        /// Reads the value as packed HHMM, where the hundreds and above are hours and the last two
        /// digits are minutes; for example 130 gives 1*60+30 = 90 and 1234 gives 12*60+34 = 754.
        /// </summary>
        public int Time2Min(int time)
        {
            return (time / 100) * 60 + (time % 100);
        }

        /// <summary>
        /// Both bounds are inclusive, so Between(5, 5, 10) and Between(10, 5, 10) are true; if
        /// lowerBand is greater than upperBand, no value passes.
        /// </summary>
        public bool Between(int valueToCompare, int lowerBand, int upperBand)
        {
            return !(valueToCompare < lowerBand) && valueToCompare <= upperBand;
        }

        /// <summary>
        /// Same inclusive check for short values, so short arguments pick this overload without
        /// widening to int.
        /// </summary>
        public bool Between(short valueToCompare, short lowerBand, short upperBand)
        {
            return !(valueToCompare < lowerBand) && valueToCompare <= upperBand;
        }

        /// <summary>
        /// A null or empty list returns false rather than throwing; otherwise this is a plain
        /// linear membership search.
        /// </summary>
        public bool In(int valueToCompare, params int[] inputValue)
        {
            if (inputValue != null && inputValue.Any())
            {
                return inputValue.Contains(valueToCompare);
            }
            return false;
        }

        /// <summary>
        /// Uses an absolute tolerance of 0.001 with a strict comparison, so 1.0 and 1.0009 count as
        /// equal, while a difference of exactly 0.001 or more does not; the tolerance does not
        /// scale with the size of the numbers.
        /// </summary>
        public bool DoubleEqual(double mainNumber, double valueToCheck)
        {
            return Math.Abs(mainNumber - valueToCheck) < 0.001d;
        }

        /// <summary>
        /// Midpoints round away from zero rather than to even, so 2.5 becomes 3, -2.5 becomes -3
        /// and 3.5 becomes 4, before the cast to int.
        /// </summary>
        public int RoundDouble(double numbertoRound)
        {
            return (int)Math.Round(numbertoRound, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The two-, three- and four-argument overloads take precedence over the params version
        /// when exactly that many arguments of the type are passed, because the language prefers
        /// them to a params expansion, so those calls do not build an array.
        /// </summary>
        public byte Max(byte firstParam, byte secondParam)
        {
            return Math.Max(firstParam, secondParam);
        }

        public byte Max(byte firstParam, byte secondParam, byte thirdParam)
        {
            return Math.Max(Math.Max(firstParam, secondParam), thirdParam);
        }

        public byte Max(byte firstParam, byte secondParam, byte thirdParam, byte fourthParam)
        {
            return Math.Max(Math.Max(Math.Max(firstParam, secondParam), thirdParam), fourthParam);
        }

        /// <summary>
        /// Enumerable.Max throws InvalidOperationException on an empty array and
        /// ArgumentNullException on a null one, so callers of the params overloads must pass at
        /// least one value.
        /// </summary>
        public byte Max(params byte[] inputParameters)
        {
            return inputParameters.Max();
        }

        public short Max(short firstParam, short secondParam)
        {
            return Math.Max(firstParam, secondParam);
        }

        public short Max(short firstParam, short secondParam, short thirdParam)
        {
            return Math.Max(Math.Max(firstParam, secondParam), thirdParam);
        }

        public short Max(short firstParam, short secondParam, short thirdParam, short fourthParam)
        {
            return Math.Max(Math.Max(Math.Max(firstParam, secondParam), thirdParam), fourthParam);
        }

        public short Max(params short[] inputParameters)
        {
            return inputParameters.Max();
        }

        public int Max(int firstParam, int secondParam)
        {
            return Math.Max(firstParam, secondParam);
        }

        public int Max(int firstParam, int secondParam, int thirdParam)
        {
            return Math.Max(Math.Max(firstParam, secondParam), thirdParam);
        }

        /// <summary>
        /// The first positional argument binds to fourthParam, but the result is the same because
        /// the order of comparison does not change a maximum; only callers that use named arguments
        /// see the difference.
        /// </summary>
        public int Max(int fourthParam, int firstParam, int secondParam, int thirdParam)
        {
            return Math.Max(Math.Max(Math.Max(firstParam, secondParam), thirdParam), fourthParam);
        }

        public int Max(params int[] inputParameters)
        {
            return inputParameters.Max();
        }

        public long Max(long firstParam, long secondParam)
        {
            return Math.Max(firstParam, secondParam);
        }

        public long Max(long firstParam, long secondParam, long thirdParam)
        {
            return Math.Max(Math.Max(firstParam, secondParam), thirdParam);
        }

        /// <summary>
        /// Same parameter binding as the four-argument int overload, so positional calls get the
        /// largest of the four values.
        /// </summary>
        public long Max(long fourthParam, long firstParam, long secondParam, long thirdParam)
        {
            return Math.Max(Math.Max(Math.Max(firstParam, secondParam), thirdParam), fourthParam);
        }

        public long Max(params long[] inputParameters)
        {
            return inputParameters.Max();
        }

        public byte Min(byte firstParam, byte secondParam)
        {
            return Math.Min(firstParam, secondParam);
        }

        public byte Min(byte firstParam, byte secondParam, byte thirdParam)
        {
            return Math.Min(Math.Min(firstParam, secondParam), thirdParam);
        }

        public byte Min(byte firstParam, byte secondParam, byte thirdParam, byte fourthParam)
        {
            return Math.Min(Math.Min(Math.Min(firstParam, secondParam), thirdParam), fourthParam);
        }

        /// <summary>
        /// As with Max, the params overloads of Min throw on an empty or null array.
        /// </summary>
        public byte Min(params byte[] inputParameters)
        {
            return inputParameters.Min();
        }

        public short Min(short firstParam, short secondParam)
        {
            return Math.Min(firstParam, secondParam);
        }

        public short Min(short firstParam, short secondParam, short thirdParam)
        {
            return Math.Min(Math.Min(firstParam, secondParam), thirdParam);
        }

        public short Min(short firstParam, short secondParam, short thirdParam, short fourthParam)
        {
            return Math.Min(Math.Min(Math.Min(firstParam, secondParam), thirdParam), fourthParam);
        }

        public short Min(params short[] inputParameters)
        {
            return inputParameters.Min();
        }

        public int Min(int firstParam, int secondParam)
        {
            return Math.Min(firstParam, secondParam);
        }

        public int Min(int firstParam, int secondParam, int thirdParam)
        {
            return Math.Min(Math.Min(firstParam, secondParam), thirdParam);
        }

        public int Min(int firstParam, int secondParam, int thirdParam, int fourthParam)
        {
            return Math.Min(Math.Min(Math.Min(firstParam, secondParam), thirdParam), fourthParam);
        }

        public int Min(params int[] inputParameters)
        {
            return inputParameters.Min();
        }

        public long Min(long firstParam, long secondParam)
        {
            return Math.Min(firstParam, secondParam);
        }

        public long Min(long firstParam, long secondParam, long thirdParam)
        {
            return Math.Min(Math.Min(firstParam, secondParam), thirdParam);
        }

        public long Min(long firstParam, long secondParam, long thirdParam, long fourthParam)
        {
            return Math.Min(Math.Min(Math.Min(firstParam, secondParam), thirdParam), fourthParam);
        }

        public long Min(params long[] inputParameters)
        {
            return inputParameters.Min();
        }

        /// <summary>
        /// Only holiday, mission duty and night have a counterpart, so any other input, including
        /// None, maps to CalenEnum.None.
        /// </summary>
        protected CalenEnum ToCalenEnum(DayStatusCalenEnumeration value)
        {
            CalenEnum result = CalenEnum.None;
            switch (value)
            {
                case DayStatusCalenEnumeration.IsHoliday:
                    result = CalenEnum.Holiday;
                    break;
                case DayStatusCalenEnumeration.IsMissionDuty:
                    result = CalenEnum.TripDuty;
                    break;
                case DayStatusCalenEnumeration.IsNight:
                    result = CalenEnum.Night;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The inverse of ToCalenEnum for the three matched members; any other CalenEnum member
        /// maps to None, so a round trip keeps only those three.
        /// </summary>
        protected DayStatusCalenEnumeration ToDayStatusCalenEnum(CalenEnum value)
        {
            DayStatusCalenEnumeration result = DayStatusCalenEnumeration.None;
            switch (value)
            {
                case CalenEnum.Holiday:
                    result = DayStatusCalenEnumeration.IsHoliday;
                    break;
                case CalenEnum.TripDuty:
                    result = DayStatusCalenEnumeration.IsMissionDuty;
                    break;
                case CalenEnum.Night:
                    result = DayStatusCalenEnumeration.IsNight;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Morning and overnight map to members of the same name; None and any unmatched value give
        /// WorkDayEnum.None, which is the initial result.
        /// </summary>
        protected WorkDayEnum ToWorkDayEnum(DayStatusEmployeeWorkProgramEnumeration value)
        {
            WorkDayEnum result = WorkDayEnum.None;
            switch (value)
            {
                case DayStatusEmployeeWorkProgramEnumeration.IsMorning:
                    result = WorkDayEnum.IsMorning;
                    break;
                case DayStatusEmployeeWorkProgramEnumeration.None:
                    result = WorkDayEnum.None;
                    break;
                case DayStatusEmployeeWorkProgramEnumeration.IsOvernight:
                    result = WorkDayEnum.IsOvernight;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Mirror of ToWorkDayEnum with the same three members, so a round trip through both
        /// methods keeps morning, overnight and None unchanged.
        /// </summary>
        protected DayStatusEmployeeWorkProgramEnumeration ToDayStatusEmployeeWorkProgramEnum(WorkDayEnum value)
        {
            DayStatusEmployeeWorkProgramEnumeration result = DayStatusEmployeeWorkProgramEnumeration.None;
            switch (value)
            {
                case WorkDayEnum.IsMorning:
                    result = DayStatusEmployeeWorkProgramEnumeration.IsMorning;
                    break;
                case WorkDayEnum.None:
                    result = DayStatusEmployeeWorkProgramEnumeration.None;
                    break;
                case WorkDayEnum.IsOvernight:
                    result = DayStatusEmployeeWorkProgramEnumeration.IsOvernight;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Null stays null; any other value goes through the non-nullable conversion, so unmatched
        /// members still become None.
        /// </summary>
        protected WorkDayEnum? ToWorkDayEnum(DayStatusEmployeeWorkProgramEnumeration? value)
        {
            if (value == null)
            {
                return null;
            }
            return ToWorkDayEnum((DayStatusEmployeeWorkProgramEnumeration)value);
        }

        /// <summary>
        /// Null stays null; otherwise the value goes through the non-nullable mapping above.
        /// </summary>
        protected DayStatusEmployeeWorkProgramEnumeration? ToDayStatusEmployeeWorkProgramEnum(WorkDayEnum? value)
        {
            if (value == null)
            {
                return null;
            }
            return ToDayStatusEmployeeWorkProgramEnum((WorkDayEnum)value);
        }

        /// <summary>
        /// Numbers the week from Saturday as 1 through Friday as 7, so Sunday gives 2 and Wednesday
        /// gives 5.
        /// </summary>
        protected byte ConvertDayOfWeekToNumber(DayOfWeek value)
        {
            // Stays 0 only for a DayOfWeek value outside the seven named days, such as an
            // out-of-range cast.
            byte result = 0;
            switch (value)
            {
                case DayOfWeek.Saturday:
                    result = 1;
                    break;
                case DayOfWeek.Sunday:
                    result = 2;
                    break;
                case DayOfWeek.Monday:
                    result = 3;
                    break;
                case DayOfWeek.Tuesday:
                    result = 4;
                    break;
                case DayOfWeek.Wednesday:
                    result = 5;
                    break;
                case DayOfWeek.Thursday:
                    result = 6;
                    break;
                case DayOfWeek.Friday:
                    result = 7;
                    break;
            }
            return result;
        }
    }
}
#pragma warning restore 109
