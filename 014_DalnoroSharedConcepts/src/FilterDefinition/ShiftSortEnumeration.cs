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
        Shift_No
    }
}
