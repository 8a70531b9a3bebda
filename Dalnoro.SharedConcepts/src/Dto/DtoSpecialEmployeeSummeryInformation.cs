/*
 * Extends the employee summary with a flag for any work calendar, which starts as false.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoSpecialEmployeeSummeryInformation : DtoEmployeeSummaryInformation
    {
        public bool HasAnyWorkCalender { get; set; } = false;
    }
}
