/*
 * Holds the date range and day counts for one calculation period. The range covers the month
 * boundaries and the start and end of the calculation, all as PersianDateTime values. The counts
 * give work days and holidays from the calendar and from the work program, each split into normal
 * and Ramezan parts. The totals are not stored but summed from those parts on every read, so only
 * the parts need to be set.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    using MD.PersianDateTime;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;


    public class NewCalculationDateInfo
    {
        public PersianDateTime StartDateOfMonthForCalculationStartDateMonth { get; set; }

        public PersianDateTime StartDateOfMonthForCalculationMonth { get; set; }

        public PersianDateTime EndDateOfMonthForCalculationMonth { get; set; }

        public PersianDateTime StartDateOfCalculation { get; set; }

        public PersianDateTime EndDateOfCalculation { get; set; }

        public int DaysCount { get; set; }

        public byte CalenNormalWorkDaysCount { get; set; }

        public byte CalenNormalHolidaysCount { get; set; }

        public byte CalenRamezanWorkDaysCount { get; set; }

        public byte CalenRamezanHolidaysCount { get; set; }

        /// <summary>
        /// The two byte counts are added as int and the sum is cast back to byte; for example 20
        /// normal and 3 Ramezan work days give 23.
        /// </summary>
        public byte CalenWorkDaysCount
        {
            get
            {
                return (byte)(this.CalenNormalWorkDaysCount + this.CalenRamezanWorkDaysCount);
            }
        }

        public byte CalenHolidaysCount
        {
            get
            {
                return (byte)(this.CalenNormalHolidaysCount + this.CalenRamezanHolidaysCount);
            }
        }

        public int ThusdaysCount { get; set; }

        public int FridaysCount { get; set; }

        public int WorkProgramNormalWorkDaysCount { get; set; }

        public int WorkProgramNormalHolidaysCount { get; set; }

        public int WorkProgramRamezanWorkDaysCount { get; set; }

        public int WorkProgramRamezanHolidaysCount { get; set; }

        /// <summary>
        /// The int parts are added and then cast to byte, so the result equals their sum only while
        /// that sum stays within 0 to 255.
        /// </summary>
        public byte WorkProgramWorkDaysCount
        {
            get
            {
                return (byte)(this.WorkProgramNormalWorkDaysCount + this.WorkProgramRamezanWorkDaysCount);
            }
        }

        public byte WorkProgramHolidaysCount
        {
            get
            {
                return (byte)(this.WorkProgramNormalHolidaysCount + this.WorkProgramRamezanHolidaysCount);
            }
        }
    }
}
