/*
 * Gathers int totals for one Emp_No: increment and decrement sums, all-hourly, daily and hourly Va
 * decrement sums, a daily vacation day count and a holiday sum.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class KardexIncreamentAndDcreamentResult
    {
        public int Emp_No { get; set; }
        public int SumOfDecreament { get; set; }
        public int SumOfIncreament { get; set; }
        public int SumOfAllHourlyDecreament { get; set; }
        public int SumOfDailyDecreament { get; set; }
        public int DailyVacationDayCount { get; set; }
        public int SumOfHourlyVaDecreament { get; set; }
        public int SumOfHoliday { get; set; }
    }
}
