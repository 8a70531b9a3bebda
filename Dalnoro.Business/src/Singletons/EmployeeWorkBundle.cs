/*
 * Carries one employee's hourly work records and general work records together as two arrays,
 * which stay null until they are set.
 */
using System.Data.Entity;
using System.Linq.Expressions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Singletons
{
    internal sealed class EmployeeWorkBundle
    {
        public CalculationHourlyEmployeeWorkData[] HourlyWorkData { get; set; }
        public CalculationEmployeeWorkData[] WorkData { get; set; }
    }
}
