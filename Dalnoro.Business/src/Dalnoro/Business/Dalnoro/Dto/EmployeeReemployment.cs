/*
 * Adds an integer employment date and a text cut reason to the employee summary fields.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto {
    public class EmployeeReemployment : EmployeeSummaryInformation {
        public int Emp_Date { get; set; }
        public string Cut_Reason { get; set; }
    }
}
