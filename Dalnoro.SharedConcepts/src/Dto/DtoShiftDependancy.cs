/*
 * Returns a success flag along with references to a cycle program group, an employee calendar and
 * a group calendar, plus a sample code. Each of these is nullable, so check it before use.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoShiftDependancy
    {
        public bool IsOperationSuccefull { get; set; }
        public int? CycleProgramGroupNumber { get; set; }

        public int? EmployeeCalendarEmployeeNumber { get; set; }

        public int? EmployeeCalendarYear { get; set; }

        public int? EmployeeCalendarMonth { get; set; }

        /// <summary>
        /// A group calendar is identified by its group number, year and month together, just as the
        /// employee calendar above is.
        /// </summary>
        public int? GroupCalendarGroupNumber { get; set; }
        public int? GroupCalendarYear { get; set; }
        public int? GroupCalendarMonth { get; set; }
        public int? SampleCode { get; set; }
    }
}
