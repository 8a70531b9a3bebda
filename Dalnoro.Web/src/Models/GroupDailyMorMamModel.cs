/*
 * Gathers a date range as text, a short code and its offered choices, and the chosen employees as
 * a JSON string with a filter text.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using Support;

namespace Dalnoro.Web.Models
{
    public class GroupDailyMorMamModel
    {
        public GroupDailyMorMamModel()
        {
        }

        [ColumnName("FromDate")]
        [PersianDateValidation]
        public string FromDateFormatted { get; set; }

        [PersianDateValidation]
        [ColumnName("ToDate")]
        public string ToDateFormatted { get; set; }

        [ColumnName("Vacation")]
        public short CardNo { get; set; }

        /// <summary>
        /// No constructor fills this list, so it is null until a caller sets it.
        /// </summary>
        public List<SelectListItem> ListOfVacations { get; set; }

        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }
        public string SelectedEmployeesFiltering { get; set; }
    }
}
