/*
 * Holds one kardex summary row per employee: identity and position fields, remaining-balance and
 * total values stored as caller-formatted text, and two integers, EndDateRemainInt and
 * EstehDayTime, from which the getters compute the closing balance. RemainDay splits the integer
 * balance into whole units of EstehDayTime. RemainHourly turns the leftover into signed "hh:mm"
 * text using divisors read from the embedded resource, and RemainEndPeriod joins both.
 * EstehDayTime must be non-zero before any of these three getters runs.
 */
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Reporting;
using System;
using System.Diagnostics;

namespace Dalnoro.Report.DtoReports
{
    public class DtoKardexSummary
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Emp_No;
        public int Emp_No
        {
            get { return _Emp_No; }
            set { _Emp_No = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Family;
        public string Family
        {
            get { return _Family; }
            set { _Family = value; }
        }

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
            get { return string.Format("{0} ({1})", NameFamily, Emp_No); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NationalId;
        public string NationalId
        {
            get { return _NationalId; }
            set { _NationalId = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SectionTitle;
        public string SectionTitle
        {
            get { return _SectionTitle; }
            set { _SectionTitle = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EndDateRemain;
        public string EndDateRemain
        {
            get { return _EndDateRemain; }
            set { _EndDateRemain = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InitialRemain;
        public string InitialRemain
        {
            get { return _InitialRemain; }
            set { _InitialRemain = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StartDateRemain;
        public string StartDateRemain
        {
            get { return _StartDateRemain; }
            set { _StartDateRemain = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TotalDecreament;
        public string TotalDecreament
        {
            get { return _TotalDecreament; }
            set { _TotalDecreament = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TotalIncreament;
        public string TotalIncreament
        {
            get { return _TotalIncreament; }
            set { _TotalIncreament = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TotalCreditor;
        public string TotalCreditor
        {
            get { return _TotalCreditor; }
            set { _TotalCreditor = value; }
        }

        /// <summary>
        /// Integer division truncates toward zero, so with EndDateRemainInt -500 and EstehDayTime
        /// 440 this gives -1. A zero EstehDayTime throws DivideByZeroException.
        /// </summary>
        public int RemainDay
        {
            get
            {
                return EndDateRemainInt / EstehDayTime;
            }
        }
        public string RemainHourly
        {
            get
            {
                // Works on the absolute value so the remainder is not negative; with -500 and 440,
                // m2 is 60, and the prefix below restores the sign. Math.Abs throws
                // OverflowException for int.MinValue.
                var m2 = Math.Abs(EndDateRemainInt) % EstehDayTime;
                // Hours and minutes are split from m2 with two divisors read from the embedded
                // resource at fixed offsets, not from constants in this class.
                var hours = m2 / (EmbeddedResourceLoader.ReadInt32(12800));
                var minutes = m2 % (EmbeddedResourceLoader.ReadInt32(12804));
                // Since m2 has lost its sign, the leading "-" comes from comparing the signed
                // EndDateRemainInt with another resource value; the "00" format pads each part to
                // two digits.
                return (EndDateRemainInt < EmbeddedResourceLoader.ReadInt32(12808) ? "-" : "") + string.Format("{0:00}:{1:00}", hours, minutes);
            }
        }
        public string RemainEndPeriod
        {
            get
            {
                // Joins RemainDay, a literal day label and RemainHourly. When the balance is
                // smaller than one EstehDayTime in magnitude, RemainDay is 0 and only the time
                // part can carry the sign.
                return string.Format("{0}روز {1}", RemainDay, RemainHourly);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EstehDayTime;
        public int EstehDayTime
        {
            get { return _EstehDayTime; }
            set { _EstehDayTime = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EndDateRemainInt;
        public int EndDateRemainInt
        {
            get { return _EndDateRemainInt; }
            set { _EndDateRemainInt = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PositionTitle;
        public string PositionTitle
        {
            get { return _PositionTitle; }
            set { _PositionTitle = value; }
        }
    }
}
