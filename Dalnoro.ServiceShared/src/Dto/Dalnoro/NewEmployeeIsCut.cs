/*
 * Adds a cut flag and its reason text to the employee summary.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEmployeeIsCut : NewDalnoroEmployeeSummary
    {
        public string Cut_Reason { get; set; }
        public bool IsCut { get; set; }
    }
}
