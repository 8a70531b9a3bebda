/*
 * A report model that adds a shift choice: the chosen shift number, tied to the Shift column, and
 * the options offered for it.
 */
using Support;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Models
{
    public class EmployeesInShiftReportModel : BaseReportModel
    {
        public EmployeesInShiftReportModel()
        {
        }

        [ColumnName("Shift")]
        public int SelectedShiftNumber { get; set; }

        /// <summary>
        /// Null until a caller fills it, because the constructor sets nothing.
        /// </summary>
        public List<SelectListItem> AllShiftsSelectListItems { get; set; }

    }
    
}
