/*
 * Carries one row of a kardex report as a plain mutable object with no logic beyond the three name
 * getters. Every stored value is kept as text exactly as the caller formats it, including the
 * dates S_Date, E_Date and Date and the times RemainTime and SaveTime. Requested, EndDateRemain
 * and the sum and day-count fields stay integers. Nothing is validated or cross-checked, so the
 * consumer must fill fields consistently before binding the row.
 */
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Diagnostics;

namespace Dalnoro.Report.DtoReports
{
    public class DtoKardexReport
    {
        /// <summary>
        /// Backing fields are marked never-browsable so the debugger lists only the properties.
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
        public string FullName
        {
            // Reads NameFamily, so Name "N", Family "F" and Emp_No 12 give "N F (12)"; a null name
            // part becomes empty, leaving a stray space.
            get { return string.Format("{0} ({1})", NameFamily, Emp_No); }
        }

        public string NameFamily
        {
            get { return Name + " " + Family; }
        }
        /// <summary>
        /// Uses the same two parts as NameFamily in reverse order, joined by one space.
        /// </summary>
        public string FamilyName
        {
            get { return Family + " " + Name; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SectionTitle;
        public string SectionTitle
        {
            get { return _SectionTitle; }
            set { _SectionTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RemainTime;
        public string RemainTime
        {
            get { return _RemainTime; }
            set { _RemainTime = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SaveTime;
        public string SaveTime
        {
            get { return _SaveTime; }
            set { _SaveTime = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Requested;
        /// <summary>
        /// An int, so an unset row reports 0 rather than null.
        /// </summary>
        public int Requested
        {
            get { return _Requested; }
            set { _Requested = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _S_Date;
        /// <summary>
        /// S_Date and E_Date are independent strings; the class neither orders nor compares them.
        /// </summary>
        public string S_Date
        {
            get { return _S_Date; }
            set { _S_Date = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Babat;
        public string Babat
        {
            get { return _Babat; }
            set { _Babat = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _E_Date;
        public string E_Date
        {
            get { return _E_Date; }
            set { _E_Date = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CardTitle;
        public string CardTitle
        {
            get { return _CardTitle; }
            set { _CardTitle = value; }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FirstDataFile;
        public string FirstDataFile
        {
            get { return _FirstDataFile; }
            set { _FirstDataFile = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Date;
        /// <summary>
        /// Unlike the group report, where Date is derived from an integer, here it is a settable
        /// string with no conversion.
        /// </summary>
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GroupTitle;
        public string GroupTitle
        {
            get { return _GroupTitle; }
            set { _GroupTitle = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EndDateRemain;
        /// <summary>
        /// Integer here, while the summary row keeps a text EndDateRemain beside an integer
        /// EndDateRemainInt.
        /// </summary>
        public int EndDateRemain
        {
            get { return _EndDateRemain; }
            set { _EndDateRemain = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SumOfDecreament;
        /// <summary>
        /// SumOfDecreament, SumOfIncreament and SumOfAllHourlyDecreament are independent totals;
        /// none is computed from the others or from the row's other fields.
        /// </summary>
        public int SumOfDecreament
        {
            get { return _SumOfDecreament; }
            set { _SumOfDecreament = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SumOfIncreament;
        public int SumOfIncreament
        {
            get { return _SumOfIncreament; }
            set { _SumOfIncreament = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SumOfAllHourlyDecreament;
        public int SumOfAllHourlyDecreament
        {
            get { return _SumOfAllHourlyDecreament; }
            set { _SumOfAllHourlyDecreament = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DailyVacationDayCount;
        /// <summary>
        /// Defaults to 0 like the other integer totals when the caller leaves it unset.
        /// </summary>
        public int DailyVacationDayCount
        {
            get { return _DailyVacationDayCount; }
            set { _DailyVacationDayCount = value; }
        }
    }
}
