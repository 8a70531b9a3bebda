/*
 * Adds employee, group, section and person values on top of BaseReportModel. Employee numbers and
 * group numbers each appear twice, once as a string and once as a typed list. No code here keeps
 * the two forms in sync, so a caller that fills one form must fill or derive the other itself.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models.ViewModels
{
    public class EmployeeDaysInGroupVieModel : BaseReportModel
    {
        #region Props
        private string _empNosString;

        public string EmpNosString
        {
            get { return _empNosString; }
            set { _empNosString = value; }
        }
        private List<int> _empNos;

        public List<int> EmpNos
        {
            get { return _empNos; }
            set { _empNos = value; }
        }

        private int _empNo;

        public int Emp_No
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        private string _grpNosString;

        public string GrpNosString
        {
            get { return _grpNosString; }
            set { _grpNosString = value; }
        }
        private List<short> _grpNos;

        public List<short> GrpNos
        {
            get { return _grpNos; }
            set { _grpNos = value; }
        }

        private string _familyName;

        public string FamilyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }

        /// <summary>
        /// Pers_No is a long, wider than the int used for Emp_No.
        /// </summary>
        private long _persoNo;

        public long Pers_No
        {
            get { return _persoNo; }
            set { _persoNo = value; }
        }

        /// <summary>
        /// Section numbers are kept as strings, unlike the numeric employee and group lists above.
        /// </summary>
        private List<string> _secNos;

        public List<string> Sec_NOs
        {
            get { return _secNos; }
            set { _secNos = value; }
        }
        #endregion
    }

}
