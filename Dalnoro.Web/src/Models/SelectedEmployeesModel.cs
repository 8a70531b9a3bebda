/*
 * Holds the chosen employees as a filter string and a list of employee numbers, with two
 * hourly-contract flags.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Marked serializable so the model can go through serializers that require this attribute.
    /// </summary>
    [System.Serializable]
    public class SelectedEmployeesModel
    {
        public SelectedEmployeesModel()
        {

        }

        public string EmployeeFilteringString { get; set; }

        public List<int> SelectedEmpNo { get; set; }

        public bool ContainsHourlyContract { get; set; }

        public bool OnlyHourlyContract { get; set; }
    }
}
