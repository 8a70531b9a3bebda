/*
 * Holds three optional flags for the monthly ParamFIle breakfast, lunch and dinner settings, each
 * of which can be true, false or unset.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
   public class CalculationEngineOverwriteableConfiguration
    {
        public CalculationEngineOverwriteableConfiguration()
        {

        }
        public bool? ParamFIleMonthlyBreakfastFromEz { get; set; }
        public bool? ParamFIleMonthlyLunchFromEz { get; set; }
        public bool? ParamFIleMonthlyDinnerFromEz { get; set; }
    }
}
