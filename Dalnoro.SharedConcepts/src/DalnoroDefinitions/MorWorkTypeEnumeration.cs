/*
 * Uses the same four short names and numbers, 1 to 4, as MissionWorkTypeEnumeration, so a numeric
 * cast between the two keeps the name.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum MorWorkTypeEnumeration : short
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
