/*
 * Pairs an employee number with a branch code, tying one employee to one branch.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewEmployeeBranch
    {
        public long Emp_No { get; set; }

        public int BranchCode { get; set; }
    }
}
