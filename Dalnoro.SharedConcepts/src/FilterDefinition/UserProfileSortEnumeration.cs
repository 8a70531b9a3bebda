/*
 * Two sort keys: UserId is 0, the default, SettingCode 1.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public enum UserProfileSortEnumeration
    {
        [EnumMember]
        UserId,
        [EnumMember]
        SettingCode
    }
}
