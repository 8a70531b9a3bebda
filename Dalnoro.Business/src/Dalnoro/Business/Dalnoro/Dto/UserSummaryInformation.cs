/*
 * Describes a user account as a DtoBase-derived record: UserId, Username, Name and Family;
 * nullable Emp_No, Sec_No and WF_AccessDomain; a branch code; three short access values; an active
 * flag; a MaxSession byte; and an IsChanged flag. All members are plain field-backed properties
 * with no validation, and UserExtendedInformation derives from this class to add more fields.
 */
using System;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class UserSummaryInformation:DtoBase
    {
        public UserSummaryInformation()
        {

        }
        private Guid _userId;
        private string _username;
        private string _name;
        private string _family;
        /// <summary>
        /// Emp_No and Sec_No are nullable, so null is distinct from 0 and readers must handle the
        /// no-value case.
        /// </summary>
        private int? _emp_No;
        private int? _sec_No;
        private bool _isActive;
        private int _branchCode;
        private short _accessDomain;
        private short _accessLevel;
        private short _accessTime;
        /// <summary>
        /// WF_AccessDomain is a nullable int while AccessDomain is a non-nullable short; they are
        /// separate values and nothing here keeps them in step.
        /// </summary>
        private int? _wF_AccessDomain;
        /// <summary>
        /// SectionTitle is not virtual, so a subclass that declares its own SectionTitle hides this
        /// one rather than overriding it.
        /// </summary>
        private string _sectionTitle;
        /// <summary>
        /// MaxSession is a byte holding 0 to 255; assigning an int needs an explicit cast, which
        /// wraps when unchecked and throws in a checked context if the value is out of range.
        /// </summary>
        private byte _maxSession;
        /// <summary>
        /// IsChanged is not set by any other setter here; it stays false until a caller assigns it.
        /// </summary>
        private bool _isChanged;

        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Family
        {
            get { return _family; }
            set { _family = value; }
        }
    
        public int? Emp_No
        {
            get { return _emp_No; }
            set { _emp_No = value; }
        }

        public int? Sec_No
        {
            get { return _sec_No; }
            set { _sec_No = value; }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public int BranchCode
        {
            get { return _branchCode; }
            set { _branchCode = value; }
        }
    
        public short AccessDomain
        {
            get { return _accessDomain; }
            set { _accessDomain = value; }
        }

        public short AccessLevel
        {
            get { return _accessLevel; }
            set { _accessLevel = value; }
        }

        public short AccessTime
        {
            get { return _accessTime; }
            set { _accessTime = value; }
        }

        public int? WF_AccessDomain
        {
            get { return _wF_AccessDomain; }
            set { _wF_AccessDomain = value; }
        }

        public string SectionTitle
        {
            get { return _sectionTitle; }
            set { _sectionTitle = value; }
        }

        public byte MaxSession
        {
            get { return _maxSession; }
            set { _maxSession = value; }
        }

        public bool IsChanged
        {
            get { return _isChanged; }
            set { _isChanged = value; }
        }
    }
}
