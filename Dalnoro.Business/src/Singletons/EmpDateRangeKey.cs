/*
 * Immutable composite key of an employee number with a start date and an end date. Equals compares
 * the three fields in declaration order through EqualityComparer<T>.Default and stops at the first
 * difference. GetHashCode folds the same three fields together, so keys that are equal always hash
 * alike. ToString lists the fields under the names Emp_No, S_Date and E_Date. The constants for
 * the reference-equality result, the mismatch result, the hash seed and factors, and the
 * formatting array size and slots all come from EmbeddedDataReader offsets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Singletons
{
    internal sealed class EmpDateRangeKey<TEmpNo, TStartDate, TEndDate>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TEmpNo empNo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TStartDate startDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TEndDate endDate;

        [DebuggerHidden()]
        public EmpDateRangeKey(TEmpNo empNo, TStartDate startDate, TEndDate endDate)
        {
            this.empNo = empNo;
            this.startDate = startDate;
            this.endDate = endDate;
        }

        public TEmpNo Emp_No
        {
            get
            {
                return empNo;
            }
        }

        public TStartDate S_Date
        {
            get
            {
                return startDate;
            }
        }

        public TEndDate E_Date
        {
            get
            {
                return endDate;
            }
        }

        [DebuggerHidden()]
        public override bool Equals(object value)
        {
            // A null or differently typed argument becomes null here, which the null test below
            // rejects.
            EmpDateRangeKey<TEmpNo, TStartDate, TEndDate> other = value as EmpDateRangeKey<TEmpNo, TStartDate, TEndDate>;
            if (ReferenceEquals(this, other))
            {
                return EmbeddedDataReader.ReadInt32(1724) != 0;
            }
            // Employee number and start date must both be equal before the end date is checked; a
            // range with the same start but a different end is a different key.
            if ((other != null)
                && EqualityComparer<TEmpNo>.Default.Equals(empNo, other.empNo)
                && EqualityComparer<TStartDate>.Default.Equals(startDate, other.startDate))
            {
                return EqualityComparer<TEndDate>.Default.Equals(endDate, other.endDate);
            }
            return EmbeddedDataReader.ReadInt32(1720) != 0;
        }

        [DebuggerHidden()]
        public override int GetHashCode()
        {
            // Each field is folded in turn: the running value is multiplied by a factor read from
            // EmbeddedDataReader, then the field's hash is added, so the field order affects the
            // result.
            return ((EmbeddedDataReader.ReadInt32(1728) * EmbeddedDataReader.ReadInt32(1732) + EqualityComparer<TEmpNo>.Default.GetHashCode(empNo)) * EmbeddedDataReader.ReadInt32(1736) + EqualityComparer<TStartDate>.Default.GetHashCode(startDate)) * EmbeddedDataReader.ReadInt32(1740) + EqualityComparer<TEndDate>.Default.GetHashCode(endDate);
        }

        [DebuggerHidden()]
        public override string ToString()
        {
            // Braces are doubled so the output keeps literal braces around the field list.
            string format = "{{ Emp_No = {0}, S_Date = {1}, E_Date = {2} }}";
            object[] args = ObjectArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(1744));
            // The index for each of the three values also comes from EmbeddedDataReader, so each
            // slot must line up with the {0}, {1} and {2} placeholders in the format.
            args[EmbeddedDataReader.ReadInt32(1748)] = empNo != null ? empNo.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1752)] = startDate != null ? startDate.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1756)] = endDate != null ? endDate.ToString() : null;
            return string.Format(null, format, args);
        }
    }
}
