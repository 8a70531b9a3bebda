/*
 * Pairs one MorMamModel with a grid view model so a single view can show both.
 */
namespace Dalnoro.Web.Models
{
    public class DailyMorMamSubmissionManagementModel
    {
        public DailyMorMamSubmissionManagementModel()
        {
        }

        public MorMamModel MorMamModel { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }

}
