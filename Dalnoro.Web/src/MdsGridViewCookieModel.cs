/*
 * Grid state (page, sort and filter strings, selected row ids) that GetGridViewCookieData reads
 * back from a JSON cookie.
 */
using System.Collections.Generic;

namespace Dalnoro.Web
{
    public class MdsGridViewCookieModel
    {
        public int PageNumber { get; set; }

        public string SortingString { get; set; }

        public string FilteringString { get; set; }

        public List<int> SelectedRowsIds { get; set; }
    }
}
