/*
 * Pairs an overwork group submission with its overwork permits view model so a single object
 * carries both.
 */
namespace Dalnoro.Web.Models
{
    public class OverTimeGroupOverWorkPermitsSubmissionModel
    {
        public OverWorkGroupSubmissionModel OverWorkGroupSubmissionModel { get; set; }

        public OverworkPermitsViewModel OverworkPermitsViewModel { get; set; }
    }
}
