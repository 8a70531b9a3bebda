/*
 * Holds two nullable employee numbers, so either can be null, which is their default.
 */
namespace Dalnoro.ServiceShared.HelperAndUtilities.SharedDto
{
    public class EmployeeNextAndPrevious
    {
        public EmployeeNextAndPrevious()
        {
        }
        public int? NextEmployeeNumber { get; set; }
        public int? PreviousEmployeeNumber { get; set; }
    }

}
