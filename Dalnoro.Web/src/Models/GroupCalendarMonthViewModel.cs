/*
 * Holds one month of a group calendar: its number, a text form of that number, a title and a
 * two-dimensional grid of GroupCalendarDayViewModel cells. The properties only pass values
 * through, so MonthNumber and MonthPersianNumber are not kept in step.
 */
namespace Dalnoro.Web.Models
{
    public class GroupCalendarMonthViewModel
    {
        #region private Fields

        private int _monthNumber;
        private string _monthPersianNumber;
        private string _title;
        /// <summary>
        /// The class fixes neither the grid's size nor which cells are filled; Days is null until
        /// set, and readers should take the bounds from GetLength and allow for null cells.
        /// </summary>
        private GroupCalendarDayViewModel[,] _days;

        #endregion

        #region Public Properties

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

        public string MonthPersianNumber
        {
            get
            {
                return _monthPersianNumber;
            }
            set
            {
                _monthPersianNumber = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public GroupCalendarDayViewModel[,] Days
        {
            get
            {
                return _days;
            }
            set
            {
                _days = value;
            }
        }

        #endregion
    }
}
