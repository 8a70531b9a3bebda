/*
 * Declares four serializable work types as short, numbered 1 to 4, so a default 0 matches no
 * member.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum MissionWorkTypeEnumeration : short
    {
        [EnumMember]
        NotAccrue = 1,

        [EnumMember]
        EntireAttendance = 2,

        [EnumMember]
        InSideOfShift = 3,

        [EnumMember]
        OutsideOfShift = 4
    }
}
