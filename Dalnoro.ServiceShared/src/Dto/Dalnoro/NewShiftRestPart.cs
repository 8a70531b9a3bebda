/*
 * Describes a rest part of a shift for one day type and works out its length. Start and end times
 * are turned into minutes lazily by DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes and
 * cached. The duration subtracts those minute values and passes the difference to
 * ConvertMinutesToTimeDuration to get it back in the raw time format.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using global::Dalnoro.SharedConcepts;

    public class NewShiftRestPart
    {
        private int pId;

        private short pDayType;

        private short pShift_No;

        private int pStart_Time;

        private int pEnd_Time;

        private int? pStart_TimeStandardTime = null;

        private int? pEnd_TimeStandardTime = null;

        public int Id
        {
            get { return this.pId; }
            set { this.pId = value; }
        }

        public short DayType
        {
            get { return this.pDayType; }
            set { this.pDayType = value; }
        }

        public short Shift_No
        {
            get { return this.pShift_No; }
            set { this.pShift_No = value; }
        }

        public int Start_Time
        {
            get { return this.pStart_Time; }
            set { this.pStart_Time = value; }
        }

        public int End_Time
        {
            get { return this.pEnd_Time; }
            set { this.pEnd_Time = value; }
        }

        /// <summary>
        /// This is a plain cast, so a pDayType value with no matching enum member still yields an
        /// enum value rather than an error.
        /// </summary>
        public DalnoroDefinitions.DayTypeEnumeration DayTypeEnum => (DalnoroDefinitions.DayTypeEnumeration)this.pDayType;

        public int ShiftRestPartDuration => DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.ShiftRestPartDurationStandardTime);

        /// <summary>
        /// No wrap past midnight is applied: with End at 600 and Start at 540 minutes this gives
        /// 60, and an end earlier than the start gives a negative number.
        /// </summary>
        public int ShiftRestPartDurationStandardTime => this.End_TimeStandardTime - this.Start_TimeStandardTime;

        /// <summary>
        /// Once read or set, the cached value is kept even if Start_Time changes later, and that
        /// cached value is what the duration uses.
        /// </summary>
        public int Start_TimeStandardTime
        {
            set { this.pStart_TimeStandardTime = value; }

            get
            {
                if (!this.pStart_TimeStandardTime.HasValue)
                {
                    this.pStart_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pStart_Time);
                }
                return ((int)(this.pStart_TimeStandardTime));
            }
        }

        public int End_TimeStandardTime
        {
            set { this.pEnd_TimeStandardTime = value; }

            get
            {
                if (!this.pEnd_TimeStandardTime.HasValue)
                {
                    this.pEnd_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.pEnd_Time);
                }
                return ((int)(this.pEnd_TimeStandardTime));
            }
        }
    }
}
