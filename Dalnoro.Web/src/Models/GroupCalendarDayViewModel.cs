/*
 * Holds what is shown for one day, one cell of GroupCalendarMonthViewModel.Days: the day number,
 * an assigned value, a text form of each, a description, tooltip text, a status and a holiday
 * setting. Each property only reads or writes its backing field, so no value is checked, derived
 * or kept in step with another.
 */
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Models
{
    public class GroupCalendarDayViewModel
    {
        #region private Fields

        private int _dayNumber;
        /// <summary>
        /// The text forms are set apart from the numbers: changing DayNumber or DayAssignedValue
        /// leaves the matching string as it was, so a caller that updates one must also update the
        /// other.
        /// </summary>
        private string _dayPersianNumber;
        /// <summary>
        /// Held as a short, so a caller storing a wider integer must keep it within -32768 to 32767
        /// or cast it down itself.
        /// </summary>
        private short _dayAssignedValue;
        private string _dayAssignedValuePersianNumber;
        private string _dayDescription;
        private string _shiftInfoForTooltip;
        /// <summary>
        /// A new instance starts with DayStatus and HolidayStatus at the enum value 0, whether or
        /// not 0 names a member of either enum, so both should be set explicitly.
        /// </summary>
        private CalendarDayStatus _dayStatus;
        private DalnoroDefinitions.HolidayStatusProgramEnumeration _holidayStatus;
        #endregion

        #region Public Properties

        public int DayNumber
        {
            get
            {
                return _dayNumber;
            }
            set
            {
                _dayNumber = value;
            }
        }

        public string DayPersianNumber
        {
            get
            {
                return _dayPersianNumber;
            }
            set
            {
                _dayPersianNumber = value;
            }
        }

        public short DayAssignedValue
        {
            get
            {
                return _dayAssignedValue;
            }
            set
            {
                _dayAssignedValue = value;
            }
        }

        public string DayAssignedValuePersianNumber
        {
            get
            {
                return _dayAssignedValuePersianNumber;
            }
            set
            {
                _dayAssignedValuePersianNumber = value;
            }
        }

        public string DayDescription
        {
            get
            {
                return _dayDescription;
            }
            set
            {
                _dayDescription = value;
            }
        }

        public string ShiftInfoForTooltip
        {
            get
            {
                return _shiftInfoForTooltip;
            }
            set
            {
                _shiftInfoForTooltip = value;
            }
        }

        public CalendarDayStatus DayStatus
        {
            get
            {
                return _dayStatus;
            }
            set
            {
                _dayStatus = value;
            }
        }

        public DalnoroDefinitions.HolidayStatusProgramEnumeration HolidayStatus
        {
            get
            {
                return _holidayStatus;
            }
            set
            {
                _holidayStatus = value;
            }
        }

        #endregion

    }
}
