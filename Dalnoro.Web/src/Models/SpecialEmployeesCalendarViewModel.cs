/*
 * Holds what a special-employees calendar page needs: a calendar year, JSON-encoded strings for
 * changed days, shifts and holidays, the employee list, sample program choices, and the selected
 * employee.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Support;

namespace Dalnoro.Web.Models
{
    public class SpecialEmployeesCalendarViewModel
    {
        public SpecialEmployeesCalendarYearViewModel CalendarYear { get; set; }
        public string ChangedDaysStatusInJsonFormat { get; set; }
        public string AllShiftsInJsonFormat { get; set; }
        public string AllCalendarHolidaysInJsonFormat { get; set; }
        public List<DtoSpecialEmployeeSummeryInformation> SpecialEmployees { get; set; }
        public List<SelectListItem> SampleProgramsSelectListItems { get; set; }
        public bool HasAnySpecialCalendarEmployees { get; set; }

        /// <summary>
        /// This property is tagged with the column name Emp_No, which differs from the property
        /// name.
        /// </summary>
        [ColumnName("Emp_No")]
        public int EmployeeNumber { get; set; }
        public string EmployeeFullName { get; set; }
    }
}
