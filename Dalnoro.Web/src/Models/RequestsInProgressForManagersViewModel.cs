
/*
 * Plain data holder for one employee and that employee's InProgressCount. Its numeric and byte
 * members default to zero, and its strings default to null until assigned.
 */
namespace Dalnoro.Web.Models
{
    public class RequestsInProgressForManagersViewModel
    {

        public RequestsInProgressForManagersViewModel()
        { }

        public int Emp_No { get; set; }
        public string FullName { get; set; }
        public byte Gender { get; set; }
        public string Email { get; set; }
        public int InProgressCount { get; set; }
    }
}
