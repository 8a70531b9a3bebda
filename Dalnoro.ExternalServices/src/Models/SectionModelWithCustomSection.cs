/*
 * Section record using string numbers for itself and its parent, plus optional manager employee
 * number and branch code.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class SectionModelWithCustomSection
    {
        public string CustomSectionNumber { get; set; }
        public string Title { get; set; }
        public string CustomParentSectionNumber { get; set; }
        public long? ManagerEmployeeNumber { get; set; }
        public int BranchCode { get; set; }
    }
}
