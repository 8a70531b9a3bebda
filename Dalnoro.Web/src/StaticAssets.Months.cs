using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using MD.PersianDateTime;

namespace Dalnoro.Web
{
    public static partial class StaticAssets
    {
        /// <summary>The twelve Persian months for a month picker: the month's number as Value, its name as Text.</summary>
        public static List<SelectListItem> MonthsSelectListItems =>
            Enumerable.Range(1, 12).Select(month => new SelectListItem
            {
                Value = month.ToString(),
                Text = new PersianDateTime(1400, month, 1).MonthName
            }).ToList();
    }
}
