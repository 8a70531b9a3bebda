/*
 * Adds one Presale flag to the employee summary, which is false until set.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeePresale : SelfEmployeeSummaryInformation
    {
        public SelfEmployeePresale()
        {
        }

        public bool Presale { get; set; }
    }
}
