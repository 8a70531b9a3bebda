/*
 * Adds four short meal counters to the employee summary. Nothing here keeps the first, second and
 * third counts within MaxMeals.
 */
namespace Dalnoro.Business.Self.Dto
{
    public class SelfEmployeeMealsCount : SelfEmployeeSummaryInformation
    {
        public SelfEmployeeMealsCount()
        {
        }

        public short MaxMeals { get; set; }

        public short FirstMeals { get; set; }

        public short SecondMeals { get; set; }

        public short ThirdMeals { get; set; }
    }
}
