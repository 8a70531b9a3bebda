/*
 * Adds eight Term-allowed flags to the employee summary, named in parallel with the Term1 to Term8
 * flags on SelfDataOrganizerShift. A new instance leaves every flag false, so an unset term reads
 * as not allowed.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeeMealsValid : SelfEmployeeSummaryInformation
    {
        public SelfEmployeeMealsValid()
        {
        }

        public bool Term1Allowed { get; set; }

        public bool Term2Allowed { get; set; }

        public bool Term3Allowed { get; set; }

        public bool Term4Allowed { get; set; }

        public bool Term5Allowed { get; set; }

        public bool Term6Allowed { get; set; }

        public bool Term7Allowed { get; set; }

        public bool Term8Allowed { get; set; }
    }
}
