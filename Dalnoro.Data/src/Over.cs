/*
 * Holds one overtime record for an employee: raw integer dates and nullable time amounts as plain
 * properties, plus derived Persian-date and time views computed on demand. Each derived property
 * converts its source value on first read, through the shared extension helpers or the
 * PersianDateTime constructor, and caches the result in a private nullable field so later reads
 * skip the conversion. A cached value is not refreshed when its source property changes, so code
 * that edits a date or time field after reading its derived form must also set the derived
 * property. ToString gives a compact text dump of the raw fields.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Data
{
    public  class Over:EntityBaseType
    {
        #region Private fields
        private int _id;
        private int _emp_No;
        private int? _overTime;
        private int? _prevTime;
        private int? _afterTime;
        private int _issueDate;
        private Guid _userId;
        private DateTime _lastModifyDate;
        private int? _bainTime;
        private int _overDate;
        private DateTime _overDateStandard;
        private int _outOfWork;
        private int _branchCode;

        private ViewEmployee _viewEmployee;
        /// <summary>
        /// Caches for the derived properties below: null means not yet computed, so the getter runs
        /// the conversion and stores its result here.
        /// </summary>
        private MD.PersianDateTime.PersianDateTime? _overDateStandardDatePersian;
        private MD.PersianDateTime.PersianDateTime? _issueDateStandardDatePersian;
        private MD.PersianDateTime.PersianDateTime? _lastModifyDateDatePersian;
        private int? _overTimeStandardTime;
        private int? _prevTimeStandardTime;
        private int? _afterTimeStandardTime;
        private int? _bainTimeStandardTime;
        private int? _outOfWorkStandardTime;
        #endregion

        #region Constructors
        public Over()
        {
        }
        #endregion

        #region Public properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Emp_No
        {
            get { return _emp_No; }
            set { _emp_No = value; }
        }

        public int? OverTime
        {
            get { return _overTime; }
            set { _overTime = value; }
        }

        public int? PrevTime
        {
            get { return _prevTime; }
            set { _prevTime = value; }
        }

        public int? AfterTime
        {
            get { return _afterTime; }
            set { _afterTime = value; }
        }

        public int IssueDate
        {
            get { return _issueDate; }
            set { _issueDate = value; }
        }

        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public DateTime LastModifyDate
        {
            get { return _lastModifyDate; }
            set { _lastModifyDate = value; }
        }

        public int? BainTime
        {
            get { return _bainTime; }
            set { _bainTime = value; }
        }

        public int OverDate
        {
            get { return _overDate; }
            set { _overDate = value; }
        }

        public DateTime OverDateStandard
        {
            get { return _overDateStandard; }
            set { _overDateStandard = value; }
        }

        public int OutOfWork
        {
            get { return _outOfWork; }
            set { _outOfWork = value; }
        }

        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }

      

        public virtual ViewEmployee ViewEmployee
        {
            get { return _viewEmployee; }
            set { _viewEmployee = value; }
        }

        /// <summary>
        /// The getter converts OverDate only while the cache is null. The setter takes a
        /// non-nullable value, so it can never clear the cache; once a value is computed or
        /// assigned, it stays even if OverDate later changes.
        /// </summary>
        public MD.PersianDateTime.PersianDateTime OverDateStandardDatePersian
        {
            get { return (_overDateStandardDatePersian ?? (_overDateStandardDatePersian = OverDate.ToPersianDateTime())).Value; }
            set { _overDateStandardDatePersian = value; }
        }

        public MD.PersianDateTime.PersianDateTime IssueDateStandardDatePersian
        {
            get { return (_issueDateStandardDatePersian ?? (_issueDateStandardDatePersian = IssueDate.ToPersianDateTime())).Value; }
            set { _issueDateStandardDatePersian = value; }
        }

        public MD.PersianDateTime.PersianDateTime LastModifyDateDatePersian
        {
            // Built from the DateTime itself rather than from an integer date, unlike the two
            // properties above.
            get { return (_lastModifyDateDatePersian ?? (_lastModifyDateDatePersian = new MD.PersianDateTime.PersianDateTime(LastModifyDate))).Value; }
            set { _lastModifyDateDatePersian = value; }
        }

        /// <summary>
        /// Unlike the date caches, this setter accepts null, so assigning null clears the cache and
        /// the next read converts OverTime again. If the conversion itself yields null, nothing is
        /// cached and every read repeats the call.
        /// </summary>
        public int? OverTimeStandardTime
        {
            get { return (_overTimeStandardTime ?? (_overTimeStandardTime = OverTime.ToTime())); }
            set { _overTimeStandardTime = value; }
        }

        public int? PrevTimeStandardTime
        {
            get { return (_prevTimeStandardTime ?? (_prevTimeStandardTime = PrevTime.ToTime())); }
            set { _prevTimeStandardTime = value; }
        }

        public int? AfterTimeStandardTime
        {
            get { return (_afterTimeStandardTime ?? (_afterTimeStandardTime = AfterTime.ToTime())); }
            set { _afterTimeStandardTime = value; }
        }

        public int? BainTimeStandardTime
        {
            get { return (_bainTimeStandardTime ?? (_bainTimeStandardTime = BainTime.ToTime())); }
            set { _bainTimeStandardTime = value; }
        }

        /// <summary>
        /// Returns a plain int through .Value, unlike the other time views, which return int?.
        /// Assigning through the setter stores the value directly and bypasses OutOfWork.
        /// </summary>
        public int OutOfWorkStandardTime
        {
            get { return (_outOfWorkStandardTime ?? (_outOfWorkStandardTime = OutOfWork.ToTime())).Value; }
            set { _outOfWorkStandardTime = value; }
        }


        #endregion

        /// <summary>
        /// The labels differ from the property order: OverDate prints under Date, and OverTime
        /// prints under Time after After. A null time field formats as empty text, so Id 5, Emp_No
        /// 12 with PrevTime null gives "Id:5-EmpNo:12-Date:…-Prev:-After:…".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Id:{0}-EmpNo:{1}-Date:{2}-Prev:{3}-After:{4}-Time:{5}-Out:{6}-Issue:{7}", Id,Emp_No,OverDate,PrevTime,AfterTime,OverTime,OutOfWork,IssueDate);
        }
    }
}
