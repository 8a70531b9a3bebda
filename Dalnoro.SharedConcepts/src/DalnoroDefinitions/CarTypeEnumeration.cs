/*
 * Byte-backed, values 1 and 2; default zero matches neither member.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum CarTypeEnumeration : byte
    {
        [EnumMember]
        Personal=1,
        [EnumMember]
        Governmental=2
    }
}
