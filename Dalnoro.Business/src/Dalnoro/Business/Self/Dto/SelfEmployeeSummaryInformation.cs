/*
 * Plain data carrier of settable properties describing one employee, with section, employee-type
 * and branch codes alongside their titles. It holds no logic, and SelfEmployeePresaleAccount
 * derives from it to add a password field.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeeSummaryInformation
    {

        public int EmployeeNumber { get; set; }

        public long Pers_No { get; set; }

        public string Name { get; set; }

        public string Family { get; set; }

        public string NameFamily { get; set; }

        public string FamilyName { get; set; }

        public byte Gender { get; set; }

        public bool IsCut { get; set; }

        public bool Sys_Active { get; set; }

        public int Sec_No { get; set; }

        public string SectionTitle { get; set; }

        public int Emp_Type { get; set; }

        public string EmpTypeTitle { get; set; }

        public bool IsMehman { get; set; }

        public int BranchCode { get; set; }

        public bool ShiftOrder { get; set; }

    }
}
