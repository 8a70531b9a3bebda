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
        HasCar
    }
}
