/*
 * Pairs an employee number with a LastStateId value in one result row.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeLastStateInLogResult
    {
        public long Emp_No { get; set; }
        public int LastStateId { get; set; }
    }
}
