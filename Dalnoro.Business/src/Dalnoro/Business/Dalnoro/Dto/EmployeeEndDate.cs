/*
 * Adds an optional integer end date to the employee summary fields; null means no end date is set.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto {
    public class EmployeeEndDate : EmployeeSummaryInformation {
        public int? End_Date { get; set; }
    }
}
