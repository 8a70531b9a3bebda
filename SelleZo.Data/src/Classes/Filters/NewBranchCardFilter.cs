using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    /// <summary>
    /// Branch card search; each list filters only when it holds values. The property names are
    /// the query's parameter names.
    /// </summary>
    public class NewBranchCardFilter
    {
        public List<int> Id { get; set; }

        public List<short> CardNo { get; set; }

        public List<int> BranchCode { get; set; }
    }
}
