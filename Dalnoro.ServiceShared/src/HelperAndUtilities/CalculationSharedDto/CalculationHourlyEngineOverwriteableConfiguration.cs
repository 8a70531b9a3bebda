/*
 * Carries three optional meal flags, one each for breakfast, lunch and dinner; a null flag means
 * no value was given.
 */
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class CalculationHourlyEngineOverwriteableConfiguration
    {
        public bool? BreakfastFromWork { get; set; }

        public bool? LunchFromWork { get; set; }

        public bool? DinnerFromWork { get; set; }
    }
}
