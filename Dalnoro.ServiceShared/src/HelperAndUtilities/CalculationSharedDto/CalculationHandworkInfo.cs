namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// The handwork (manual monthly entry) of one employment, as the calculation cache keeps it:
    /// one per employment, keyed by EmploymentID.
    /// </summary>
    public class CalculationHandworkInfo
    {
        public int EmploymentID { get; set; }
    }
}
