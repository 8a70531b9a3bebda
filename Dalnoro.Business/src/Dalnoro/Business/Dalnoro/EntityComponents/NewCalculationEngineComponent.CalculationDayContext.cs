/*
 * Holds the values collected for one employee on one Persian-calendar day as a private nested
 * class of the calculation engine: employee and shift data, the work program, two flags and a list
 * of error statuses.
 */
using System.Collections.Generic;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Dalnoro.EntityComponents;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewCalculationEngineComponent : NewBaseComponent
    {
        #region PrivateClasses
        private sealed class CalculationDayContext
        {
            public CalculationDayContext()
            {
                // Errors starts as an empty list, so code filling a context can add statuses
                // without a null check.
                Errors = new List<OperationResultStatus>();
            }
            public long Emp_No { get; set; }
            public MD.PersianDateTime.PersianDateTime DatePersian { get; set; }
            public NewCalculationEmployeeInfo Employee { get; set; }
            public DayStatusEmployeeWorkProgramEnumeration WorkProgram { get; set; }
            public NewCalculationShiftDayRelatedInfo Shift { get; set; }
            /// <summary>
            /// This flag and IsNotEmployeeAtDate start false, because the constructor leaves them
            /// unset.
            /// </summary>
            public bool IsOutOfShift { get; set; }
            public bool IsNotEmployeeAtDate { get; set; }
            public List<OperationResultStatus> Errors { get; set; }
        }
        #endregion
    }
}
