/*
 * Holds the date bounds and day tallies for one hourly calculation run. It stores the start and
 * end of the calculated month, the month start for the month that contains the calculation start,
 * and the calculation start and end dates. It also stores counts of days, calendar work days and
 * holidays split into normal and Ramezan parts, plus Thursday and Friday counts. Every value is a
 * plain settable property with no checks, so callers fill it and must keep dates and counts
 * consistent themselves. Only the combined work-day and holiday totals are derived, by adding
 * their normal and Ramezan parts.
 */
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyDateInfo
    {
        /// <summary>
        /// Sets nothing, so the int and byte counts start at zero and the date fields keep their
        /// default values until a caller assigns them.
        /// </summary>
        public CalculationHourlyDateInfo()
        {
        }

        private PersianDateTime _startDateOfMonthForCalculationStartDateMonth;
        private PersianDateTime _startDateOfMonthForCalculationMonth; //همیشه اول ماه است
        private PersianDateTime _endDateOfMonthForCalculationMonth; //همیشه آخر ماه است
        private PersianDateTime _startDateOfCalculation;
        private PersianDateTime _endDateOfCalculation;

        private int _daysCount;
        /// <summary>
        /// The four calendar counts are bytes, so each must lie in the range 0 to 255.
        /// </summary>
        private byte _calenNormalWorkDaysCount;
        private byte _calenNormalHolidaysCount;
        private byte _calenRamezanWorkDaysCount;
        private byte _calenRamezanHolidaysCount;

        private int _thusdaysCount;
        private int _fridaysCount;

        public PersianDateTime StartDateOfMonthForCalculationStartDateMonth { get { return _startDateOfMonthForCalculationStartDateMonth; } set { _startDateOfMonthForCalculationStartDateMonth = value; } }

        public PersianDateTime StartDateOfMonthForCalculationMonth { get { return _startDateOfMonthForCalculationMonth; } set { _startDateOfMonthForCalculationMonth = value; } }

        public PersianDateTime EndDateOfMonthForCalculationMonth { get { return _endDateOfMonthForCalculationMonth; } set { _endDateOfMonthForCalculationMonth = value; } }

        public PersianDateTime StartDateOfCalculation { get { return _startDateOfCalculation; } set { _startDateOfCalculation = value; } }

        public PersianDateTime EndDateOfCalculation { get { return _endDateOfCalculation; } set { _endDateOfCalculation = value; } }

        public int DaysCount { get { return _daysCount; } set { _daysCount = value; } }

        public byte CalenNormalWorkDaysCount { get { return _calenNormalWorkDaysCount; } set { _calenNormalWorkDaysCount = value; } }

        public byte CalenNormalHolidaysCount { get { return _calenNormalHolidaysCount; } set { _calenNormalHolidaysCount = value; } }

        public byte CalenRamezanWorkDaysCount { get { return _calenRamezanWorkDaysCount; } set { _calenRamezanWorkDaysCount = value; } }

        public byte CalenRamezanHolidaysCount { get { return _calenRamezanHolidaysCount; } set { _calenRamezanHolidaysCount = value; } }

        /// <summary>
        /// Both parts are promoted to int, summed and cast back to byte; for example, 22 normal
        /// plus 3 Ramezan work days gives 25. In the default unchecked context a sum above 255
        /// wraps around instead of throwing.
        /// </summary>
        public byte CalenWorkDaysCount { get { return (byte) (CalenNormalWorkDaysCount + CalenRamezanWorkDaysCount); } }

        /// <summary>
        /// The same sum as the work-day total, taken over the holiday parts; for example, 6 normal
        /// plus 1 Ramezan holiday gives 7.
        /// </summary>
        public byte CalenHolidaysCount { get { return (byte) (CalenNormalHolidaysCount + CalenRamezanHolidaysCount); } }

        public int ThusdaysCount { get { return _thusdaysCount; } set { _thusdaysCount = value; } }

        public int FridaysCount { get { return _fridaysCount; } set { _fridaysCount = value; } }


    }
}
