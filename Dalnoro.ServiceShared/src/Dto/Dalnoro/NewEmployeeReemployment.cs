/*
 * Extends NewDalnoroEmployeeSummary with a single Cut_Reason string and nothing else.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeReemployment : NewDalnoroEmployeeSummary
    {
        public string Cut_Reason { get; set; }
    }
}
