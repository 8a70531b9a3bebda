/*
 * Bundles optional criteria for selecting log records. It covers identifiers for the record, user
 * and application, a username and free text, edit and IO dates and times, and an employee number.
 * It also has matching Old and New pairs of time, duration, status and previous-day values. System
 * is imported for the Guid element type of UserId, and every property is an unchecked pass-through
 * to a private field that starts as null.
 */
using System;
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewLogDataFileFilter
    {
        private List<long> _id;
        /// <summary>
        /// Identifiers use three element types: long for Id, Guid for UserId and int for
        /// ApplicationId, so a list of the wrong element type will not compile against these
        /// properties.
        /// </summary>
        private List<Guid> _userId;
        private List<int> _applicationId;
        private string _username;
        private string _additionInformation;
        /// <summary>
        /// Dates and times are held as plain int values rather than DateTime, so any range or
        /// format rule lies with the code that builds or reads these lists.
        /// </summary>
        private List<int> _editDate;
        private List<int> _editTime;
        private List<int> _ioDate;
        private List<int> _empNo;
        /// <summary>
        /// Each Old field has a New counterpart of the same type, so a caller can constrain the
        /// value before and after with the same kind of list.
        /// </summary>
        private List<int> _oldTime;
        private List<int> _newTime;
        private List<int> _oldDuration;
        private List<int> _newDuration;
        private List<short> _oldStatus;
        private List<short> _newStatus;
        /// <summary>
        /// The two previous-day criteria are separate nullable switches, so either can be left null
        /// independently of the other.
        /// </summary>
        private bool? _oldPrevDay;
        private bool? _newPrevDay;

        public List<long> Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public List<Guid> UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public List<int> ApplicationId
        {
            get { return _applicationId; }
            set { _applicationId = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string AdditionInformation
        {
            get { return _additionInformation; }
            set { _additionInformation = value; }
        }

        public List<int> EditDate
        {
            get { return _editDate; }
            set { _editDate = value; }
        }

        public List<int> EditTime
        {
            get { return _editTime; }
            set { _editTime = value; }
        }

        public List<int> IoDate
        {
            get { return _ioDate; }
            set { _ioDate = value; }
        }

        public List<int> EmpNo
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        public List<int> OldTime
        {
            get { return _oldTime; }
            set { _oldTime = value; }
        }

        public List<int> NewTime
        {
            get { return _newTime; }
            set { _newTime = value; }
        }

        public List<int> OldDuration
        {
            get { return _oldDuration; }
            set { _oldDuration = value; }
        }

        public List<int> NewDuration
        {
            get { return _newDuration; }
            set { _newDuration = value; }
        }

        public List<short> OldStatus
        {
            get { return _oldStatus; }
            set { _oldStatus = value; }
        }

        public List<short> NewStatus
        {
            get { return _newStatus; }
            set { _newStatus = value; }
        }

        public bool? OldPrevDay
        {
            get { return _oldPrevDay; }
            set { _oldPrevDay = value; }
        }

        public bool? NewPrevDay
        {
            get { return _newPrevDay; }
            set { _newPrevDay = value; }
        }
    }
}
