/*
 * Describes a section by number, title and branch code, with nullable TFather plus ParentTitle and
 * nullable ManagerEmp_No plus ManagerFullName, so a section may lack either.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSectionManagerAndParent
    {
        public int Sec_No { get; set; }

        public string Title { get; set; }

        public int? TFather { get; set; }

        public string ParentTitle { get; set; }

        public long? ManagerEmp_No { get; set; }

        public string ManagerFullName { get; set; }

        public int BranchCode { get; set; }
    }
}
