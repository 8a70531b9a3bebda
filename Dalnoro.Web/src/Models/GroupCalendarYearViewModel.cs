/*
 * Holds a group calendar year: its number, a month number, the year's text form and an ordered
 * list of GroupCalendarMonthViewModel entries. The list is stored as given, so Months may be null,
 * empty or hold any count of months, and nothing ties MonthNumber to an entry in it.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class GroupCalendarYearViewModel
    {
        #region private Fields

        private int _yearNumber;
        private int _monthNumber;
        private string _yearPersianNumber;
        /// <summary>
        /// The setter keeps the caller's list reference, so later changes to that list show through
        /// Months.
        /// </summary>
        private List<GroupCalendarMonthViewModel> _months;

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

        public List<GroupCalendarMonthViewModel> Months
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
