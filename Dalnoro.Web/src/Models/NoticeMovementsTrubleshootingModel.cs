/*
 * Holds a chosen year and month beside the current year, the month options for a dropdown, and the
 * grid model. Nothing is initialized, so the list and grid start null.
 */
using System.Collections.Generic;
using System.Web.Mvc;


namespace Dalnoro.Web.Models
{
    public class NoticeMovementsTrubleshootingModel
    {
        public NoticeMovementsTrubleshootingModel()
        {
        }

        public int Year { get; set; }

        public int CurrentYear { get; set; }

        public int Month { get; set; }

        public List<SelectListItem> MonthsSelectListItems { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
