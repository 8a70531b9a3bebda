/*
 * Per-employee summary holding integer remain values at an initial point, the start date and the
 * end date, with increment and decrement sums split into hourly and daily parts, and one boolean
 * flag.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class KardexSummaryInfoModel
    {
        public int EmployeeNumber { get; set; }
        public int InitialRemain { get; set; }
        public int StartDateRemain { get; set; }
        public int EndDateRemain { get; set; }
        public int SumOfDecreament { get; set; }
        public int SumOfIncreament { get; set; }
        public int SumOfAllHourlyDecreament { get; set; }
        public int SumOfDailyDecreament { get; set; }
        public int DailyVacationDayCount { get; set; }
        public int SumOfHourlyVaDecreament { get; set; }
        public int EstehDayTime { get; set; }
        public bool IsMoreDay { get; set; }

    }
}
