/*
 * Wraps a grid view model as the only content of this view model.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SelectableCards2ViewModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
