/*
 * Holds OverCount, EmployeeCount and IsOperationSuccessful as plain settable values with no
 * validation. A new instance reads 0, 0 and false until a caller assigns them, so a result that
 * was never filled in reads as not successful.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class OverDeleteInIntervalResult
    {
        private int _overCount;

        private int _employeeCount;

        private bool _isOperationSuccessful;

        public OverDeleteInIntervalResult()
        { }

        public int OverCount
        {
            get { return _overCount; }
            set { _overCount = value; }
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
