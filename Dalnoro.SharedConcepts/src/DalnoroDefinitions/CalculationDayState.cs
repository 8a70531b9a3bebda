/*
 * Classifies a calculated day with byte codes 0 through 36. Only Incomplete carries a WebExpositor
 * attribute, and its resource id differs from its member name; every other member has no resource
 * id.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Codes 1 to 6 mirror CalculationDayAbsentStateEnumeration; Incomplete shows under another
    /// resource name.
    /// </summary>
    [DataContract]
    public enum CalculationDayState:byte
    {
        /// <summary>
        /// Normal is zero, so a new CalculationDayState or an unset field reads as Normal.
        /// </summary>
        [EnumMember]
        Normal=0,
        /// <summary>
        /// Cast by number to CalculationDayAbsentStateEnumeration, codes 1 to 6 keep their names.
        /// Code 0 becomes IsNotAbsent, and 7 (Incomplete) becomes Absent.
        /// </summary>
        [EnumMember]
        IsAbsentDueToNoTrafficInWorkDay=1,
        [EnumMember]
        IsAbsentDueToOneCardInWorkDay=2,
        [EnumMember]
        IsAbsentDueToExtraAbsentInWorkDay=3,
        [EnumMember]
        IsAbsentDueToExtraMorInWorkDay=4,
        [EnumMember]
        IsAbsentDueToAfterGhHoliday=5,
        [EnumMember]
        IsAbsentDueToBainGhHoliday=6,
        [EnumMember]
        [WebExpositor(ResourceId = "IncompleteMovement")]
        Incomplete=7,
        /// <summary>
        /// NotEmployee is 8 here but 3 in CalculationTrubleshootingDayState, so converting between
        /// those two types needs a mapping by name rather than a cast.
        /// </summary>
        [EnumMember]
        NotEmployee =8,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AbsenceToAfterGhHoliday = 9,
        [EnumMember]
        AbsenceToBainGhHoliday = 10,
        [EnumMember]
        AbsenceToExtraAbsence = 11,
        [EnumMember]
        AbsenceToExtraMor = 12,
        [EnumMember]
        AbsenceToOneCard = 13,
        [EnumMember]
        Absense = 14,
        [EnumMember]
        Absent = 15,
        [EnumMember]
        CalculationError = 16,
        [EnumMember]
        DailyLeave = 17,
        [EnumMember]
        DailyMission = 18,
        [EnumMember]
        DayOff = 19,
        [EnumMember]
        FlawlessUntilDate = 20,
        [EnumMember]
        Foltering = 21,
        [EnumMember]
        InComleteMovement = 22,
        [EnumMember]
        Leave = 23,
        [EnumMember]
        LeaveWithHaveFreeAmount = 24,
        [EnumMember]
        LeaveWithMission = 25,
        [EnumMember]
        LeaveWithService = 26,
        [EnumMember]
        LeaveWithTemporaryInability = 27,
        [EnumMember]
        LeaveWithout = 28,
        [EnumMember]
        None = 29,
        [EnumMember]
        OfficialHoliday = 30,
        [EnumMember]
        OutOfCalculation = 31,
        [EnumMember]
        PermissionLeave = 32,
        [EnumMember]
        Rest = 33,
        [EnumMember]
        UnPaidDha = 34,
        [EnumMember]
        UnPaidMission = 35,
        /// <summary>
        /// The highest code is 36, so a new state takes 37. The byte backing leaves room up to 255.
        /// </summary>
        [EnumMember]
        WeeklyHoliday = 36
    }
}
