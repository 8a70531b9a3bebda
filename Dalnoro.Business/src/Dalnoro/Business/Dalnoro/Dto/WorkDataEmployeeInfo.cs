/*
 * Extends Employee with a branch code and two name strings, which start as 0 and null.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataEmployeeInfo : Employee
    {
        public WorkDataEmployeeInfo()
        {

        }

        public int BranchCode { get; set; }
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
    }
}
