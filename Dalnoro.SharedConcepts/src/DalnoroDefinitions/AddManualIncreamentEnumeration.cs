/*
 * Two serializable values, 1 and 2; the default zero matches neither member.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum AddManualIncreamentEnumeration
    {
        [EnumMember]
        Birthday = 1,

        [EnumMember]
        HiringDay = 2
    }
}
