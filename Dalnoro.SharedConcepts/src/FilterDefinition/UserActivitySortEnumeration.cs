/*
 * Sort keys numbered by declaration order, UserId 0 through ActionType 4; an unset value means
 * UserId.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum UserActivitySortEnumeration
    {
        [EnumMember]
        UserId,
        [EnumMember]
        ActivityDate,
        [EnumMember]
        ClientIp,
        [EnumMember]
        ActionCode,
        [EnumMember]
        ActionType
    }
}
