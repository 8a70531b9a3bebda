/*
 * Data-contract sort keys with implicit values: Title 0, GroupCode 1, SysActive 2.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum SpecialGroupSortEnumeration
    {
        [EnumMember]
        Title,
        [EnumMember]
        GroupCode,
        [EnumMember]
        SysActive
    }
}
