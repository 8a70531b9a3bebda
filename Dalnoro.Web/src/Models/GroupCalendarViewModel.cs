/*
 * Gathers what a group calendar needs in one object: a year of months and days, a list of group
 * numbers with titles, two strings holding JSON, and the chosen group number. Each property just
 * gets or sets its field; nothing here builds, parses or checks these values.
 */
using System.Collections.Generic;
using Support;

namespace Dalnoro.Web.Models
{
    public class GroupCalendarViewModel
    {
        #region private Fields

        private GroupCalendarYearViewModel _calendarYear;
        /// <summary>
        /// Each pair links a short group number to its title; a List of KeyValuePair keeps the
        /// order given and allows a number to appear twice, unlike a dictionary.
        /// </summary>
        private List<KeyValuePair<short, string>> _allGroupsNumberTitle;
        /// <summary>
        /// Both JSON fields are kept as raw text, so malformed JSON is stored as given and fails
        /// only where the text is parsed.
        /// </summary>
        private string _changedDaysStatusInJsonFormat;
        private string _allShiftsInJsonFormat;
        private short _groupNumber;

        #endregion

        #region Public Properties

        public GroupCalendarYearViewModel CalendarYear
        {
            get
            {
                return _calendarYear;
            }
            set
            {
                _calendarYear = value;
            }
        }

        public List<KeyValuePair<short, string>> AllGroupsNumberTitle
        {
            get
            {
                return _allGroupsNumberTitle;
            }
            set
            {
                _allGroupsNumberTitle = value;
            }
        }

        public string ChangedDaysStatusInJsonFormat
        {
            get
            {
                return _changedDaysStatusInJsonFormat;
            }
            set
            {
                _changedDaysStatusInJsonFormat = value;
            }
        }

        public string AllShiftsInJsonFormat
        {
            get
            {
                return _allShiftsInJsonFormat;
            }
            set
            {
                _allShiftsInJsonFormat = value;
            }
        }

        /// <summary>
        /// Tags GroupNumber with the column name "Group"; nothing in this class reads the
        /// attribute.
        /// </summary>
        [ColumnName("Group")]
        public short GroupNumber
        {
            get
            {
                return _groupNumber;
            }
            set
            {
                _groupNumber = value;
            }
        }

        #endregion

    }
}
