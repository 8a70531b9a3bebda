namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// The calculated status of one day of an employee's month, written into the monthly work
    /// record.
    /// </summary>
    public class NewKarkardDayStatusData
    {
        public int Year { get; set; }

        public int Month { get; set; }

        public int Day { get; set; }

        public int DayStatus { get; set; }
    }
}
