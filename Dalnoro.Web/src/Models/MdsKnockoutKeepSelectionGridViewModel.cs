/*
 * Records a grid's filter text plus the row ids selected and deselected, held as strings.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class MdsKnockoutKeepSelectionGridViewModel
    {
        public string FilteringString { get; set; }
        public List<string> SelectedIds { get; set; }
        public List<string> DeselectedIds { get; set; }
    }
}
