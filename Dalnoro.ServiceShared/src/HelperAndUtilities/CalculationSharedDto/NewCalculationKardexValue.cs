/*
 * Plain data holder with four settable numeric properties, no logic or validation.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationKardexValue
    {
        /// <summary>
        /// Leaves every property at zero until a caller sets it.
        /// </summary>
        public NewCalculationKardexValue() { }
        public long Emp_No { get; set; }
        public long RefNumber { get; set; }
        public int KardexValue { get; set; }
        public short IncType { get; set; }
    }
}
