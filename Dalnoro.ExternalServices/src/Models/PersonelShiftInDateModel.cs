namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// One employee's shift on the asked day: shift number, start and end time and the days the
    /// end runs over.
    /// </summary>
    public class PersonelShiftInDateModel
    {
        public int EmployeeNumber { get; set; }
        public int ShiftNumber { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public int AddedDay { get; set; }
    }
}
