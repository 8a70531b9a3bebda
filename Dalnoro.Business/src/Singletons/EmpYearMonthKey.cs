/*
 * Immutable composite key of an employee number, a year and a month, for lookups keyed per
 * employee per period. Equals compares the employee, then the year, then the month with
 * EqualityComparer<T>.Default, so (emp 5, year Y, month 3) and (emp 5, year Y, month 4) are
 * different keys. GetHashCode folds the same fields in the same order. ToString prints Emp_No,
 * Year and Month in braces. Constants for equality results, hash factors and formatting slots are
 * read from EmbeddedDataReader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Singletons
{
    internal sealed class EmpYearMonthKey<TEmpNo, TYear, TMonth>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TEmpNo empNo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TYear year;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TMonth month;

        [DebuggerHidden()]
        public EmpYearMonthKey(TEmpNo empNo, TYear year, TMonth month)
        {
            this.empNo = empNo;
            this.year = year;
            this.month = month;
        }

        public TEmpNo Emp_No
        {
            get
            {
                return empNo;
            }
        }

        public TYear Year
        {
            get
            {
                return year;
            }
        }

        public TMonth Month
        {
            get
            {
                return month;
            }
        }

        [DebuggerHidden()]
        public override bool Equals(object value)
        {
            // A null argument or a different type turns into null, which the null check below
            // rejects.
            EmpYearMonthKey<TEmpNo, TYear, TMonth> other = value as EmpYearMonthKey<TEmpNo, TYear, TMonth>;
            if (ReferenceEquals(this, other))
            {
                return EmbeddedDataReader.ReadInt32(1684) != 0;
            }
            // The month is compared only after the employee and year have matched; the first
            // mismatch ends the comparison.
            if ((other != null)
                && EqualityComparer<TEmpNo>.Default.Equals(empNo, other.empNo)
                && EqualityComparer<TYear>.Default.Equals(year, other.year))
            {
                return EqualityComparer<TMonth>.Default.Equals(month, other.month);
            }
            return EmbeddedDataReader.ReadInt32(1680) != 0;
        }

        [DebuggerHidden()]
        public override int GetHashCode()
        {
            // The seed is multiplied by a factor, then each field's hash is added in turn and
            // multiplied again, so year and month hashes are not interchangeable in the result.
            return ((EmbeddedDataReader.ReadInt32(1688) * EmbeddedDataReader.ReadInt32(1692) + EqualityComparer<TEmpNo>.Default.GetHashCode(empNo)) * EmbeddedDataReader.ReadInt32(1696) + EqualityComparer<TYear>.Default.GetHashCode(year)) * EmbeddedDataReader.ReadInt32(1700) + EqualityComparer<TMonth>.Default.GetHashCode(month);
        }

        [DebuggerHidden()]
        public override string ToString()
        {
            // Doubled braces produce literal braces; {0} to {2} take the three values in field
            // order.
            string format = "{{ Emp_No = {0}, Year = {1}, Month = {2} }}";
            object[] args = ObjectArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(1704));
            // The array slot for each value is read from EmbeddedDataReader, and null fields are
            // left null so they print as empty.
            args[EmbeddedDataReader.ReadInt32(1708)] = empNo != null ? empNo.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1712)] = year != null ? year.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1716)] = month != null ? month.ToString() : null;
            return string.Format(null, format, args);
        }
    }
}
