using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class PersentAgentsOrDischargedEmployeesReportModel : BaseReportModel
    {
        public PersentAgentsOrDischargedEmployeesReportModel()
        {            
            // Filled once here with three leave kinds, so it is never null after construction.
            CardTypes = new List<short> {
                (short)PersentAgentsOrDischargedEmployeesReportModelFactorsEnum.AnnualLeaveWithAmount,
                (short)PersentAgentsOrDischargedEmployeesReportModelFactorsEnum.AnnualLeaveWithoutAmount,
                (short)PersentAgentsOrDischargedEmployeesReportModelFactorsEnum.OtherLeaves
            };
        }

        /// <summary>
        /// The private setter stops replacing the list, though callers can still add to or remove
        /// from it.
        /// </summary>
        public List<short> CardTypes { get; private set; }
    }
    
}
