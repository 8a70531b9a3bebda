/*
 * Plain data holder for one received person record that is tied to a section and a location, with
 * no logic.
 */
using Dalnoro.SharedConcepts;

namespace Dalnoro.ExternalServices.Models.UniModels
{
    public class StatementReceive
    {
        public int PersonId { get; set; }
        public string SectionId { get; set; }
        public string LocationId { get; set; }
        /// <summary>
        /// The date fields in this type are kept as strings, so no parsing or format check happens
        /// here.
        /// </summary>
        public string HokmStartDate { get; set; }
        public int EmployeeType { get; set; }
        public int EmpState { get; set; }
        public string EmpStartDate { get; set; }
        public string EmpStateStartDate { get; set; }
        public string EmpStateEndDate { get; set; }
        public string EmpHokmStartDate { get; set; }
        public string EmpHokmEndDate { get; set; }
        /// <summary>
        /// This flag and IsActive are ints rather than bools, and this type does not restrict their
        /// values.
        /// </summary>
        public int IsExecutivePost { get; set; }
        public int EmpCardNo { get; set; }
        public int IsActive { get; set; }

    }
}
