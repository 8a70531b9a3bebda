/*
 * Carries one employee's workflow details (name parts, section, position, manager, group, email,
 * gender and personnel number) plus an optional role id, as plain settable properties with no
 * logic.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class WorkflowEmployeeInfoWithRoleViewModel
    {
        public WorkflowEmployeeInfoWithRoleViewModel() {}
        public int Emp_No { get; set; }
        public string FullName { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public int Sec_No { get; set; }
        public string SectionTitle { get; set; }
        public string Title { get; set; }
        public int? Pos_No { get; set; }
        public int? WF_SpecialKartabl { get; set; }
        public int? ManagerEmp_No { get; set; }
        public short? Grp_No { get; set; }
        public string Email { get; set; }
        public byte Gender { get; set; }
        public long Pers_No { get; set; }
        /// <summary>
        /// Nullable, so an employee can be carried without any role id set.
        /// </summary>
        public int? EmployeeRoleId { get; set; }
    }
}
