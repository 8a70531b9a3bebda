/*
 * Four checks numbered 1 to 4 and serialized by name. The default 0 has no member, so an unset
 * value has no name.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum DalnoroIoControlEnumeration : int
    {
        [EnumMember]
        CheckShiftTime = 1,
        
        [EnumMember]
        CheckPresence = 2,
        
        [EnumMember]
        CheckPresenceInShift = 3,

        [EnumMember]
        CheckTrafic = 4
    }
}
