/*
 * Sort keys numbered by position: Id 0, Value 1, SpecialGroupCode 2; Id is the default.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum SpecialGroupValueSortEnumeration
    {
        [EnumMember]
        Id, 
        [EnumMember]
        Value,
        [EnumMember]
        SpecialGroupCode   
    }
}
