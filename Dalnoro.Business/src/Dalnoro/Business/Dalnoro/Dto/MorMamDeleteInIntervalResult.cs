/*
 * Holds MorMamCount, EmployeeCount and IsOperationSuccessful as plain settable values with no
 * checks. A new instance reads 0, 0 and false until a caller sets them, so a result that was never
 * filled in reads as not successful.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class MorMamDeleteInIntervalResult
    {
        private int _morMamCount;
        private int _employeeCount;
        private bool _isOperationSuccessful;

        public MorMamDeleteInIntervalResult()
        {
        }
        public int MorMamCount
        {
            get { return _morMamCount; }
            set { _morMamCount = value; }
        }

        public int EmployeeCount
        {
            get { return _employeeCount; }
            set { _employeeCount = value; }
        }

        public bool IsOperationSuccessful
        {
            get { return _isOperationSuccessful; }
            set { _isOperationSuccessful = value; }
        }
    }
}
