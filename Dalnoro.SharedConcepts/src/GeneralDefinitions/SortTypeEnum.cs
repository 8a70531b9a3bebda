using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    /// <summary>
    /// Byte-backed; Asc is zero and therefore the default.
    /// </summary>
    [DataContract]
    public enum SortTypeEnum : byte
    {
        [EnumMember]
        Asc, 
        [EnumMember]
        Desc,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Ascending = 2,
        [EnumMember]
        Decending = 3,
        [EnumMember]
        Descending = 4
    }
}
