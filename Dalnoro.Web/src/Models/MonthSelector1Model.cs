/*
 * Holds the year, month and start and end date text chosen in a month selector, as plain get/set
 * properties with no logic between them. The year and month carry required and integer attributes,
 * and each has a column name. The two date strings carry a Persian date attribute, and each also
 * has a column name. IsInterval and CurrentYear have no attributes, and nothing here relates them
 * to the other values.
 */
using System.Diagnostics;
using Support;

namespace Dalnoro.Web.Models
{
    public class MonthSelector1Model
    {
        /// <summary>
        /// Starts both formatted dates as empty strings rather than null, so they stay non-null
        /// until a caller assigns null. The numeric properties start at zero and IsInterval at
        /// false.
        /// </summary>
        public MonthSelector1Model()
        {
            MonthSelector1StartDateFormatted = "";
            MonthSelector1EndDateFormatted = "";
        }

        /// <summary>
        /// Hiding the backing fields from the debugger leaves only the public properties visible
        /// while stepping. The same pattern repeats for every field in this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isInterval;
        public bool IsInterval
        {
            get
            {
                return _isInterval;
            }
            set
            {
                _isInterval = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _currentYear;
        public int CurrentYear
        {
            get
            {
                return _currentYear;
            }
            set
            {
                _currentYear = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _yearFrom;
        /// <summary>
        /// Backed by the field _yearFrom, while the month property below uses _monthFrom.
        /// </summary>
        [ColumnName("Year")]
        [RequiredValidation("")]
        [ClientInteger]
        public int MonthSelector1Year
        {
            get
            {
                return _yearFrom;
            }
            set
            {
                _yearFrom = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _monthFrom;
        [ColumnName("Month")]
        [RequiredValidation("")]
        [ClientInteger]
        public int MonthSelector1Month
        {
            get
            {
                return _monthFrom;
            }
            set
            {
                _monthFrom = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _startDateFormatted;
        [ColumnName("StartDate")]
        [PersianDateValidation]
        public string MonthSelector1StartDateFormatted
        {
            get
            {
                return _startDateFormatted;
            }
            set
            {
                _startDateFormatted = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _endDateFormatted;
        [ColumnName("EndDate")]
        [PersianDateValidation]
        public string MonthSelector1EndDateFormatted
        {
            get
            {
                return _endDateFormatted;
            }
            set
            {
                _endDateFormatted = value;
            }
        }
    }
}
