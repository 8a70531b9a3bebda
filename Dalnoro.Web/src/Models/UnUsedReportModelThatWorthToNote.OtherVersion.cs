using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    using CardTypeValues = CardTypes;

    // Stays out of the build: another version's constructors. They fill CardTypes from a CardTypes
    // enumeration (Morakhasi, Ezafekari, Mamoriat, Azadkari) that no part declares, and whose
    // numbers cannot be told from CardTypeEnumeration's.
    public partial class EmployeesInVacationOrMissionReportModel
    {
        /// <summary>
        /// Fixes the card types this report reads; the private setter keeps callers from replacing
        /// the list.
        /// </summary>
        public EmployeesInVacationOrMissionReportModel()
        {
            // Morakhasi, Ezafekari and Mamoriat; order is as listed here.
            CardTypes = new List<short>() { (short)CardTypeValues.Morakhasi, (short)CardTypeValues.Ezafekari, (short)CardTypeValues.Mamoriat };
        }
    }

    public partial class DailyVacationMissionReportModel
    {
        /// <summary>
        /// Same pattern, but this report uses Azadkari instead of Morakhasi.
        /// </summary>
        public DailyVacationMissionReportModel()
        {
            CardTypes = new List<short>() { (short)CardTypeValues.Azadkari, (short)CardTypeValues.Mamoriat, (short)CardTypeValues.Ezafekari };
        }
    }
}
