/*
 * Pairs an Emp_No and a BranchCode with a single integer RemainCardexValue.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewRemainKardexSummaryInformation
    {
        public long Emp_No { get; set; }
        public int BranchCode { get; set; }
        public int RemainCardexValue { get; set; }
    }
}
