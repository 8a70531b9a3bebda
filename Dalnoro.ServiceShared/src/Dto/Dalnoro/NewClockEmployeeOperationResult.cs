/*
 * Result DTO that pairs the shared clock result fields with one employee summary.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockEmployeeOperationResult : NewClockOperationResult
    {
        public NewDalnoroEmployeeSummary Employee { get; set; }
    }
}
