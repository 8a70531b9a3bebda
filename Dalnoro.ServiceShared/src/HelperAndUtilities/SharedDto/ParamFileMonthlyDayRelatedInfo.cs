/*
 * Carries a branch code and two integer values as a settable holder, with no checks.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{

    public class ParamFileMonthlyDayRelatedInfo
    {
        public ParamFileMonthlyDayRelatedInfo()
        {

        }
        public int BranchCode { get; set; }
        public int H_S_Time { get; set; }
        public int H_E_Time { get; set; }
    }
}
