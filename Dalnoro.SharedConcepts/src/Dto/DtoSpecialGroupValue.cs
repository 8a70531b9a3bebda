/*
 * Holds one value entry: an id, the value text, an optional serial and a group code, each
 * serialized through a [DataMember] property.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoSpecialGroupValue: DtoBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _value;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _dataConvertSerial;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _specialGroupsCode;

        public DtoSpecialGroupValue() { }
        [DataMember]
        public int Id { get => _id; set => _id = value; }

        [DataMember]
        public string Value { get => _value; set => _value = value; }

        /// <summary>
        /// Nullable, so an unset serial is sent as null rather than as 0 like the other int
        /// members.
        /// </summary>
        [DataMember]
        public int? DataConvertSerial { get => _dataConvertSerial; set => _dataConvertSerial = value; }

        [DataMember]
        public int SpecialGroupsCode { get => _specialGroupsCode; set => _specialGroupsCode = value; }
    }
}
