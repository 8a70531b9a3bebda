/*
 * Carries the changed rows as a JSON string, a grid and its filter string, one
 * EmployeeMazadAndKasrEsthModel value meant for all employees, and the section list as number and
 * title pairs.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class SpecialCalendarEmployeesManagementModel
    {
        public SpecialCalendarEmployeesManagementModel()
        {
        }

        public string ChangedDataInJsonFormat { get; set; }

        public string GridViewFilteringString { get; set; }

        public EmployeeMazadAndKasrEsthModel SpecialCalendarEmployeesDataForAll { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public List<KeyValuePair<int, string>> AllSectionsNumberTitle { get; set; }
    }
}
