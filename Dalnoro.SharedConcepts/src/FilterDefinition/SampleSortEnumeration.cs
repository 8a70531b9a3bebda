/*
 * Data-contract sort keys numbered implicitly: Code 0, Title 1, SampleType 2.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum SampleSortEnumeration
    {
        [EnumMember]
        Code,
        [EnumMember]
        Title,
        [EnumMember]
        SampleType
    }
}
