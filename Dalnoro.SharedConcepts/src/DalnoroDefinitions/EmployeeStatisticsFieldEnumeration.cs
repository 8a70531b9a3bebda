/*
 * Statistics fields numbered 0 to 15 and serialized by name. Each field in 0 to 7 has a companion
 * in 8 to 15.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum EmployeeStatisticsFieldEnumeration : int
    {
        [EnumMember]
        Position = 0,

        [EnumMember]
        Section = 1,

        [EnumMember]
        Grade = 2,

        [EnumMember]
        SpecialGroup1 = 3,

        [EnumMember]
        SpecialGroup2 = 4,

        [EnumMember]
        SpecialGroup3 = 5,

        [EnumMember]
        SpecialGroup4 = 6,

        [EnumMember]
        SpecialGroup5 = 7,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        GradeNo = 8,
        [EnumMember]
        PositionNo = 9,
        [EnumMember]
        SecNo = 10,
        /// <summary>
        /// Each SpecialGroupNId is SpecialGroupN plus 8, so 3 maps to 11. Grade, Position and
        /// Section pair with 8, 9 and 10, so no single offset maps every field to its companion.
        /// </summary>
        [EnumMember]
        SpecialGroup1Id = 11,
        [EnumMember]
        SpecialGroup2Id = 12,
        [EnumMember]
        SpecialGroup3Id = 13,
        [EnumMember]
        SpecialGroup4Id = 14,
        [EnumMember]
        SpecialGroup5Id = 15
    }
}
