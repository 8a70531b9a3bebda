/*
 * Byte-backed day states: zero, the default, is IsNotAbsent, values 1 to 6 give a reason for
 * absence, and 7 to 12 follow.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum CalculationDayAbsentStateEnumeration : byte
    {
        [EnumMember]
        IsNotAbsent= 0,
        [EnumMember]
        IsAbsentDueToNoTrafficInWorkDay = 1,
        [EnumMember]
        IsAbsentDueToOneCardInWorkDay = 2,
        [EnumMember]
        IsAbsentDueToExtraAbsentInWorkDay = 3,
        [EnumMember]
        IsAbsentDueToExtraMorInWorkDay = 4,
        [EnumMember]
        IsAbsentDueToAfterGhHoliday= 5,
        [EnumMember]
        IsAbsentDueToBainGhHoliday=6,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Absent = 7,
        [EnumMember]
        FullAbsence = 8,
        /// <summary>
        /// IsNotAbsent (0), NoAbsent (9) and NotAbsent (12) are distinct values, so a check against
        /// one of them never matches the other two.
        /// </summary>
        [EnumMember]
        NoAbsent = 9,
        [EnumMember]
        None = 10,
        [EnumMember]
        NormalDay = 11,
        [EnumMember]
        NotAbsent = 12
    }
}
