/*
 * Groups a list of per-hospital yearly productivity models with the year, its Persian-number text,
 * work days per month in numeric and string form, and a JSON string of changed times. The class
 * only stores these values and computes, parses and checks none of them.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class YearlyHospitalProductivityViewModel
    {
        /// <summary>
        /// All reference members, including the list and both arrays, stay null until assigned.
        /// </summary>
        public YearlyHospitalProductivityViewModel()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<YearlyHospitalProductivityModel> _yearlyHospitalProductivities;
        public List<YearlyHospitalProductivityModel> YearlyHospitalProductivities
        {
            get
            {
                return _yearlyHospitalProductivities;
            }
            set
            {
                _yearlyHospitalProductivities = value;
            }
        }

        /// <summary>
        /// MonthWorkDaysString and MonthWorkDays are separate arrays. Nothing here makes them the
        /// same length or keeps entries matching by index, so callers that read both by the same
        /// index must fill them together.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string[] _monthWorkDaysString;
        public string[] MonthWorkDaysString
        {
            get
            {
                return _monthWorkDaysString;
            }
            set
            {
                _monthWorkDaysString = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int[] _monthWorkDays;
        public int[] MonthWorkDays
        {
            get
            {
                return _monthWorkDays;
            }
            set
            {
                _monthWorkDays = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _yearPersianNumber;
        public string YearPersianNumber
        {
            get
            {
                return _yearPersianNumber;
            }
            set
            {
                _yearPersianNumber = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _year;
        public int Year
        {
            get
            {
                return _year;
            }
            set
            {
                _year = value;
            }
        }

        /// <summary>
        /// Held as a raw string, and this class never parses or validates its contents.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _changedTimesInJsonFormat;
        public string ChangedTimesInJsonFormat
        {
            get
            {
                return _changedTimesInJsonFormat;
            }
            set
            {
                _changedTimesInJsonFormat = value;
            }
        }

    }
}
