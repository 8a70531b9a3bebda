/*
 * Records a substitution between a manager and a substitute employee over a date range, together
 * with display strings for those dates. Setting StartDate or EndDate also rebuilds that date's
 * formatted string and its Persian-calendar string. DaysCount is computed from the two dates each
 * time it is read.
 */
using MD.PersianDateTime;
using System;

namespace Dalnoro.Web.Models.ViewModels
{
    public class SubstituteViewModel
    {
        #region Props
        private int _substituteId;

        public int SubstituteId
        {
            get { return _substituteId; }
            set { _substituteId = value; }
        }
        private int _managerEmp_No;

        public int ManagerEmp_No
        {
            get { return _managerEmp_No; }
            set { _managerEmp_No = value; }
        }

        private int _substituteEmp_No;

        public int SubstituteEmp_No
        {
            get { return _substituteEmp_No; }
            set { _substituteEmp_No = value; }
        }

        private DateTime _endDate;

        public DateTime EndDate
        {
            get { return _endDate; }
            // Both derived strings are rewritten on every set, so any text assigned earlier to
            // EndDateFormatted or EndDatePersian is lost; assign the dates first if custom text
            // must survive.
            set {
                _endDate = value;
                EndDateFormatted = new PersianDateTime(_endDate).ToShortDateString();
                // The yyyy/MM/dd pattern is applied to the Persian-calendar date, and
                // ToCurrentCultureNumber is then applied to that text.
                EndDatePersian = new PersianDateTime(_endDate).ToString("yyyy/MM/dd").ToCurrentCultureNumber();
            }
        }

        private DateTime _startDate;

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value ;
                StartDateFormatted = new PersianDateTime(_startDate).ToShortDateString();
                StartDatePersian = new PersianDateTime(_startDate).ToString("yyyy/MM/dd").ToCurrentCultureNumber();
            }
        }

        private string _startDatePersian;

        /// <summary>
        /// Has its own setter, so this text can drift from StartDate when it is assigned directly
        /// after StartDate is set.
        /// </summary>
        public string StartDatePersian
        {
            get { return _startDatePersian; }
            set { _startDatePersian = value; }
        }
        private string _endDatePersian;

        public string EndDatePersian
        {
            get { return _endDatePersian; }
            set { _endDatePersian = value; }
        }
        public string DaysCount
        {
            // Counts days inclusively: a StartDate of 1 March and an EndDate of 3 March give a
            // span of 2 days, plus 1, so "3". TimeSpan.Days drops any fractional day, so differing
            // times of day can lower the count. An end date before the start gives zero or a
            // negative number, and two unset dates give 1.
            get { return ((this.EndDate - this.StartDate).Days + 1).ToString().ToCurrentCultureNumber(); }
        }

        private string _startDateFormatted;

        public string StartDateFormatted
        {
            get { return _startDateFormatted; }
            set { _startDateFormatted = value; }
        }
        private string _endDateFormatted;

        public string EndDateFormatted
        {
            get { return _endDateFormatted; }
            set { _endDateFormatted = value; }
        }

        private bool _isActive;

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// InsertByAdmin and the nullable members below use null for an unset value, which is
        /// distinct from false or zero.
        /// </summary>
        private bool? _insertByAdmin;

        public bool? InsertByAdmin
        {
            get { return _insertByAdmin; }
            set { _insertByAdmin = value; }
        }
        private int? _secNo;

        public int? SecNo
        {
            get { return _secNo; }
            set { _secNo = value; }
        }
        private string _secTitle;

        public string SecTitle
        {
            get { return _secTitle; }
            set { _secTitle = value; }
        }
        private int? _environment;

        public int? En
        {
            get { return _environment; }
            set { _environment = value; }
        }
        private string _employeeFullName;

        public string EmployeeFullName
        {
            get { return _employeeFullName; }
            set { _employeeFullName = value; }
        }

        private string _substituteFullName;

        public string SubstituteFullName
        {
            get { return _substituteFullName; }
            set { _substituteFullName = value; }
        }
        #endregion
    }
}
