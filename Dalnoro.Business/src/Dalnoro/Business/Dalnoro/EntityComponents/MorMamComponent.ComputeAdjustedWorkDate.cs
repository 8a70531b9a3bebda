/*
 * Derives the date used for the MorMam calculation from an employee's employment end date, which
 * is returned unchanged unless a stored year condition and the IsHijriShamsi flag both hold.
 */
using Dalnoro.Framework;
using Dalnoro.Framework.BusinessBase;
using System.Linq.Expressions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Newtonsoft.Json;
using Singletons;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class MorMamComponent : BaseComponent
    {
        #region MyRegion
        private PersianDateTime ComputeAdjustedWorkDate(CalculationEmployeeWorkData cew)
        {
            //We Should Pick up the Date That Contains The EmploymentEndDate and Add One Month to it
            var EmploymentEndYear = cew.StatusYearNumber;
            var FiscaYearStatus = cew.IsHijriShamsi;
            var ContractEndDate = cew.EmploymentEndDate;
            var dateUsedForMorMamVajehCalculation = cew.EmploymentEndDate;
            // The year match becomes 1 or 0, and that must equal a stored value. The & operator
            // evaluates both sides.
            if (((EmploymentEndYear == EmbeddedDataReader.ReadInt32(81852) ? 1 : 0) == EmbeddedDataReader.ReadInt32(81856)) & FiscaYearStatus)
            {
                var usedDate = ContractEndDate.NextMonth();
                // Keeps the next month's year and month but sets the day to a stored number.
                dateUsedForMorMamVajehCalculation = new PersianDateTime(usedDate.Year, usedDate.Month, EmbeddedDataReader.ReadInt32(81860));

            }
            return dateUsedForMorMamVajehCalculation;
        }
        #endregion
    }
}
