/*
 * Result DTO that adds a list of employee summaries to the shared clock result fields.
 */
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockEmployeeSummaryInfo : NewClockOperationResult
    {
        public List<NewDalnoroEmployeeSummary> EmployeeSummaryInfo { get; set; }

    }
}
