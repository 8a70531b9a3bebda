/*
 * Holds an employee number, a date and a time, each stored as an int.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class RemoveDataFileModel
    {
        public int EmployeeNumber { get; set; }
        public int Date { get; set; }
        public int Time { get; set; }
    }
}
