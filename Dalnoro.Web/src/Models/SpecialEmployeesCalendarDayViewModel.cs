/*
 * Holds what is shown for one day, one cell of SpecialEmployeesCalendarMonthViewModel.Days: the
 * day number, an assigned value, a text form of each, a description, tooltip text, a status and a
 * holiday setting. Its members match GroupCalendarDayViewModel one for one, and each property only
 * reads or writes its field without checks.
 */
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Models
{
    public class SpecialEmployeesCalendarDayViewModel
    {
        #region private Fields

        private int _dayNumber;
        /// <summary>
        /// DayPersianNumber is a separate string; setting DayNumber does not refresh it, so a
        /// caller changing one must change the other too.
        /// </summary>
        private string _dayPersianNumber;
        /// <summary>
        /// Held as a short, so values outside -32768 to 32767 must be cast down by the caller, and
        /// the same goes for its text form kept in step by hand.
        /// </summary>
        private short _dayAssignedValue;
        private string _dayAssignedValuePersianNumber;
        private string _dayDescription;
        private string _shiftInfoForTooltip;
        /// <summary>
        /// A new instance starts with both enum fields at the value 0, whether or not 0 names a
        /// member, so DayStatus and HolidayStatus should be set explicitly.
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
