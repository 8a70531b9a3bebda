/*
 * Holds only a branch's code, title and head-office flag, a subset of NewBranch.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewBranchSummary
    {
        public int BranchCode { get; set; }

        public string Title { get; set; }

        public bool IsHeadOffice { get; set; }
    }
}
