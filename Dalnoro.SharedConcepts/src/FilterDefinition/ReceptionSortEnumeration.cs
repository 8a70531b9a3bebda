using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Sort keys for reception lists; values are implicit from zero, so new members belong at the
    /// end.
    /// </summary>
    [DataContract]
    public enum ReceptionSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]
        EntryTime,
        [EnumMember]
        ExitTime,
        [EnumMember]
        EmpNo,
        [EnumMember]
        SecNo,
        [EnumMember]
        NofAttendance,
        [EnumMember]
        HasCar,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EntryDateTime = 7,
        [EnumMember]
        ExitDateTime = 8
    }
}
