/*
 * Holds one record keyed by Emp_No with raw Date, time and status values, and derives views from
 * them: Status cast to CardNumberEnumeration, Duration, TimeP and Time passed through
 * DalnoroConvertUtilities.DisplayTime, and a Persian date-time built from Date plus Time minutes.
 * Equals, == and GetHashCode all depend on Date and TimeP only, so records that differ in Emp_No,
 * Time, Status or Duration still count as equal and share a hash.
 */
using Dalnoro.Framework.BusinessBase.Helper;

namespace Dalnoro.Framework.BusinessBase.Self.Dto
{
    public partial class SelfDataOrganizerDataFileInfo
    {
        public int Emp_No { get; set; }

        public int Date { get; set; }

        public short Time { get; set; }

        public short Status { get; set; }

        public int Duration { get; set; }

        public bool PrevDay { get; set; }

        public short TimeP { get; set; }

        public global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration StatusEnum
        {
            get
            {
                // The cast accepts any short, so a Status with no matching member gives an unnamed
                // enum value instead of an error.
                return (global::Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration)Status;
            }
        }

        public int DurationShowFormat
        {
            get { return DalnoroConvertUtilities.DisplayTime(Duration); }
        }

        public int TimePShowFormat
        {
            get { return DalnoroConvertUtilities.DisplayTime(TimeP); }
        }

        public int TimeShowFormat
        {
            get { return DalnoroConvertUtilities.DisplayTime(Time); }
        }

        public MD.PersianDateTime.PersianDateTime DateTimePersian
        {
            get
            {
                // Date is converted first and then Time is added as minutes, so Time 90 gives the
                // converted date plus 1 hour 30 minutes.
                var persianDate = DalnoroConvertUtilities.ConvertMiladiDateToPersianDate(Date);

                return persianDate.AddMinutes(Time);
            }
        }

        #region Overrided members for being comparable

        private bool Dummy(SelfDataOrganizerDataFileInfo other)
        {
            if (this.Date == other.Date)
            {
                return this.TimeP == other.TimeP;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            short tempTimeP = this.TimeP;
            // Mixes TimeP's hash with Date by multiplying by 31 and XOR, then XORs TimeP's hash in
            // again, so the hash matches equality on Date and TimeP.
            int result = (((tempTimeP.GetHashCode()) * 31) ^ this.Date) * 31;
            tempTimeP = this.TimeP;
            return result ^ (tempTimeP.GetHashCode());
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // An exact runtime type check, so through Equals an instance of a derived type never
            // equals a base instance.
            if (obj.GetType() != this.GetType())
                return false;

            return Dummy((SelfDataOrganizerDataFileInfo)obj);
        }

        public static bool operator ==(SelfDataOrganizerDataFileInfo a, SelfDataOrganizerDataFileInfo b)
        {
            if (ReferenceEquals(a, b))
                return true;

            // Reached only when exactly one side is null, since two nulls already returned true
            // above; the object casts keep this from calling the operator itself.
            if (((object)a == null) || ((object)b == null))
                return false;

            if (a.Date == b.Date)
                return a.TimeP == b.TimeP;

            return false;
        }

        public static bool operator !=(SelfDataOrganizerDataFileInfo a, SelfDataOrganizerDataFileInfo b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return string.Format("{0} --- {1} --- {2} --- {3}", new object[] { Date, Time, Status, Duration });
        }
        #endregion
    }
}
