/*
 * Lists serializable user-count tiers whose numbers don't follow size: UpTo100 is 8 and UpTo1500
 * is 9, both above Unlimited at 7, so compare tiers by member, not by numeric value.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum MobileUserCountEnumeration
    {
        [EnumMember]
        Zero = 0,
        [EnumMember]
        UpTo200 = 1,
        [EnumMember]
        UpTo500 = 2,
        [EnumMember]
        UpTo1000 = 3,
        [EnumMember]
        UpTo2000 = 4,
        [EnumMember]
        UpTo3000 = 5,
        [EnumMember]
        UpTo4000 = 6,
        [EnumMember]
        Unlimited = 7,
        [EnumMember]
        UpTo100 = 8,
        [EnumMember]
        UpTo1500 = 9
    }

}
