using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    /// <summary>
    /// Branch search: an empty or null list leaves the branch code unfiltered.
    /// </summary>
    public class NewBranchFilter
    {
        public List<int> BranchCode { get; set; }
    }
}
