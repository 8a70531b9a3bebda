/*
 * Describes one section with its number, its title, an optional manager and parent reference, and
 * counts, as a plain record with no behavior.
 */
namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileSection
    {
        public int Sec_No { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Nullable, so a section can be sent without a manager number.
        /// </summary>
        public int? ManagerEmp_No { get; set; }
        public string ManagerFullName { get; set; }
        public int? TFather { get; set; }
        public string FatherSectionTitle { get; set; }
        public int WF_LimitOverTime { get; set; }
        public int EmployeeCount { get; set; }
    }
}
