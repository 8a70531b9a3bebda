/*
 * Immutable four-part key built from an employee number and three further values named Karkerd3,
 * Sabet_Ez and Kasr_Esth. Two keys are equal only when all four fields match under
 * EqualityComparer<T>.Default. The comparison runs in constructor order and stops at the first
 * difference. GetHashCode combines the same four fields in the same order, which keeps equal keys
 * hashing alike. ToString prints each field by name, writing an empty value for any null field.
 * Every numeric constant these members use is read from EmbeddedDataReader at a fixed offset.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Singletons
{
    internal sealed class EmpDetailKey<TEmpNo, TKarkerd3, TSabetEz, TKasrEsth>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TEmpNo empNo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TKarkerd3 karkerd3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TSabetEz sabetEz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TKasrEsth kasrEsth;

        [DebuggerHidden()]
        public EmpDetailKey(TEmpNo empNo, TKarkerd3 karkerd3, TSabetEz sabetEz, TKasrEsth kasrEsth)
        {
            // The fields are readonly and assigned only here, so a key's hash stays fixed while
            // the key sits in a dictionary or set.
            this.empNo = empNo;
            this.karkerd3 = karkerd3;
            this.sabetEz = sabetEz;
            this.kasrEsth = kasrEsth;
        }

        public TEmpNo Emp_No
        {
            get
            {
                return empNo;
            }
        }

        public TKarkerd3 Karkerd3
        {
            get
            {
                return karkerd3;
            }
        }

        public TSabetEz Sabet_Ez
        {
            get
            {
                return sabetEz;
            }
        }

        public TKasrEsth Kasr_Esth
        {
            get
            {
                return kasrEsth;
            }
        }

        [DebuggerHidden()]
        public override bool Equals(object value)
        {
            // as gives null for a null argument or any other type, including this class with
            // different type arguments.
            EmpDetailKey<TEmpNo, TKarkerd3, TSabetEz, TKasrEsth> other = value as EmpDetailKey<TEmpNo, TKarkerd3, TSabetEz, TKasrEsth>;
            if (ReferenceEquals(this, other))
            {
                return EmbeddedDataReader.ReadInt32(1636) != 0;
            }
            // Three fields are checked with short-circuit && before the fourth, Kasr_Esth, decides
            // the result; any earlier mismatch goes straight to the final return.
            if ((other != null)
                && EqualityComparer<TEmpNo>.Default.Equals(empNo, other.empNo)
                && EqualityComparer<TKarkerd3>.Default.Equals(karkerd3, other.karkerd3)
                && EqualityComparer<TSabetEz>.Default.Equals(sabetEz, other.sabetEz))
            {
                return EqualityComparer<TKasrEsth>.Default.Equals(kasrEsth, other.kasrEsth);
            }
            return EmbeddedDataReader.ReadInt32(1632) != 0;
        }

        [DebuggerHidden()]
        public override int GetHashCode()
        {
            // Four rounds of multiply-then-add: seed × factor, plus h(empNo), times a factor, plus
            // h(karkerd3), and so on through kasrEsth. Each field's hash enters after all the
            // previous ones, so field order matters.
            return (((EmbeddedDataReader.ReadInt32(1640) * EmbeddedDataReader.ReadInt32(1644) + EqualityComparer<TEmpNo>.Default.GetHashCode(empNo)) * EmbeddedDataReader.ReadInt32(1648) + EqualityComparer<TKarkerd3>.Default.GetHashCode(karkerd3)) * EmbeddedDataReader.ReadInt32(1652) + EqualityComparer<TSabetEz>.Default.GetHashCode(sabetEz)) * EmbeddedDataReader.ReadInt32(1656) + EqualityComparer<TKasrEsth>.Default.GetHashCode(kasrEsth);
        }

        [DebuggerHidden()]
        public override string ToString()
        {
            // Field names in the format are literal text; the values fill the {0} to {3}
            // placeholders.
            string format = "{{ Emp_No = {0}, Karkerd3 = {1}, Sabet_Ez = {2}, Kasr_Esth = {3} }}";
            object[] args = ObjectArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(1660));
            // Each value is converted to a string up front; a null field stays null and prints as
            // empty.
            args[EmbeddedDataReader.ReadInt32(1664)] = empNo != null ? empNo.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1668)] = karkerd3 != null ? karkerd3.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1672)] = sabetEz != null ? sabetEz.ToString() : null;
            args[EmbeddedDataReader.ReadInt32(1676)] = kasrEsth != null ? kasrEsth.ToString() : null;
            return string.Format(null, format, args);
        }
    }
}
