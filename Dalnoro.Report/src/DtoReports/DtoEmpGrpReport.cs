/*
 * Holds one row of an employee group-change report as a mutable object: callers set the employee
 * number, names, section, target group, an integer Persian date, the source group and counts, and
 * the getters derive display text from them. NameFamily, FamilyName and FullName rebuild their
 * strings on each read. Date converts PersianIntDate through DalnoroDateAndTimeMethods, and
 * FromGroupTitle reads the title off the FromGroup object. Because of this, no derived value goes
 * stale after a setter runs.
 */
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Diagnostics;

namespace Dalnoro.Report.DtoReports
{
    public class DtoEmpGrpReport
    {
        /// <summary>
        /// The never-browsable attribute hides each backing field in the debugger so only the
        /// matching property shows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Emp_No;
        public int Emp_No
        {
            get { return _Emp_No; }
            set { _Emp_No = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Family;
        public string Family
        {
            get { return _Family; }
            set { _Family = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }


        /// <summary>
        /// Concatenation treats a null Name or Family as empty, so a missing part leaves a lone
        /// leading or trailing space rather than throwing.
        /// </summary>
        public string NameFamily
        {
            get { return Name + " " + Family; }
        }
        public string FamilyName
        {
            get { return Family + " " + Name; }
        }
        public string FullName
        {
            // Built from NameFamily, so with Name "N", Family "F" and Emp_No 7 it reads "N F (7)".
            get { return string.Format("{0} ({1})", NameFamily, Emp_No); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SectionTitle;
        public string SectionTitle
        {
            get { return _SectionTitle; }
            set { _SectionTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ToGroupTitle;
        public string ToGroupTitle
        {
            get { return _ToGroupTitle; }
            set { _ToGroupTitle = value; }
        }

        public string Date
        {
            // Has no setter; assign PersianIntDate and this text follows it on the next read.
            get { return DalnoroDateAndTimeMethods.ConvertIntPersianDateToString(PersianIntDate); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PersianIntDate;
        public int PersianIntDate
        {
            get { return _PersianIntDate; }
            set { _PersianIntDate = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DtoGroup _FromGroup;
        public DtoGroup FromGroup
        {
            get { return _FromGroup; }
            set { _FromGroup = value; }
        }

        /// <summary>
        /// The title of the group the employee moved from, the report's FromGroupTitle column; empty
        /// for the first move in the range.
        /// </summary>
        public string FromGroupTitle
        {
            // The null check lets a row without a source group bind as an empty string instead of
            // throwing.
            get { return _FromGroup == null ? string.Empty : _FromGroup.Title; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Count;
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DefaultGroupTitle;
        public string DefaultGroupTitle
        {
            get { return _DefaultGroupTitle; }
            set { _DefaultGroupTitle = value; }
        }
    }
}
