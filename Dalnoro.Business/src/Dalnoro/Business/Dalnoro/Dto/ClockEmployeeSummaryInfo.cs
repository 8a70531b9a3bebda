/*
 * Returns a list of employee summaries together with the common clock operation result fields.
 */
using System.Collections.Generic;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockEmployeeSummaryInfo : ClockOperationResult
    {

        public List<EmployeeSummaryInformation> EmployeeSummaryInfo { get; set; }
    }
}
