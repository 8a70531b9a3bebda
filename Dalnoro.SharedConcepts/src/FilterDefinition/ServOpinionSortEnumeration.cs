/*
 * Sort keys numbered by position from Id at 0 to RegisterDate at 4; inserting a member renumbers
 * later ones.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum ServOpinionSortEnumeration
    {
        [EnumMember]
        Id,
        [EnumMember]      
        EmployeeNumber,
        [EnumMember]
        ServId,
        [EnumMember]
        Points,
        [EnumMember]
        RegisterDate      
    }
}
