/*
 * Carries one branch's code, title, contact strings, optional manager employee number and
 * head-office flag as settable properties.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewBranch
    {
        public int BranchCode { get; set; }

        public string Title { get; set; }

        public string Address { get; set; }

        public string Email { get; set; }

        public string Tel { get; set; }

        public string Fax { get; set; }

        public string Mobile { get; set; }

        /// <summary>
        /// Null when the branch has no manager number.
        /// </summary>
        public long? ManagerEmp_No { get; set; }

        public bool IsHeadOffice { get; set; }
    }
}
