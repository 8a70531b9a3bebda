/*
 * Mutable holder for a single integer, Mazad_TimeR, which defaults to zero.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class CalculationEmployeeDayRelatedInfo
    {
        public CalculationEmployeeDayRelatedInfo()
        {
        }

        public int Mazad_TimeR { get; set; }
    }
}
