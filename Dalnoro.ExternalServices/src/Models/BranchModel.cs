/*
 * Plain data carrier pairing an integer branch code with a display title.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class BranchModel
    {
        public int BranchCode { get; set; }
        public string Title { get; set; }
    }
}
