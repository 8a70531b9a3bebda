/*
 * Combines a grid view model with the list of card types offered for selection.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class SelectableCards1ViewModel
    {
        public SelectableCards1ViewModel() { }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public List<CardTypeModel> CardTypes { get; set; }
    }
}
