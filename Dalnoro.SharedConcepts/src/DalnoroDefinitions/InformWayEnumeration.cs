/*
 * Both (4) is its own value, not Sms|Email. The type has no Flags, and 2|3 would give 3, which is
 * Email.
 */
using System.Runtime.Serialization;

using Dalnoro.SharedConcepts.Resources;



namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum InformWayEnumeration : short
    {
        [EnumMember]
        None = 1,

        [EnumMember]
        Sms = 2,

        [EnumMember]
        Email = 3,

        [EnumMember]
        Both = 4,

    }
}
