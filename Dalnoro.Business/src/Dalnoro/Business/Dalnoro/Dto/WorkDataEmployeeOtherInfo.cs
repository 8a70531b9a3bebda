/*
 * Flat record of an employee number and six title and name strings. It has no base type and no
 * logic, so every string stays null until assigned.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataEmployeeOtherInfo
    {
        public WorkDataEmployeeOtherInfo()
        {

        }

        public int Emp_No { get; set; }
        public string GradeTitle { get; set; }
        public string PositionTitle { get; set; }
        public string SectionTitle { get; set; }
        public string EmpTypeTitle { get; set; }
        public string NameFamily { get; set; }
        public string FamilyName { get; set; }
    }
}
