/*
 * Carries one changed day as a month, a day and the new assigned value, with no range checks, so a
 * month of 13 or a day of 0 is stored as given.
 */
namespace Dalnoro.Web.Models
{
    public class GroupChangedDaysStatusModel
    {
        #region private Fields

        private int _month;
        private int _day;
        /// <summary>
        /// A short like DayAssignedValue in GroupCalendarDayViewModel, so one can be assigned to
        /// the other without a cast.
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
