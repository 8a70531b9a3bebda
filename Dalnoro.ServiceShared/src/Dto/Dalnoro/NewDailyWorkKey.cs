namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// The key of a stored daily work record: employee and date (as its short date integer).
    /// </summary>
    public class NewDailyWorkKey
    {
        public long EmployeeNumber { get; set; }

        public int ShortDateInt { get; set; }
    }
}
