/*
 * Holds form state for two grids, employees and users: each has its own filter string and grid
 * model, while changed end and expire dates are carried as JSON text.
 */
using Support;

namespace Dalnoro.Web.Models {
    public class EndDateAndExpireDateViewModel {
        public string GridViewFilteringStringForEmployees { get; set; }
        public string GridViewFilteringStringForUsers { get; set; }
        public string ChangedEndDateInJsonFormat { get; set; }
        public string ChangedExpireDateInJsonFormat { get; set; }
        public MdsKnockoutGridViewModel EmployeesGridViewModel { get; set; }
        public MdsKnockoutGridViewModel UsersGridViewModel { get; set; }
        /// <summary>
        /// Both bulk dates are plain strings, checked by the Persian date validation attribute
        /// rather than parsed as date values.
        /// </summary>
        [ColumnName("EndDateOfEmployment")]
        [PersianDateValidation]
        public string EndDateForAll { get; set; }
        [ColumnName("ExpireDateOfUser")]
        [PersianDateValidation]
        public string ExpireDateForAll { get; set; }
    }
}
