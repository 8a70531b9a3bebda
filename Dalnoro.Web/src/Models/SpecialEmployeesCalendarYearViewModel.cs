/*
 * Holds a special employees calendar year: its number, a month number, the year's text form and an
 * ordered list of SpecialEmployeesCalendarMonthViewModel entries. Months may be null, empty or
 * hold any count of entries, and MonthNumber is not checked against it.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class SpecialEmployeesCalendarYearViewModel
    {
        #region private Fields

        private int _yearNumber;
        private int _monthNumber;
        private string _yearPersianNumber;
        /// <summary>
        /// The setter keeps the caller's list reference rather than a copy, so adding or removing
        /// months in that list later changes what Months returns.
        /// </summary>
        private List<SpecialEmployeesCalendarMonthViewModel> _months;

        #endregion

        #region Public Properties

        public int YearNumber
        {
            get
            {
                return _yearNumber;
            }
            set
            {
                _yearNumber = value;
            }
        }

        public int MonthNumber
        {
            get
            {
                return _monthNumber;
            }
            set
            {
                _monthNumber = value;
            }
        }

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

        public List<SpecialEmployeesCalendarMonthViewModel> Months
        {
            get
            {
                return _months;
            }
            set
            {
                _months = value;
            }
        }

        #endregion

    }
}
