/*
 * Holds one employee's identity, section and device-user settings as plain properties over private
 * fields, with no validation on any setter. Two read-only properties build display names from Name
 * and Family on each read, so they always reflect the current values and hold no state of their
 * own.
 */
using Dalnoro.SharedConcepts;

namespace SelleZo.Data.Classes
{
    public class NewEmployee
    {
        private int _empNo;
        private long _personnelNo;
        private string _name;
        private string _family;
        private int _secNo;
        private string _sectionTitle;
        private string _userDevicePassword;
        private short _userDevicePrivilege;
        private bool _userDeviceEnabled;
        private int _userDeviceAuth;
        /// <summary>
        /// Nullable, so a card id can be absent (null) instead of being stored as 0.
        /// </summary>
        private long? _userDeviceCardId;

        public int EmpNo
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        public long PersonnelNo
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

        public int SecNo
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

        public short UserDevicePrivilege
        {
            get { return _userDevicePrivilege; }
            set { _userDevicePrivilege = value; }
        }

        public bool UserDeviceEnabled
        {
            get { return _userDeviceEnabled; }
            set { _userDeviceEnabled = value; }
        }

        public int UserDeviceAuth
        {
            get { return _userDeviceAuth; }
            set { _userDeviceAuth = value; }
        }

        public long? UserDeviceCardId
        {
            get { return _userDeviceCardId; }
            set { _userDeviceCardId = value; }
        }

        /// <summary>
        /// Joins the two parts with a single space: for Name "X" and Family "Y", NameFamily gives
        /// "X Y" and FamilyName gives "Y X". C# concatenation treats a null string as empty, so a
        /// null Family yields "X " with a trailing space instead of throwing.
        /// </summary>
        public string NameFamily
        {
            get { return Name+" "+Family; }
        }

        public string FamilyName
        {
            get { return Family + " " + Name; }
        }


    }
}
