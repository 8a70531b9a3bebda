/*
 * Adds one short IoControl value to the shared employee summary.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeeIoControl : SelfEmployeeSummaryInformation
    {
        public SelfEmployeeIoControl()
        {
        }

        public short IoControl { get; set; }
    }
}
