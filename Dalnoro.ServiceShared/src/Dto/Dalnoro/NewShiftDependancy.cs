using System.Diagnostics.CodeAnalysis;


namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class NewShiftDependancy
    {
        public bool IsOperationSuccefull { get; set; }

        public int? CycleProgramGroupNumber { get; set; }

        /// <summary>
        /// The employee number, year and month together identify one employee calendar month; the
        /// group fields below follow the same pattern.
        /// </summary>
        public int? EmployeeCalendarEmployeeNumber { get; set; }
        public int? EmployeeCalendarYear { get; set; }
        public int? EmployeeCalendarMonth { get; set; }

        public int? GroupCalendarGroupNumber { get; set; }
        public int? GroupCalendarYear { get; set; }
        public int? GroupCalendarMonth { get; set; }

        public int? SampleCode { get; set; }
    }
}
