/*
 * Carries a source year, a flag for starting from the first Saturday and a set of employee numbers
 * as a plain view model with no logic of its own.
 */
namespace Dalnoro.Web.Models.ViewModels
{
    public class EmpShiftMoveToNextYearViewModel
    {
        #region Props
        private int _sourceYear;

        public int SourceYear
        {
            get { return _sourceYear; }
            set { _sourceYear = value; }
        }

        private bool _moveFromFirstSaturday;

        public bool MoveFromFirstSaturday
        {
            get { return _moveFromFirstSaturday; }
            set { _moveFromFirstSaturday = value; }
        }

        /// <summary>
        /// Employee numbers arrive as one unparsed string, and nothing here splits or validates it.
        /// </summary>
        private string _employeeNumbers;

        public string EmployeeNumbers
        {
            get { return _employeeNumbers; }
            set { _employeeNumbers = value; }
        }


        #endregion
    }
}
