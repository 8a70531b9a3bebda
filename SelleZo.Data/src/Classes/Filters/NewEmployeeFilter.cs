/*
 * Carries optional criteria for selecting employee records. Numeric criteria are lists that can
 * carry several values, while names, section title and device password are single strings.
 * Properties pass straight through to private fields, so the class enforces no rule about which
 * combinations are set.
 */
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewEmployeeFilter
    {
        private List<int> _empNo;
        /// <summary>
        /// PersonnelNo and UserDeviceCardId take long values while EmpNo, SecNo and UserDeviceAuth
        /// take int, so a caller must build lists of the matching element type.
        /// </summary>
        private List<long> _personnelNo;
        private string _name;
        private string _family;
        private List<int> _secNo;
        private string _sectionTitle;
        private string _userDevicePassword;
        /// <summary>
        /// Privilege values are held as short, unlike the int list used for UserDeviceAuth.
        /// </summary>
        private List<short> _userDevicePrivilege;
        /// <summary>
        /// Being nullable, this switch has three states: true, false, and null when left unset.
        /// </summary>
        private bool? _userDeviceEnabled;
        private List<int> _userDeviceAuth;
        private List<long> _userDeviceCardId;

        public List<int> EmpNo
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        public List<long> PersonnelNo
        {
            get { return _personnelNo; }
            set { _personnelNo = value; }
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

        public List<int> SecNo
        {
            get { return _secNo; }
            set { _secNo = value; }
        }

        public string SectionTitle
        {
            get { return _sectionTitle; }
            set { _sectionTitle = value; }
        }

        public string UserDevicePassword
        {
            get { return _userDevicePassword; }
            set { _userDevicePassword = value; }
        }

        public List<short> UserDevicePrivilege
        {
            get { return _userDevicePrivilege; }
            set { _userDevicePrivilege = value; }
        }

        public bool? UserDeviceEnabled
        {
            get { return _userDeviceEnabled; }
            set { _userDeviceEnabled = value; }
        }

        public List<int> UserDeviceAuth
        {
            get { return _userDeviceAuth; }
            set { _userDeviceAuth = value; }
        }

        public List<long> UserDeviceCardId
        {
            get { return _userDeviceCardId; }
            set { _userDeviceCardId = value; }
        }
    }
}
