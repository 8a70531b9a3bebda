/*
 * Holds one manager's employee number, name, gender code, email and count of in-progress requests.
 */
namespace Dalnoro.SharedConcepts.WorkflowDto
{
    public class DtoRequestsInProgressForManagers
    {
        public int Emp_No { get; set; }
        public string FullName { get; set; }
        public byte Gender { get; set; }
        public string Email { get; set; }
        public int InProgressCount { get; set; }
    }
}
