/*
 * Holds one employee's name and KarkardModel with year and month values for navigation and an
 * employee count in numeric and string form.
 */
using System.ComponentModel.DataAnnotations;
using Support;

namespace Dalnoro.Web.Models
{
    public class KarkardViewModel
    {
        public KarkardViewModel()
        {
        }

        public string EmployeeFullName { get; set; }

        public KarkardModel Karkard { get; set; }

        public int TotalEmployeesCount { get; set; }

        public string TotalEmployeesCountString { get; set; }

        [ColumnName("ScrollingSorting")]
        public int SortingType { get; set; }

        public int Year { get; set; }

        /// <summary>
        /// NextYear, PreviousYear and the month neighbours are plain settable values; nothing here
        /// computes them from Year or Month, so the caller must set all six.
        /// </summary>
        public int NextYear { get; set; }

        public int PreviousYear { get; set; }

        public int Month { get; set; }

        public int NextMonth { get; set; }

        public int PreviousMonth { get; set; }
    }
}
