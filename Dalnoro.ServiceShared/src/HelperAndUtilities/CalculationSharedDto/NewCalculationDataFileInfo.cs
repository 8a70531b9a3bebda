/*
 * Holds one calculation data record keyed by a day (Date) and a minute-of-day value (Time). Its
 * raw Int16 minute fields are handed by read-only properties to DalnoroDateAndTimeMethods to get
 * display values or a PersianDateTime. StartValidCert and EndValidCert can be set only through
 * SetStartTime and SetEndTime, which build them from the current Date. Equals, GetHashCode and the
 * == and != operators all treat two records as the same when Date and Time match, ignoring every
 * other field.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    using System;

    using MD.PersianDateTime;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;




    public partial class NewCalculationDataFileInfo
    {
        public NewCalculationDataFileInfo()
        {
        }

        public Int16 TimeP { get; set; }

        public Int16 Duration { get; set; }

        public Int16? DurationP { get; set; }

        public bool Modify { get; set; }

        public bool PrevDay { get; set; }

        public CardNumberEnumeration StatusEnum { get; set; }

        public Int16? DeviceNumber { get; set; }

        public bool? PrevDayP { get; set; }

        public PersianDateTime? StartValidCert { get; private set; }

        public PersianDateTime? EndValidCert { get; private set; }

        public int Date { get; set; }

        public bool? IsFirst { get; set; }

        public Int16 Time { get; set; }

        public Int16 TimePOrginal { get; set; }

        /// <summary>
        /// A null DurationP is passed on as an empty int? rather than as zero, so the converter's
        /// nullable overload decides the result for a missing value.
        /// </summary>
        public int? DurationPShowFormat
        {
            get
            {
                var durationP = this.DurationP;
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(durationP.HasValue ? (int)durationP.Value : new int?());
            }
        }

        public int DurationShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.Duration);
            }
        }

        public int TimePShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.TimeP);
            }
        }

        public int TimePOrginalShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(this.TimePOrginal);
            }
        }

        /// <summary>
        /// Rebuilt on every read from Date and Time, so it follows any later change to either
        /// field.
        /// </summary>
        public PersianDateTime DateTimePersian
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(this.Date, Convert.ToInt32(this.Time));
            }
        }

        /// <summary>
        /// Date must already be set, because the stored value combines the current Date with the
        /// given time; changing Date afterwards does not update StartValidCert.
        /// </summary>
        public void SetStartTime(int time)
        {
            var _this = this;
            _this.StartValidCert = DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(this.Date, time);
        }

        /// <summary>
        /// Same rule as SetStartTime: the result uses whatever Date is present at the time of the
        /// call.
        /// </summary>
        public void SetEndTime(int time)
        {
            var _this = this;
            _this.EndValidCert = DalnoroDateAndTimeMethods.ConvertDateIntAndTimeDurationToPersianDateTime(this.Date, time);
        }

        private bool IsEqual(NewCalculationDataFileInfo obj)
        {
            if (this.Date == obj.Date)
            {
                return this.Time == obj.Time;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Mixes only Time and Date, so records that are equal get equal hashes; for example Time 0
        /// and Date 2 give (0 * 1009 ^ 2) * 3643 ^ 0 = 7286.
        /// </summary>
        public override int GetHashCode()
        {
            var t = this.Time;
            var hashCode = (t.GetHashCode() * 1009 ^ this.Date) * 3643;
            t = this.Time;
            return hashCode ^ t.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }
            // The exact type check means that through Equals an instance of a derived type is
            // never equal to a base instance.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return this.IsEqual((obj as NewCalculationDataFileInfo));
        }
        
        public static bool operator ==(NewCalculationDataFileInfo a, NewCalculationDataFileInfo b)
        {
            // The object casts make these plain reference comparisons; without them the comparison
            // would call this operator again and recurse.
            if ((object)a == (object)b)
            {
                return true;
            }
            if ((object)a == null || (object)b == null)
            {
                return false;
            }
            // Unlike Equals, no runtime type check is made here; only Date and Time are compared.
            if (a.Date == b.Date)
            {
                return a.Time == b.Time;
            }
            else
            {
                return false;
            }
        }

        public static bool operator !=(NewCalculationDataFileInfo a, NewCalculationDataFileInfo b)
        {
            return !(a == b);
        }
    }
}
