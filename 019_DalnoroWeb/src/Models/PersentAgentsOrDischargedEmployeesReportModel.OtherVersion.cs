using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    // Stays out of the build: another version's. The constructor fills CardTypes from
    // PersentAgentsOrDischargedEmployeesReportModelFactorsEnum (AnnualLeaveWithAmount, AnnualLeaveWithoutAmount,
    // OtherLeaves), which stands in no part and whose numbers no enumeration here holds; moved unchanged.
    public partial class PersentAgentsOrDischargedEmployeesReportModel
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
    }
}
