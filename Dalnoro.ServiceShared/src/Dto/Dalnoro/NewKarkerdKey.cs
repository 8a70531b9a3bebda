namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// The key of a stored monthly work record: employee, year and month.
    /// </summary>
    public class NewKarkerdKey
    {
        public long EmployeeNumber { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }
    }
}
