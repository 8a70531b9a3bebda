using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public partial class PersentAgentsOrDischargedEmployeesReportModel : BaseReportModel
    {
        /// <summary>
        /// The private setter stops replacing the list, though callers can still add to or remove
        /// from it.
        /// </summary>
        public List<short> CardTypes { get; private set; }
    }
    
}
