namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// The handwork (manual monthly entry) of one employee for the new calculation engine; the
    /// payroll calculator keeps one per employee, keyed by EmployeeId.
    /// </summary>
    public class NewCalculationHandworkInfo
    {
        public long EmployeeId { get; set; }
    }
}
