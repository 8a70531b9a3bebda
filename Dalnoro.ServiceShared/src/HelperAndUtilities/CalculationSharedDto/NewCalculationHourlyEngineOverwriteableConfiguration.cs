/*
 * Holds three nullable meal flags, where null stays distinct from an explicit true or false.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationHourlyEngineOverwriteableConfiguration
    {
        public bool? BreakfastFromWork { get; set; }

        public bool? LunchFromWork { get; set; }

        public bool? DinnerFromWork { get; set; }
    }
}
