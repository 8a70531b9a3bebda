/*
 * Holds one record with a date and time plus duration, device, status and flag fields, and derives
 * display values by passing the stored numbers through DalnoroDateAndTimeMethods. Identity rests
 * on Date and Time alone: Equals and the == and != operators compare only those two fields, and
 * GetHashCode mixes only them, so records that differ only in other fields count as the same
 * entry. In this part of the class the two cert bounds can only be written through SetStartTime
 * and SetEndTime, which read the current Date, so Date has to be set before either is called.
 */
using System;

using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public partial class CalculationDataFileInfo
    {
        short _time;
        short _duration;
        short? _durationP;
        bool _modify;
        bool _prevDay;
        CardNumberEnumeration _statusEnum;
        short? _deviceNumber;
        bool? _prevDayP;
        PersianDateTime? _startValidCert;
        PersianDateTime? _endValidCert;
        int _date;
        bool? _isFirst;
        short _timeP;
        short _timePOrginal;


        public short TimeP
        {
            get { return _timeP; }
            set { _timeP = value; }
        }
         

        public short Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        public short? DurationP
        {
            get { return _durationP; }
            set { _durationP = value; }
        }

        public bool Modify
        {
            get { return _modify; }
            set { _modify = value; }
        }

        public bool PrevDay
        {
            get { return _prevDay; }
            set { _prevDay = value; }
        }

        public CardNumberEnumeration StatusEnum
        {
            get { return _statusEnum; }
            set { _statusEnum = value; }
        }

        public short? DeviceNumber
        {
            get { return _deviceNumber; }
            set { _deviceNumber = value; }
        }

        public bool? PrevDayP
        {
            get { return _prevDayP; }
            set { _prevDayP = value; }
        }

        /// <summary>
        /// The private setters mean these stay null until SetStartTime or SetEndTime is called.
        /// </summary>
        public PersianDateTime? StartValidCert
        {
            get { return _startValidCert; }
            private set { _startValidCert = value; }
        }

        public PersianDateTime? EndValidCert
        {
            get { return _endValidCert; }
            private set { _endValidCert = value; }
        }

        public int Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public bool? IsFirst
        {
            get { return _isFirst; }
            set { _isFirst = value; }
        }

        public short Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public short TimePOrginal
        {
            get { return _timePOrginal; }
            set { _timePOrginal = value; }
        }

        /// <summary>
        /// A null DurationP stays a null int? rather than becoming zero, so the nullable overload
        /// of ConvertMinutesToTimeDuration decides what a missing value shows as; a present value
        /// is widened from short to int.
        /// </summary>
        public int? DurationPShowFormat
        {
            get
            {
                short? durationP = DurationP;
                int? durationPShowFormat;

                if (durationP.IsNull())
                {
                    int? nullInt = null;
                    durationPShowFormat = nullInt;
                }
                else
                    durationPShowFormat = (int)durationP.Value;

                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(durationPShowFormat);
            }
        }

        /// <summary>
        /// Unlike DurationPShowFormat this takes a non-nullable value, so an unset Duration goes
        /// through as 0.
        /// </summary>
        public int DurationShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(Duration); }
        }

        public int TimePShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(TimeP); }
        }

        public int TimePOrginalShowFormat
        {
            get { return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(TimePOrginal); }
        }

        /// <summary>
        /// Recomputed on every read from the current Date and Time with nothing cached, so it
        /// follows later changes to either field.
        /// </summary>
        public MD.PersianDateTime.PersianDateTime DateTimePersian
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(Date, Time);
            }
        }

        /// <summary>
        /// Builds the start bound from whatever Date holds at call time and the given time; calling
        /// it before Date is assigned builds the bound from that earlier Date value.
        /// </summary>
        public void SetStartTime(int time)
        {
            CalculationDataFileInfo dataInfo = this;
            dataInfo.StartValidCert = DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(Date, time);
        }

        /// <summary>
        /// Works like SetStartTime but fills EndValidCert; the two calls are independent and
        /// nothing here compares the two bounds.
        /// </summary>
        public void SetEndTime(int time)
        {
            CalculationDataFileInfo dataInfo = this;
            dataInfo.EndValidCert = DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(Date, time);
        }


        /// <summary>
        /// Equality core used by Equals: Duration, DeviceNumber, StatusEnum and the flags are
        /// ignored. The argument must be non-null, which Equals ensures through its exact-type
        /// check before calling.
        /// </summary>
        private bool IsSameEntry(CalculationDataFileInfo other)
        {
            if (Date != other.Date)
                return false;

            // check Time
            return Time == other.Time;
        }

        /// <summary>
        /// Uses only Date and Time so that entries equal under Equals hash alike. Because * binds
        /// tighter than ^, it computes ((hash(Time) * 23) ^ Date) * 29 ^ hash(Time), wrapping on
        /// overflow in an unchecked context. Since Date and Time are settable, changing them while
        /// the object is in a hash set or is a dictionary key leaves it filed under the old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ((Time.GetHashCode() * 23 ^ Date) * 29) ^ Time.GetHashCode(); 
        }

        public override bool Equals(object obj)
        {
            if (obj.IsNull())
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Requires the exact runtime type, so a derived-type instance never equals a base
            // instance even with the same Date and Time; it also guarantees the as cast below is
            // non-null.
            if (Object.ReferenceEquals(obj.GetType(), this.GetType()))
            {
                return IsSameEntry(obj as CalculationDataFileInfo);
            }

            return false;
        }

        public static bool operator ==(CalculationDataFileInfo a, CalculationDataFileInfo b)
        {
            // True when both sides are the same instance or both are null.
            if (ReferenceEquals(a, b))
                return true;

            // Casting to object makes these null tests compare references instead of re-entering
            // this operator, which would recurse. When exactly one side is null the result is
            // false. Unlike Equals, no runtime type check is made here.
            if (((object)a != null) && ((object)b != null))
            {
                if (a.Date != b.Date)
                    return false;

                // check Time
                return a.Time == b.Time;
            }

            return false;
        }

        /// <summary>
        /// Defined as the negation of == so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(CalculationDataFileInfo a, CalculationDataFileInfo b)
        {
            return !(a == b);
        }
    }
}
