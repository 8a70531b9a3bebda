/*
 * Exposes one day's hourly work, delay, presence and meal figures as protected properties that
 * read from and write to the row returned by employeeWorkData.GetDayHourlyData(). No value is
 * stored in the class itself. Every getter and every setter looks the row up again at the moment
 * it runs, so the properties always reflect whatever row that call returns. When no row is
 * returned, getters fall back to 0 or false and setters drop the value. Callers therefore need the
 * day's row to exist before they assign anything here.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewHourlyBaseProc : CustomRoutineBase
    {
        #region Properties

        /// <summary>
        /// Sets the pattern that every property below repeats, changing only the field name and
        /// type. Because each access repeats the lookup, a compound statement such as
        /// ValidHourlyBh2 += 5 makes two separate calls to GetDayHourlyData: one for the read and
        /// one for the write.
        /// </summary>
        protected int ValidHourlyBh2
        {
            // The null check makes a write without a row a silent no-op rather than an exception.
            // For example, assigning 30 while GetDayHourlyData() returns null leaves nothing
            // changed, and a later read returns 0.
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.ValidHourlyBh2 = value;
            }
            // The ?. and ?? 0 together turn a missing row into 0. A caller cannot tell that case
            // apart from a row whose stored value really is 0.
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.ValidHourlyBh2 ?? 0;
            }
        }

        protected int ValidHourlyBh3
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.ValidHourlyBh3 = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.ValidHourlyBh3 ?? 0;
            }
        }

        /// <summary>
        /// Works like the properties above. It is read and written independently of ValidHourlyBh2,
        /// ValidHourlyBh3 and ValidHourlySh, and no code here keeps them in any relation to each
        /// other.
        /// </summary>
        protected int ValidHourlyEducational
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.ValidHourlyEducational = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.ValidHourlyEducational ?? 0;
            }
        }

        protected int ValidHourlySh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.ValidHourlySh = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.ValidHourlySh ?? 0;
            }
        }

        /// <summary>
        /// Holds an int amount, while CountHourlyServiceDelay below holds a separate byte count.
        /// Nothing here updates one when the other changes, so code that records a delay must set
        /// both itself.
        /// </summary>
        protected int HourlyServiceDelay
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.HourlyServiceDelay = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.HourlyServiceDelay ?? 0;
            }
        }

        /// <summary>
        /// The byte type limits this count to 0 through 255. An expression such as
        /// CountHourlyServiceDelay++ at 255 wraps to 0 in an unchecked context or throws in a
        /// checked one.
        /// </summary>
        protected byte CountHourlyServiceDelay
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.CountHourlyServiceDelay = value;
            }
            // The 0 fallback is the byte literal range default, so a missing row reads the same as
            // a row with no counted delays.
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.CountHourlyServiceDelay ?? 0;
            }
        }

        protected int HourlyMovajahDelay
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.HourlyMovajahDelay = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.HourlyMovajahDelay ?? 0;
            }
        }

        /// <summary>
        /// Matches CountHourlyServiceDelay in type, range and missing-row behaviour, but reads and
        /// writes its own field on the row.
        /// </summary>
        protected byte CountHourlyMovajahDelay
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.CountHourlyMovajahDelay = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.CountHourlyMovajahDelay ?? 0;
            }
        }

        /// <summary>
        /// Like every int property in this file, this property is read through a fresh lookup. A
        /// value read before the row is replaced goes stale and is not refreshed automatically.
        /// </summary>
        protected int PhysicalHozour
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.PhysicalHozour = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.PhysicalHozour ?? 0;
            }
        }

        /// <summary>
        /// Accumulating into this property depends on the row staying present between the read and
        /// the write. If the row is missing, TotalWork += 60 reads 0, computes 60 and discards it,
        /// so TotalWork still reads 0 afterwards.
        /// </summary>
        protected int TotalWork
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.TotalWork = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.TotalWork ?? 0;
            }
        }

        /// <summary>
        /// The three meal presence amounts below follow the same get-or-zero, set-if-present rule.
        /// They are independent of the MustCount flags, and no code here ties an amount to its
        /// flag.
        /// </summary>
        protected int BreakfastHozour
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.BreakfastHozour = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.BreakfastHozour ?? 0;
            }
        }

        protected int LunchHozour
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.LunchHozour = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.LunchHozour ?? 0;
            }
        }

        protected int DinnerHozour
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.DinnerHozour = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.DinnerHozour ?? 0;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits before touching the row, so with no row this returns
        /// false, which is the same as a row whose flag is false.
        /// </summary>
        protected bool MustCountBreakfast
        {
            // Setting true when no row exists is discarded. A read right after the assignment can
            // therefore still return false.
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.MustCountBreakfast = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow != null && existRow.MustCountBreakfast;
            }
        }

        protected bool MustCountLunch
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.MustCountLunch = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow != null && existRow.MustCountLunch;
            }
        }

        protected bool MustCountDinner
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.MustCountDinner = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow != null && existRow.MustCountDinner;
            }
        }

        /// <summary>
        /// Begins one triple of meal times (breakfast, lunch, dinner) that is paired below with a
        /// Valid triple. The pairs are stored as six separate fields, and nothing here keeps a
        /// Valid value at or below its counterpart.
        /// </summary>
        protected int BreakfastTimeInMorSh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.BreakfastTimeInMorSh = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.BreakfastTimeInMorSh ?? 0;
            }
        }

        protected int LunchTimeInMorSh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.LunchTimeInMorSh = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.LunchTimeInMorSh ?? 0;
            }
        }

        protected int DinnerTimeInMorSh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.DinnerTimeInMorSh = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.DinnerTimeInMorSh ?? 0;
            }
        }

        /// <summary>
        /// Reading or writing this property does not affect BreakfastTimeInMorSh. Each of the six
        /// time properties maps to its own field on the row.
        /// </summary>
        protected int BreakfastTimeInValidMorSh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.BreakfastTimeInValidMorSh = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.BreakfastTimeInValidMorSh ?? 0;
            }
        }

        protected int LunchTimeInValidMorSh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.LunchTimeInValidMorSh = value;
            }
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.LunchTimeInValidMorSh ?? 0;
            }
        }

        /// <summary>
        /// Last of the time properties. It keeps the same missing-row rules as the rest: the setter
        /// drops the value and the getter returns 0.
        /// </summary>
        protected int DinnerTimeInValidMorSh
        {
            set
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                if (existRow != null)
                    existRow.DinnerTimeInValidMorSh = value;
            }
            // Like every getter in this file, this getter has no side effects beyond calling
            // GetDayHourlyData, so reading it repeatedly changes nothing on the row.
            get
            {
                var existRow = employeeWorkData.GetDayHourlyData();
                return existRow?.DinnerTimeInValidMorSh ?? 0;
            }
        }

        #endregion
    }
}
