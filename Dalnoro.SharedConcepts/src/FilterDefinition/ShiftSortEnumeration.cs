using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Sort keys for shift lists; reordering changes the implicit values.
    /// </summary>
    [DataContract]
    public enum ShiftSortEnumeration
    {
        [EnumMember]
        Title,
        [EnumMember]
        Shift_No,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ShiftNumber = 2
    }
}
