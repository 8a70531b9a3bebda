/*
 * Bundles an employee's handwork data, a list of employee summaries, totals, a sorting choice and
 * next and previous year and month values for one page.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Support;
using System.Collections.Generic;
namespace Dalnoro.Web.Models
{
    public class KarkardManualViewModel
    {
        public KarkardManualViewModel()
        {

        }

        public string Title { get; set; }

        public string EmployeeFullName { get; set; }

        public string EmpTypeTitle { get; set; }

        public HandworkModel Handwork { get; set; }

        public List<DtoEmployeeSummaryInformation> ManualKarkardEmployeesOfCurrentMonth { get; set; }

        public int TotalEmployeesCount { get; set; }

        public string TotalEmployeesCountString { get; set; }

        [ColumnName("ScrollingSorting")]
        public int SortingType { get; set; }

        public int NextYear { get; set; }

        public int PreviousYear { get; set; }

        public int NextMonth { get; set; }

        public int PreviousMonth { get; set; }

        /// <summary>
        /// Worked out again on every read from Handwork.Year and Handwork.Month, so Handwork must
        /// be set before the view reads this; the day count comes back as a culture-formatted
        /// string, not a number.
        /// </summary>
        public string MonthDaysCount
        {
            get
            {
                return DalnoroDateAndTimeMethods.GetMonthDayCount(this.Handwork.Year, this.Handwork.Month).ToCurrentCultureNumber();
            }
        }
    }
}
