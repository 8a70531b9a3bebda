/*
 * Plain data holder with three settable integer properties and no behavior of its own.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationEmpType
    {
        public int EmpType_No { get; set; }
        public int SavedMor { get; set; }
        public int AutoIncTotalSeconds { get; set; }
    }
}
