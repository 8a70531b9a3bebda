/*
 * Describes a group with a code, title, active flag and its list of value entries, all serialized
 * as data members; Clone gives a shallow copy.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSpecialGroup: DtoBase, System.ICloneable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _groupCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _sysActive;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private List<DtoSpecialGroupValue> _specialGroupValues;

        public DtoSpecialGroup() { }

        [DataMember]
        public int GroupCode { get => _groupCode; set => _groupCode = value; }

        [DataMember]
        public string Title { get => _title; set => _title = value; }

        [DataMember]
        public bool SysActive { get => _sysActive; set => _sysActive = value; }

        /// <summary>
        /// The list is serialized with the group, so each value travels nested inside it; it stays
        /// null until assigned.
        /// </summary>
        [DataMember]
        public List<DtoSpecialGroupValue> SpecialGroupValues
        {
            get => _specialGroupValues;
            set => _specialGroupValues = value;
        }

        /// <summary>
        /// Shallow copy: the clone and the original share one SpecialGroupValues list, so adding or
        /// removing values through either changes both; assign a new list to the clone to separate
        /// them.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
