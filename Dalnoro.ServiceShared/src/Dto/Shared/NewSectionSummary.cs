/*
 * Holds a section's number, title and branch code, without parent or manager fields.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSectionSummary
    {
        public int Sec_No { get; set; }

        public string Title { get; set; }

        public int BranchCode { get; set; }
    }
}
