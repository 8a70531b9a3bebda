using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web
{
    public static partial class StaticAssets
    {
        /// <summary>
        /// The calendar's day statuses; Value is the status's number, Text its title from the site's
        /// resources, as CardTypeSelectListItems gives the card types.
        /// </summary>
        public static List<SelectListItem> DayStatusCalenSelectListItems
        {
            get { return ShortEnumSelectListItems<DayStatusCalenEnumeration>(); }
        }
    }
}
