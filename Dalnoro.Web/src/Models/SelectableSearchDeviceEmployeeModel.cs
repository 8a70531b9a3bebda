/*
 * Wraps only a grid view model for the device and employee search view.
 */
namespace Dalnoro.Web.Models
{
    public class SelectableSearchDeviceEmployeeModel
    {
        public SelectableSearchDeviceEmployeeModel()
        {

        }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
