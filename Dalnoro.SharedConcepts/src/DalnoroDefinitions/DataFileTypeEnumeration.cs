/*
 * Single-bit flags that combine; for example, Normal|Vacation is 1|8 = 9. Bit 2 has no member, so
 * a value with that bit set has no name for it.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    [Flags]
    public enum DataFileTypeEnumeration : short
    {
        [EnumMember]
        Normal = 1,

        [EnumMember]
        WithoutMovement = 4,

        [EnumMember]
        Vacation = 8,

        [EnumMember]
        Mission = 16,

        [EnumMember]
        MovajahDelay = 32,

        [EnumMember]
        OthersAttendance = 64,
    }
}
