/*
 * Holds the Persian-calendar dates and day counts for one calculation period, all as settable
 * properties with no checks between them. Normal and Ramezan work-day and holiday counts are
 * stored separately, once from the calendar and once from the work program. Read-only properties
 * add each normal and Ramezan pair into a byte total.
 */
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationDateInfo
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

        public byte CalenWorkDaysCount
        {
            // Computed on every read, so it always reflects the current parts; for example, 18
            // normal plus 4 Ramezan work days gives 22.
            get { return (byte) (CalenNormalWorkDaysCount + CalenRamezanWorkDaysCount); }
        }

        public byte CalenHolidaysCount
        {
            get { return (byte) (CalenNormalHolidaysCount + CalenRamezanHolidaysCount); }
        }

        public int ThusdaysCount { get; set; }
        public int FridaysCount { get; set; }

        public int WorkProgramNormalWorkDaysCount { get; set; }
        public int WorkProgramNormalHolidaysCount { get; set; }

        public int WorkProgramRamezanWorkDaysCount { get; set; }
        public int WorkProgramRamezanHolidaysCount { get; set; }

        public byte WorkProgramWorkDaysCount
        {
            // Adds the two int counts and narrows the sum to byte; for example, 20 plus 6 gives
            // 26.
            get { return (byte) (WorkProgramNormalWorkDaysCount + WorkProgramRamezanWorkDaysCount); }
        }

        public byte WorkProgramHolidaysCount
        {
            get { return (byte) (WorkProgramNormalHolidaysCount + WorkProgramRamezanHolidaysCount); }
        }
    }
}
