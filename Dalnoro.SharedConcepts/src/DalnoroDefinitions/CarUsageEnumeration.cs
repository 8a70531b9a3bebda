/*
 * Byte-backed enumeration of six vehicle kinds numbered 1 through 6; zero, the default, is not a
 * member.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum CarUsageEnumeration : byte
    {
        [EnumMember]
        Car=1,
        [EnumMember]
        PickupTruck=2,
        [EnumMember]
        Minibus=3,
        [EnumMember]
        Bus=4,
        [EnumMember]
        Minitruck=5,
        [EnumMember]
        Motorcycle=6
    }
}
