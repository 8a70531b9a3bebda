/*
 * Two kinds numbered 1 and 2. The default 0 has no member.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum IsKarmandEnumeration : short
    {
        [EnumMember]
        Employee = 1,
        
        [EnumMember]
        Worker = 2
    }
}
