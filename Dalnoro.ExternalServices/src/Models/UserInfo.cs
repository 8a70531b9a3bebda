/*
 * User record combining login identity and name strings with branch code, section title and
 * optional WF_AccessDomain.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class UserInfo
    {
        public string UserId { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// Nullable like Sec_No, so a user may have no employee number.
        /// </summary>
        public int? Emp_No { get; set; }
        public int? Sec_No { get; set; }
        public int BranchCode { get; set; }
        public string SectionTitle { get; set; }
        public int? WF_AccessDomain { get; set; }
    }
}
