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
        RadehNumber
    }
}
