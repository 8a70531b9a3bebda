/*
 * Carries a group overwork form: a date range to submit, a separate range to delete, three
 * overwork times as text, and the chosen employees as JSON plus a filter string.
 */
using Support;

namespace Dalnoro.Web.Models
{
    public class OverWorkGroupSubmissionModel
    {
        [ColumnName("FromDate")]
        [PersianDateValidation]
        public string SubmitFromDateFormatted { get; set; }

        [ColumnName("ToDate")]
        [PersianDateValidation]
        public string SubmitToDateFormatted { get; set; }

        /// <summary>
        /// The delete dates use the same FromDate and ToDate column names as the submit dates.
        /// </summary>
        [ColumnName("FromDate")]
        [PersianDateValidation]
        public string DeleteFromDateFormatted { get; set; }

        [PersianDateValidation]
        [ColumnName("ToDate")]
        public string DeleteToDateFormatted { get; set; }

        /// <summary>
        /// Total, before-time and after-time overwork are separate strings, each checked by
        /// TimeValidation.
        /// </summary>
        [ColumnName("OverWork")]
        [TimeValidation]
        public string OverTimeFormatted { get; set; }

        [ColumnName("BeforeTimeOverWork")]
        [TimeValidation]
        public string BeforeTimeOverTimeFormatted { get; set; }

        [ColumnName("AfterTimeOverWork")]
        [TimeValidation]
        public string AfterTimeOverTimeFormatted { get; set; }

        public string SelectedEmployeesEmpNoInJsonFormat { get; set; }
        public string SelectedEmployeesFiltering { get; set; }
    }
}
