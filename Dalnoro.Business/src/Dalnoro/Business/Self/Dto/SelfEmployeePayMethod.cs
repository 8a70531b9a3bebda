/*
 * Adds one short PayMethod value to the employee summary without checking its range.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeePayMethod : SelfEmployeeSummaryInformation
    {
        public SelfEmployeePayMethod()
        {
        }

        public short PayMethod { get; set; }
    }
}
