/*
 * Holds a start date and an end date as formatted strings for a month selector, each checked by
 * PersianDateValidation; unlike the report models it has no base class.
 */
using Support;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class MonthSelector4Model
    {
        private string _monthSelector4StartDateFormatted;
        private string _monthSelector4EndDateFormatted;
        public MonthSelector4Model()
        {
        }

        [PersianDateValidation]
        public string MonthSelector4StartDateFormatted { [DebuggerStepThrough] get => _monthSelector4StartDateFormatted; [DebuggerStepThrough] set => _monthSelector4StartDateFormatted = value; }

        /// <summary>
        /// Nothing here compares the two dates, so this class does not reject an end date that
        /// comes before the start date.
        /// </summary>
        [PersianDateValidation]
        public string MonthSelector4EndDateFormatted { [DebuggerStepThrough] get => _monthSelector4EndDateFormatted; [DebuggerStepThrough] set => _monthSelector4EndDateFormatted = value; }
    }
}
