/*
 * Two sort keys: Title is 0 and the default; ServiceNumber is 1.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum ServiceSortEnumeration
    {
        [EnumMember]
        Title,
        [EnumMember]
        ServiceNumber
    }
}
