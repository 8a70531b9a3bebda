/*
 * Pairs a branch code with a Persian-calendar start date, both settable after construction.
 */
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataBranchInfo
    {
        public WorkDataBranchInfo()
        { }

        public int BranchCode { get; set; }
        public PersianDateTime Start { get; set; }

    }
}
