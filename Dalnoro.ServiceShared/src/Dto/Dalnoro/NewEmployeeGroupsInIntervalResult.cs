
/*
 * Holds one employee group row: a numeric date, group number and title, and the employee's first
 * and last names.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeGroupsInIntervalResult
    {
        public int Id { get; set; }
        public long Emp_No { get; set; }
        public int Date { get; set; }
        public short NewGrp_No { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string GroupTitle { get; set; }
    }
}
