/*
 * Adds one integer MinHozoor4Meal to the employee summary. The same field also appears on
 * SelfEmployeeIoControlData.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeeMinHozoor : SelfEmployeeSummaryInformation
    {
        public SelfEmployeeMinHozoor()
        {
        }

        public int MinHozoor4Meal { get; set; }
    }
}
