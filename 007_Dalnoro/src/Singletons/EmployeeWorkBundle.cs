using System.Data.Entity;
using Dalnoro.Localization;
using Dalnoro.ServiceShared.SharedDtos.EmployeeSharedDtos;
using System.Linq.Expressions;
using Dalnoro.Business.SystemSettingsBusinessLogic;
using Dalnoro.Business.BaseDataBusinessLogic;
using Dalnoro.ServiceShared.View;
using Dalnoro.ExternalResources;
using Dalnoro.Common.Utilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    /// <summary>
    /// Holds hourly and regular employee work data side by side as two separate arrays.
    /// </summary>
    internal sealed class EmployeeWorkBundle
    {
        public CalculationHourlyEmployeeWorkData[] HourlyWorkData { get; set; }
        public CalculationEmployeeWorkData[] WorkData { get; set; }
    }
}
