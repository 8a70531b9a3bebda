/*
 * Wraps the grid view model for a survey list, and the constructor leaves it null.
 */
namespace Dalnoro.Web.Models
{
    public class SurveyListModel
    {
        public SurveyListModel()
        {

        }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
