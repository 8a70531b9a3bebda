/*
 * One result row linking an employee's Emp_No, first and last name, and group title to an int
 * Date, a short NewGrp_No and an Id.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class EmployeeGroupsInIntervalResult
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int Date { get; set; }
        public short NewGrp_No { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string GroupTitle { get; set; }

    }
}
