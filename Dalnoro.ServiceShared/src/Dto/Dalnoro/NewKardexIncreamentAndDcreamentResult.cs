/*
 * Carries, for one Emp_No, integer totals of increments and decrements, split into hourly, daily
 * and vacation figures. The class has no logic of its own.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewKardexIncreamentAndDcreamentResult
    {
        public long Emp_No { get; set; }

        public int SumOfDecreament { get; set; }
        public int SumOfIncreament { get; set; }
        public int SumOfAllHourlyDecreament { get; set; }
        public int SumOfDailyDecreament { get; set; }
        public int DailyVacationDayCount { get; set; }
        public int SumOfHourlyVaDecreament { get; set; }
    }
}
