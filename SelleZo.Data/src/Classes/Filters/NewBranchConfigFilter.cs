using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    /// <summary>
    /// Branch settings search; a null value or an empty list leaves that column unfiltered. The
    /// property names are the query's parameter names.
    /// </summary>
    public class NewBranchConfigFilter
    {
        public List<int> BranchCode { get; set; }

        public bool? ConvC2P { get; set; }

        public List<int> StartDay { get; set; }
    }
}
