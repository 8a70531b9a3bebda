/*
 * Carries an employee number paired with the code of a branch.
 */
namespace Dalnoro.Business.Shared.Dto
{
    public class EmployeeBranchInfo
    {
        public EmployeeBranchInfo()
        {
        }

        public int Emp_No { get; set; }

        public int BranchCode { get; set; }
    }
}
