/*
 * Bundles a cut employee record with a sorting type, a no-personnel flag and next/previous
 * employee navigation.
 */
namespace Dalnoro.Web.Models
{
    public class EmployeeIsCutViewModel
    {
        public EmployeeIsCutModel EmployeeIsCut { get; set; }
        public int SortingType { get; set; }
        public bool ThereIsNoPersonnel { get; set; }
        public EmployeeNextAndPreviousModel EmployeeNextAndPrevious { get; set; }
    }
}
