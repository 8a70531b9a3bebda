/*
 * Describes a person with an identifier, names, gender, a mobile number and a flag with reason
 * text. Several properties carry ColumnName attributes that give a name different from the
 * property name. GenderString and GenderValue have no backing field and are derived from Gender on
 * each read, so they always follow its current value.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Support;

namespace Dalnoro.Web.Models.ViewModels
{
    public class PersonViewModel
    {

        #region Props
        private string _nId;

        [ColumnName("NationalId")]
        public string NId
        {
            get { return _nId; }
            set { _nId = value; }
        }
        /// <summary>
        /// Name and Family carry no ColumnName attribute, and FullName is stored separately rather
        /// than built from them, so setting these two leaves FullName unchanged.
        /// </summary>
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _family;

        public string Family
        {
            get { return _family; }
            set { _family = value; }
        }

        private string _fullName;

        [ColumnName("FullName")]
        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }


        private GenderEnumeration _gender;

        [ColumnName("Gender")]
        public GenderEnumeration Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }
        private string _mobile;

        [ColumnName("MobileNumber")]
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        private bool _isBl;

        [ColumnName("BlackList")]
        public bool IsBl
        {
            get { return _isBl; }
            set { _isBl = value; }
        }

        private string _blReason;

        [ColumnName("Description")]
        public string BlReason
        {
            get { return _blReason; }
            set { _blReason = value; }
        }


        public string GenderString
        {
            // Enum ToString returns the member name, or the plain number when Gender holds a value
            // that has no named member.
            get { return Gender.ToString(); }
        }
        public int GenderValue
        {
            // Returns the enum's underlying numeric value, so this and GenderString describe the
            // same stored Gender.
            get { return (int)Gender; }
        }



        #endregion

    }

}
