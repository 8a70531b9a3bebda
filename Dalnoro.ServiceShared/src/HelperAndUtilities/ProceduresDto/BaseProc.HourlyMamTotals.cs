/*
 * Exposes a set of per-employee totals and counters as protected int and byte properties of
 * BaseProc, with all storage in employeeWorkData. Each getter reads, and each setter writes, the
 * member of the same name on that object. So when a derived routine assigns one of these
 * properties, it changes employeeWorkData, and any later code reading employeeWorkData sees the
 * new value. No property keeps its own value, checks a range or derives one figure from another.
 * Every figure is whatever was last assigned.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        #region HourlyMam

        /// <summary>
        /// HourlyMam6T, like every property in this class part, has no backing field here. Its
        /// value is only ever the one held in employeeWorkData.
        /// </summary>
        protected int HourlyMam6T
        {
            get => employeeWorkData.HourlyMam6T;
            // The setter passes the value through unchanged, so a negative total is stored as
            // given.
            set=> employeeWorkData.HourlyMam6T= value;
        }

        /// <summary>
        /// The ValidHourlyMam members forward the same way as HourlyMam6T. Nothing here relates a
        /// Valid value to its counterpart, so any rule between them has to be kept by the code that
        /// assigns them.
        /// </summary>
        protected int ValidHourlyMam1T
        {
            get => employeeWorkData.ValidHourlyMam1T;
            set => employeeWorkData.ValidHourlyMam1T = value;
        }
        protected int ValidHourlyMam2T
        {
            get => employeeWorkData.ValidHourlyMam2T;
            set => employeeWorkData.ValidHourlyMam2T = value;
        }

        protected int ValidHourlyMam3T
        {
            get => employeeWorkData.ValidHourlyMam3T;
            set => employeeWorkData.ValidHourlyMam3T = value;
        }

        protected int ValidHourlyMam4T
        {
            get => employeeWorkData.ValidHourlyMam4T;
            set => employeeWorkData.ValidHourlyMam4T = value;
        }

        protected int ValidHourlyMam5T
        {
            get => employeeWorkData.ValidHourlyMam5T;
            set => employeeWorkData.ValidHourlyMam5T = value;
        }

        protected int ValidHourlyMam6T
        {
            get => employeeWorkData.ValidHourlyMam6T;
            set => employeeWorkData.ValidHourlyMam6T = value;
        }
        #endregion HourlyMam

        #region DailyMam

        /// <summary>
        /// The DailyMam totals are int, while their CountDailyMam counterparts below are byte. They
        /// are separate members of employeeWorkData, and neither is updated when the other changes.
        /// </summary>
        protected int DailyMam1T
        {
            get => employeeWorkData.DailyMam1T;
            set => employeeWorkData.DailyMam1T = value;
        }
        protected int DailyMam2T
        {
            get => employeeWorkData.DailyMam2T;
            set => employeeWorkData.DailyMam2T = value;
        }
        protected int DailyMam3T
        {
            get => employeeWorkData.DailyMam3T;
            set => employeeWorkData.DailyMam3T = value;
        }
        protected int DailyMam4T
        {
            get => employeeWorkData.DailyMam4T;
            set => employeeWorkData.DailyMam4T = value;
        }
        protected int DailyMam5T
        {
            get => employeeWorkData.DailyMam5T;
            set => employeeWorkData.DailyMam5T = value;
        }
        protected int DailyMam6T
        {
            get => employeeWorkData.DailyMam6T;
            set => employeeWorkData.DailyMam6T = value;
        }
        #endregion DailyMam

        #region CountDailyMam

        /// <summary>
        /// The Count properties are byte, so they hold 0 to 255. Adding to one yields an int that
        /// needs an explicit cast back. In an unchecked context, ++ on a count of 255 wraps to 0,
        /// and casting 300 to byte stores 44.
        /// </summary>
        protected byte CountDailyMam1T
        {
            get => employeeWorkData.CountDailyMam1T;
            // A caller that increments through this property reads employeeWorkData, adds one and
            // writes the result back. The wrap at 255 therefore lands directly in
            // employeeWorkData.
            set => employeeWorkData.CountDailyMam1T = value;
        }
        protected byte CountDailyMam2T
        {
            get => employeeWorkData.CountDailyMam2T;
            set => employeeWorkData.CountDailyMam2T = value;
        }
        protected byte CountDailyMam3T
        {
            get => employeeWorkData.CountDailyMam3T;
            set => employeeWorkData.CountDailyMam3T = value;
        }
        protected byte CountDailyMam4T
        {
            get => employeeWorkData.CountDailyMam4T;
            set => employeeWorkData.CountDailyMam4T = value;
        }
        protected byte CountDailyMam5T
        {
            get => employeeWorkData.CountDailyMam5T;
            set => employeeWorkData.CountDailyMam5T = value;
        }
        protected byte CountDailyMam6T
        {
            get => employeeWorkData.CountDailyMam6T;
            set => employeeWorkData.CountDailyMam6T = value;
        }
        #endregion CountDailyMam

        #region CountHourly

        /// <summary>
        /// The CountHourly group matches the Hourly and ValidHourly groups below member for member:
        /// Janbazi, Sport, WithSalary1, WithSalary2, Bh1, Bh2, Bh3, Educational and Sh. A new
        /// category needs a property in each group, forwarding to a matching member of
        /// employeeWorkData.
        /// </summary>
        protected byte CountHourlyJanbaziT
        {
            get => employeeWorkData.CountHourlyJanbaziT;
            set => employeeWorkData.CountHourlyJanbaziT = value;
        }
        protected byte CountHourlySportT
        {
            get => employeeWorkData.CountHourlySportT;
            set => employeeWorkData.CountHourlySportT = value;
        }
        protected byte CountHourlyWithSalary1T
        {
            get => employeeWorkData.CountHourlyWithSalary1T;
            set => employeeWorkData.CountHourlyWithSalary1T = value;
        }
        protected byte CountHourlyWithSalary2T
        {
            get => employeeWorkData.CountHourlyWithSalary2T;
            set => employeeWorkData.CountHourlyWithSalary2T = value;
        }
        protected byte CountHourlyBh1T
        {
            get => employeeWorkData.CountHourlyBh1T;
            set => employeeWorkData.CountHourlyBh1T = value;
        }
        protected byte CountHourlyBh2T
        {
            get => employeeWorkData.CountHourlyBh2T;
            set => employeeWorkData.CountHourlyBh2T = value;
        }
        protected byte CountHourlyBh3T
        {
            get => employeeWorkData.CountHourlyBh3T;
            set => employeeWorkData.CountHourlyBh3T = value;
        }
        protected byte CountHourlyEducationalT
        {
            get => employeeWorkData.CountHourlyEducationalT;
            set => employeeWorkData.CountHourlyEducationalT = value;
        }
        protected byte CountHourlyShT
        {
            get => employeeWorkData.CountHourlyShT;
            set => employeeWorkData.CountHourlyShT = value;
        }

        #endregion CountHourly

        #region Hourly

        /// <summary>
        /// Hourly totals are int, so they are not bound by the 0 to 255 range of the CountHourly
        /// members. A total of 300 fits here, but the same number would wrap if stored in its
        /// count.
        /// </summary>
        protected int HourlyJanbaziT
        {
            get => employeeWorkData.HourlyJanbaziT;
            set => employeeWorkData.HourlyJanbaziT = value;
        }
        protected int HourlySportT
        {
            get => employeeWorkData.HourlySportT;
            set => employeeWorkData.HourlySportT = value;
        }

        protected int HourlyWithSalary1T
        {
            get => employeeWorkData.HourlyWithSalary1T;
            // Assigning HourlyWithSalary1T leaves CountHourlyWithSalary1T and
            // ValidHourlyWithSalary1T as they were. Each of the three members must be set on its
            // own.
            set => employeeWorkData.HourlyWithSalary1T = value;
        }
        protected int HourlyWithSalary2T
        {
            get => employeeWorkData.HourlyWithSalary2T;
            set => employeeWorkData.HourlyWithSalary2T = value;
        }
        protected int HourlyBh1T
        {
            get => employeeWorkData.HourlyBh1T;
            set => employeeWorkData.HourlyBh1T = value;
        }
        protected int HourlyBh2T
        {
            get => employeeWorkData.HourlyBh2T;
            set => employeeWorkData.HourlyBh2T = value;
        }
        protected int HourlyBh3T
        {
            get => employeeWorkData.HourlyBh3T;
            set => employeeWorkData.HourlyBh3T = value;
        }
        protected int HourlyEducationalT
        {
            get => employeeWorkData.HourlyEducationalT;
            set => employeeWorkData.HourlyEducationalT = value;
        }
        protected int HourlyShT
        {
            get => employeeWorkData.HourlyShT;
            set => employeeWorkData.HourlyShT = value;
        }

        #endregion Hourly

        #region ValidHourly

        /// <summary>
        /// ValidHourly values are stored apart from the Hourly ones. No code here keeps a valid
        /// total at or below its raw total, so that relation, if wanted, rests on whoever assigns
        /// them.
        /// </summary>
        protected int ValidHourlyJanbaziT
        {
            get => employeeWorkData.ValidHourlyJanbaziT;
            set => employeeWorkData.ValidHourlyJanbaziT = value;
        }
        protected int ValidHourlySportT
        {
            get => employeeWorkData.ValidHourlySportT;
            set => employeeWorkData.ValidHourlySportT = value;
        }

        protected int ValidHourlyWithSalary1T
        {
            get => employeeWorkData.ValidHourlyWithSalary1T;
            set => employeeWorkData.ValidHourlyWithSalary1T = value;
        }
        protected int ValidHourlyWithSalary2T
        {
            get => employeeWorkData.ValidHourlyWithSalary2T;
            set => employeeWorkData.ValidHourlyWithSalary2T = value;
        }
        protected int ValidHourlyBh1T
        {
            get => employeeWorkData.ValidHourlyBh1T;
            set => employeeWorkData.ValidHourlyBh1T = value;
        }
        protected int ValidHourlyBh2T
        {
            get => employeeWorkData.ValidHourlyBh2T;
            set => employeeWorkData.ValidHourlyBh2T = value;
        }
        protected int ValidHourlyBh3T
        {
            get => employeeWorkData.ValidHourlyBh3T;
            set => employeeWorkData.ValidHourlyBh3T = value;
        }
        protected int ValidHourlyEducationalT
        {
            get => employeeWorkData.ValidHourlyEducationalT;
            set => employeeWorkData.ValidHourlyEducationalT = value;
        }
        protected int ValidHourlyShT
        {
            get => employeeWorkData.ValidHourlyShT;
            set => employeeWorkData.ValidHourlyShT = value;
        }

        #endregion ValidHourly

        #region Daily

        /// <summary>
        /// The Daily group holds DailyShT and DailyBh1T. Both are int and forward to
        /// employeeWorkData in the same way as the groups above.
        /// </summary>
        protected int DailyShT
        {
            get => employeeWorkData.DailyShT;
            set => employeeWorkData.DailyShT = value;
        }
        protected int DailyBh1T
        {
            get => employeeWorkData.DailyBh1T;
            // The getter returns the current value of employeeWorkData.DailyBh1T at the moment of
            // the call. A value read earlier does not follow later writes made through this
            // property or directly on employeeWorkData.
            set => employeeWorkData.DailyBh1T = value;
        }
        #endregion Daily
    }
}
