/*
 * Single sort key set to 1, so the default zero is undefined.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum VisitCardSortEnumeration
    {
        [EnumMember]
        VisitCardNumber = 1
    }
}
