/*
 * Carries one changed day for the special employees calendar as a month, a day and the new
 * assigned value, with no range checks, so any int is stored as given.
 */
namespace Dalnoro.Web.Models
{
    public class SpecialEmployeesChangedDaysStatusModel
    {
        #region private Fields

        private int _month;
        private int _day;
        /// <summary>
        /// A short like DayAssignedValue in SpecialEmployeesCalendarDayViewModel, so one can be
        /// assigned to the other without a cast.
        /// </summary>
        private short _dayAssignedValue;

        #endregion

        #region Public Properties

        public int Month
        {
            get
            {
                return _month;
            }
            set
            {
                _month = value;
            }
        }
        public int Day
        {
            get
            {
                return _day;
            }
            set
            {
                _day = value;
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
        #endregion

    }
}
