/*
 * Pairs a clock operation result with one employee's summary information.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockEmployeeOperationResult : ClockOperationResult
    {
        public EmployeeSummaryInformation Employee { get; set; }
    }
}
