/*
 * Exposes fields of employeeWorkData.CompareDayInIntervalData as protected properties on
 * NewBaseProc, so routine code in this class and its subclasses can read and write delay counts,
 * work totals, presence amounts and meal values by plain name. Each getter returns 0 or false when
 * that data object is null, and each setter does nothing in that case, so no exception is thrown.
 * Nothing is stored here: every value lives on the data object and follows it if employeeWorkData
 * or its CompareDayInIntervalData is replaced. That object must be in place before values are
 * written, because a write made while it is null is lost.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        /// <summary>
        /// Byte-typed, so this counter holds 0 to 255. A read returns 0 both for a real zero count
        /// and for a missing data object, so callers cannot tell those two cases apart through this
        /// property.
        /// </summary>
        protected byte CountHourlyServiceDelay
        {
            get
            {
                // The data object is read once into a local, so the null test and the field read
                // use the same reference.
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? (byte)0 : res.CountHourlyServiceDelay;
            }
            // A write is kept only while the data object exists. For example, with
            // CompareDayInIntervalData null, setting CountHourlyServiceDelay to 3 and reading it
            // back gives 0, not 3.
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.CountHourlyServiceDelay = value;
            }
        }

        /// <summary>
        /// HourlyMovajahDelay and ValidHourlyMovajahDelay below are separate fields on the data
        /// object. Setting one here never updates the other, so code that keeps them related must
        /// assign both.
        /// </summary>
        protected int HourlyMovajahDelay
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.HourlyMovajahDelay;
            }
            // As with every setter in this file, the null check comes before the assignment, so
            // with no data object the value is dropped without any error.
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.HourlyMovajahDelay = value;
            }
        }

        protected int ValidHourlyMovajahDelay
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.ValidHourlyMovajahDelay;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.ValidHourlyMovajahDelay = value;
            }
        }

        /// <summary>
        /// Byte-typed like CountHourlyServiceDelay, so it is limited to 0 to 255 and reads 0 when
        /// the data object is null.
        /// </summary>
        protected byte CountHourlyMovajahDelay
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? (byte)0 : res.CountHourlyMovajahDelay;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.CountHourlyMovajahDelay = value;
            }
        }

        /// <summary>
        /// MorningWork, NightWork, NightWorkP and TotalWork are each stored on their own. TotalWork
        /// is read straight from its field and is not summed from the others here, so code that
        /// changes one part must also set TotalWork itself.
        /// </summary>
        protected int MorningWork
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.MorningWork;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.MorningWork = value;
            }
        }

        protected int NightWork
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.NightWork;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.NightWork = value;
            }
        }

        /// <summary>
        /// NightWorkP is a separate field from NightWork. Writing either one leaves the other as it
        /// was.
        /// </summary>
        protected int NightWorkP
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.NightWorkP;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.NightWorkP = value;
            }
        }

        /// <summary>
        /// Reads the stored total as is, with 0 as the value when no data object exists.
        /// </summary>
        protected int TotalWork
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.TotalWork;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.TotalWork = value;
            }
        }

        /// <summary>
        /// PhysicalShiftHozour, PhysicalHozour and PhysicalHozourInEzafeNp are three independent
        /// fields. None is derived from another in this file.
        /// </summary>
        protected int PhysicalShiftHozour
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.PhysicalShiftHozour;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.PhysicalShiftHozour = value;
            }
        }

        protected int PhysicalHozour
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.PhysicalHozour;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.PhysicalHozour = value;
            }
        }

        /// <summary>
        /// Same pass-through pattern, and it reads 0 when the data object is null.
        /// </summary>
        protected int PhysicalHozourInEzafeNp
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.PhysicalHozourInEzafeNp;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.PhysicalHozourInEzafeNp = value;
            }
        }

        /// <summary>
        /// HolidayWork is stored separately from the work totals above, and nothing here adds it to
        /// TotalWork.
        /// </summary>
        protected int HolidayWork
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.HolidayWork;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.HolidayWork = value;
            }
        }

        /// <summary>
        /// The meal Hozour amounts are ints, and the MustCount flags further down are bools. This
        /// file keeps no link between a meal's amount and its flag, so each must be written on its
        /// own.
        /// </summary>
        protected int BreakfastHozour
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.BreakfastHozour;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.BreakfastHozour = value;
            }
        }

        protected int LunchHozour
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.LunchHozour;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.LunchHozour = value;
            }
        }

        protected int DinnerHozour
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.DinnerHozour;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.DinnerHozour = value;
            }
        }

        /// <summary>
        /// The flag getters fall back to false, so a missing data object reads the same as a flag
        /// that was set to false.
        /// </summary>
        protected bool MustCountBreakfast
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? false : res.MustCountBreakfast;
            }
            set
            {
                // Setting a flag with no data object does nothing, so the flag still reads false
                // afterward.
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.MustCountBreakfast = value;
            }
        }

        protected bool MustCountLunch
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? false : res.MustCountLunch;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.MustCountLunch = value;
            }
        }

        protected bool MustCountDinner
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? false : res.MustCountDinner;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.MustCountDinner = value;
            }
        }

        /// <summary>
        /// The Ezafe meal times are separate from the meal Hozour amounts above. Writing one does
        /// not change the other.
        /// </summary>
        protected int BreakfastTimeInEzafe
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.BreakfastTimeInEzafe;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.BreakfastTimeInEzafe = value;
            }
        }

        protected int LunchTimeInEzafe
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.LunchTimeInEzafe;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.LunchTimeInEzafe = value;
            }
        }

        protected int DinnerTimeInEzafe
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.DinnerTimeInEzafe;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.DinnerTimeInEzafe = value;
            }
        }

        /// <summary>
        /// BreakfastTimeInMorSh uses the same pass-through pattern as the properties above. It is
        /// stored apart from BreakfastTimeInEzafe and reads 0 when the data object is null.
        /// </summary>
        protected int BreakfastTimeInMorSh
        {
            get
            {
                var res = employeeWorkData.CompareDayInIntervalData;
                return (res == null) ? 0 : res.BreakfastTimeInMorSh;
            }
            set
            {
                if (employeeWorkData.CompareDayInIntervalData != null)
                    employeeWorkData.CompareDayInIntervalData.BreakfastTimeInMorSh = value;
            }
        }



    }

}
