/*
 * Holds one month of the special employees calendar: its number, a text form of that number, a
 * title and a two-dimensional grid of SpecialEmployeesCalendarDayViewModel cells. The properties
 * only pass values through, and the shape matches GroupCalendarMonthViewModel.
 */
namespace Dalnoro.Web.Models
{
    public class SpecialEmployeesCalendarMonthViewModel
    {
        #region private Fields

        private int _monthNumber;
        private string _monthPersianNumber;
        private string _title;
        /// <summary>
        /// No size is fixed and no cell is created here; Days is null until set, so readers should
        /// use GetLength for the bounds and allow for null cells.
        /// </summary>
        private SpecialEmployeesCalendarDayViewModel[,] _days;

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

        public SpecialEmployeesCalendarDayViewModel[,] Days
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
