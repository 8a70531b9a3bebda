using System.Collections.Generic;
using System.Web;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Models
{
    public class PersentAgentsOrDischargedEmployeesReportModel : BaseReportModel
    {
        public PersentAgentsOrDischargedEmployeesReportModel()
        {            
            // Filled once here with three leave kinds, so it is never null after construction: leave
            // with pay, leave without pay (VacationBh) and the other leaves, the card types that stand
            // for them.
            CardTypes = new List<short> {
                (short)CardTypeEnumeration.VacationWithSalary,
                (short)CardTypeEnumeration.VacationBh,
                (short)CardTypeEnumeration.Other
            };
        }

        /// <summary>
        /// The private setter stops replacing the list, though callers can still add to or remove
        /// from it.
        /// </summary>
        public List<short> CardTypes { get; private set; }
    }
    
}
