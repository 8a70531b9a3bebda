/*
 * Exposes the working-time and meal fields of the current day's record as protected properties on
 * BaseProc, so procedure code can read and write them as if they were plain members. Every getter
 * and setter goes through employeeWorkData.DayRelatedDataInIntervals and the record returned by
 * its GetDayDataOfDate(). When DayRelatedDataInIntervals is null, getters fall back to 0 or false
 * and setters silently discard the value. None of the properties stores anything itself, and none
 * derives one value from another. employeeWorkData must be non-null before any of them is touched,
 * otherwise every access throws a NullReferenceException.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        #region Properties

        /// <summary>
        /// Counter kept as a byte. A caller doing CountHourlyServiceDelay++ at 255 wraps to 0 in
        /// the default unchecked context rather than failing.
        /// </summary>
        protected byte CountHourlyServiceDelay
        {
            get
            {
                // The getter reads DayRelatedDataInIntervals once into a local, so the null test
                // and the lookup see the same reference.
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                // With no interval data, the getter returns 0 instead of throwing. A day with no
                // data therefore reads the same as a day with a real zero count.
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().CountHourlyServiceDelay;
            }
            // The setter re-reads DayRelatedDataInIntervals for both the check and the write. When
            // it is null the assignment is dropped without error, so a following read still
            // returns 0.
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().CountHourlyServiceDelay = value;
            }
        }

        /// <summary>
        /// A round trip such as HourlyMovajahDelay += 30 reads the stored value and writes the sum
        /// back. With a stored 120 the day record ends at 150. With null interval data the read
        /// yields 0 and the write of 30 is discarded.
        /// </summary>
        protected int HourlyMovajahDelay
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().HourlyMovajahDelay;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().HourlyMovajahDelay = value;
            }
        }
        /// <summary>
        /// Stored as its own field next to HourlyMovajahDelay. Nothing here keeps the two
        /// consistent, so callers that change one must set the other themselves.
        /// </summary>
        protected int ValidHourlyMovajahDelay
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().ValidHourlyMovajahDelay;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().ValidHourlyMovajahDelay = value;
            }
        }
        /// <summary>
        /// Same byte counter behaviour as CountHourlyServiceDelay. Values run 0 to 255, and
        /// incrementing past 255 wraps to 0 unless the caller uses a checked context.
        /// </summary>
        protected byte CountHourlyMovajahDelay
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().CountHourlyMovajahDelay;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().CountHourlyMovajahDelay = value;
            }
        }
        /// <summary>
        /// Each property forwards to the same-named member of whichever day record
        /// GetDayDataOfDate() returns. Which day that is depends on that method's own state, not on
        /// anything passed here.
        /// </summary>
        protected int MorningWork
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().MorningWork;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MorningWork = value;
            }
        }

        /// <summary>
        /// Stored separately from MorningWork and TotalWork. Writing it does not change either of
        /// them.
        /// </summary>
        protected int NightWork
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().NightWork;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().NightWork = value;
            }
        }

        /// <summary>
        /// NightWorkP is a distinct field from NightWork. Reading or writing one leaves the other
        /// untouched.
        /// </summary>
        protected int NightWorkP
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().NightWorkP;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().NightWorkP = value;
            }
        }

        /// <summary>
        /// TotalWork is not summed from MorningWork or NightWork here. It holds only what was last
        /// assigned, so setting the parts without setting TotalWork leaves it stale.
        /// </summary>
        protected int TotalWork
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().TotalWork;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().TotalWork = value;
            }
        }

        /// <summary>
        /// PhysicalShiftHozour and PhysicalHozour below are two independent stored integers. No
        /// relationship between them is enforced by these accessors.
        /// </summary>
        protected int PhysicalShiftHozour
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().PhysicalShiftHozour;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().PhysicalShiftHozour = value;
            }
        }

        /// <summary>
        /// Getter and setter follow the same null rule as the rest: 0 on read and a dropped write
        /// when there is no interval data.
        /// </summary>
        protected int PhysicalHozour
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().PhysicalHozour;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().PhysicalHozour = value;
            }
        }

        /// <summary>
        /// Another independent integer on the day record. It is not computed from PhysicalHozour or
        /// PhysicalShiftHozour.
        /// </summary>
        protected int PhysicalHozourInEzafeNp
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().PhysicalHozourInEzafeNp;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().PhysicalHozourInEzafeNp = value;
            }
        }

        /// <summary>
        /// Forwards to HolidayWork on the day record. Whether the day is a holiday is not checked
        /// here, so any value can be written on any day.
        /// </summary>
        protected int HolidayWork
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().HolidayWork;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().HolidayWork = value;
            }
        }

        /// <summary>
        /// The three meal Hozour integers are plain pass-throughs. They are independent of the
        /// MustCount flags below, which do not gate or reset them.
        /// </summary>
        protected int BreakfastHozour
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().BreakfastHozour;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().BreakfastHozour = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern as BreakfastHozour, with 0 when interval data is missing.
        /// </summary>
        protected int LunchHozour
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().LunchHozour;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().LunchHozour = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern as the other meal Hozour values.
        /// </summary>
        protected int DinnerHozour
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().DinnerHozour;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().DinnerHozour = value;
            }
        }

        /// <summary>
        /// The bool properties test DayRelatedDataInIntervals directly instead of through a local.
        /// The outcome matches the int properties: false when it is null, otherwise the record's
        /// flag.
        /// </summary>
        protected bool MustCountBreakfast
        {
            get
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    return employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MustCountBreakfast;
                // False is the fallback, so missing interval data reads as "do not count", and
                // setting true in that state is discarded.
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MustCountBreakfast = value;
            }
        }

        /// <summary>
        /// Same flag pattern as MustCountBreakfast, applied to the record's MustCountLunch.
        /// </summary>
        protected bool MustCountLunch
        {
            get
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    return employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MustCountLunch;
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MustCountLunch = value;
            }
        }

        /// <summary>
        /// Same flag pattern, applied to the record's MustCountDinner.
        /// </summary>
        protected bool MustCountDinner
        {
            get
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    return employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MustCountDinner;
                return false;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().MustCountDinner = value;
            }
        }

        /// <summary>
        /// The InEzafe meal times are stored per meal on the day record. Nothing here subtracts
        /// them from or adds them to any work total.
        /// </summary>
        protected int BreakfastTimeInEzafe
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().BreakfastTimeInEzafe;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().BreakfastTimeInEzafe = value;
            }
        }

        /// <summary>
        /// Independent of LunchHozour. Setting one does not update the other.
        /// </summary>
        protected int LunchTimeInEzafe
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().LunchTimeInEzafe;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().LunchTimeInEzafe = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern, with 0 when interval data is missing.
        /// </summary>
        protected int DinnerTimeInEzafe
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().DinnerTimeInEzafe;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().DinnerTimeInEzafe = value;
            }
        }

        /// <summary>
        /// BreakfastTimeInMorSh is a separate field from BreakfastTimeInEzafe. A value written to
        /// one never appears in the other.
        /// </summary>
        protected int BreakfastTimeInMorSh
        {
            get
            {
                var dayRelatedData = employeeWorkData.DayRelatedDataInIntervals;
                if (dayRelatedData == null) return 0;
                return dayRelatedData.GetDayDataOfDate().BreakfastTimeInMorSh;
            }
            set
            {
                if (employeeWorkData.DayRelatedDataInIntervals != null)
                    employeeWorkData.DayRelatedDataInIntervals.GetDayDataOfDate().BreakfastTimeInMorSh = value;
            }
        }
        #endregion
    }
}
