/*
 * Flat record of a notification with an Id, a NotificationNumber and a Title, plus IssueDate,
 * StartDate and EndDate held as Int32 rather than DateTime. Every property is a plain get/set with
 * no checks.
 */
using System;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class NotificationSummaryInfo
    {
        #region Members =>
        private Int32 _Id;
        /// <summary>
        /// A string, so it can hold non-numeric text and is null until set.
        /// </summary>
        private string _NotificationNumber;
        /// <summary>
        /// The dates are integers, so their encoding and any ordering between StartDate and EndDate
        /// are left to the code that fills this object.
        /// </summary>
        private Int32 _IssueDate;
        private string _Title;
        private Int32 _EndDate;
        private Int32 _StartDate;
        #endregion
        public NotificationSummaryInfo()
        {
        }
        public Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string NotificationNumber
        {
            get { return _NotificationNumber; }
            set { _NotificationNumber = value; }
        }
        public Int32 IssueDate
        {
            get { return _IssueDate; }
            set { _IssueDate = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public Int32 EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        public Int32 StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
    }
}
