using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Sort keys for radeh lists; inserting a member renumbers later ones.
    /// </summary>
    [DataContract]
    public enum RadehSortEnumeration
    {
        [EnumMember]
        Title,
        [EnumMember]
        RadehNumber,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        RadehId = 2
    }
}
