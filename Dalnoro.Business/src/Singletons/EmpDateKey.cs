/*
 * Immutable composite key that pairs an employee number with a date, for hash-based lookups or
 * grouping. Equality and hashing go through EqualityComparer<T>.Default for each field, so two
 * keys match only when both components match. ToString renders both fields in a fixed braced
 * layout. The constants that Equals, GetHashCode and ToString use are read from EmbeddedDataReader
 * by offset rather than written inline.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Singletons
{
    internal sealed class EmpDateKey<TEmpNo, TDate>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TEmpNo empNo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TDate date;

        [DebuggerHidden()]
        public EmpDateKey(TEmpNo empNo, TDate date)
        {
            this.empNo = empNo;
            this.date = date;
        }

        public TEmpNo Emp_No
        {
            get
            {
                return empNo;
            }
        }

        public TDate Date
        {
            get
            {
                return date;
            }
        }

        [DebuggerHidden()]
        public override bool Equals(object value)
        {
            // as yields null for a null argument or a different type, so such values fail the null
            // check below and take the final mismatch result.
            EmpDateKey<TEmpNo, TDate> other = value as EmpDateKey<TEmpNo, TDate>;
            if (ReferenceEquals(this, other))
            {
                return EmbeddedDataReader.ReadInt32(1604) != 0;
            }
            // The employee number is compared first; the date is examined only when the employee
            // numbers are equal.
            if ((other != null) && EqualityComparer<TEmpNo>.Default.Equals(empNo, other.empNo))
            {
                return EqualityComparer<TDate>.Default.Equals(date, other.date);
            }
            return EmbeddedDataReader.ReadInt32(1600) != 0;
        }

        [DebuggerHidden()]
        public override int GetHashCode()
        {
            // Multiply-and-add makes the hash order-sensitive: the result is (seed × factor +
            // h(empNo)) × factor + h(date), so swapping the two values generally changes it.
            return (EmbeddedDataReader.ReadInt32(1608) * EmbeddedDataReader.ReadInt32(1612) + EqualityComparer<TEmpNo>.Default.GetHashCode(empNo)) * EmbeddedDataReader.ReadInt32(1616) + EqualityComparer<TDate>.Default.GetHashCode(date);
        }

        [DebuggerHidden()]
        public override string ToString()
        {
            // Doubled braces escape to literal braces in the string.Format output.
            string format = "{{ Emp_No = {0}, Date = {1} }}";
            object[] args = ObjectArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(1620));
            // A null field is stored as null, and string.Format renders it as an empty string.
            args[EmbeddedDataReader.ReadInt32(1624)] = empNo != null ? empNo.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1628)] = date != null ? date.ToString() : null;
            return string.Format(null, format, args);
        }
    }
}
