/*
 * Explicit values start at 1; an unset value of zero names no key.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum VisitorSortEnumeration
    {
        [EnumMember]
        Id = 1,
        [EnumMember]        
        VisitCardNumber = 2
    }
}
