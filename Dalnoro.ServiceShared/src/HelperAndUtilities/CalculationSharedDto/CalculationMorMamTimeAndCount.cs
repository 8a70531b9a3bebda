/*
 * Holds a time value and an off flag for one calculation entry.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationMorMamTimeAndCount
    {
        public int Time { get; set; }
        public bool IsOff { get; set; }
    }
}
