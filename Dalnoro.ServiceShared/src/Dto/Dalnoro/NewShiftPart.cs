/*
 * Holds one shift part's raw times and day type, and exposes minute values derived through
 * DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes. Each derived value is computed on first
 * read and then cached in a backing field.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewShiftPart
    {
        /// <summary>
        /// Each backing field stays null until its getter or setter runs; later changes to the raw
        /// property do not refresh an already cached value.
        /// </summary>
        private int? _delayTimeStandardTime;
        private int? _hurryTimeStandardTime;
        private int? _startTimeStandardTime;
        private int? _endTimeStandardTime;

        public int Id { get; set; }
        public short Shift_No { get; set; }
        public short DayType { get; set; }
        public int Start_Time { get; set; }
        public int End_Time { get; set; }
        public int DelayTime { get; set; }
        public int HurryTime { get; set; }

        public DalnoroDefinitions.DayTypeEnumeration DayTypeEnum
        {
            get
            {
                // The cast does not check that DayType is a defined member, so an unknown number
                // yields an unnamed enum value.
                return (DalnoroDefinitions.DayTypeEnumeration) DayType;
            }
        }

        public int DelayTimeStandardTime
        {
            // The ??= pattern converts DelayTime once; assigning the setter replaces the cached
            // result instead.
            get { return _delayTimeStandardTime ?? (_delayTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(DelayTime)).Value; }
            set { _delayTimeStandardTime = value; }
        }
        public int HurryTimeStandardTime
        {
            get { return _hurryTimeStandardTime ?? (_hurryTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(HurryTime)).Value; }
            set { _hurryTimeStandardTime = value; }
        }
        public int Start_TimeStandardTime
        {
            get { return _startTimeStandardTime ?? (_startTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(Start_Time)).Value; }
            set { _startTimeStandardTime = value; }
        }
        public int End_TimeStandardTime
        {
            get { return _endTimeStandardTime ?? (_endTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(End_Time)).Value; }
            set { _endTimeStandardTime = value; }
        }

        public int ShiftPartDuration { get { return DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(End_Time); } }
        public int ShiftPartDurationStandardTime
        {
            // The result is the difference of two cached conversions, for example 1020 - 480 =
            // 540, and is negative when the converted end is below the converted start.
            get { return End_TimeStandardTime - Start_TimeStandardTime; }
        }
    }
}
