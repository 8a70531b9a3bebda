/*
 * Byte-backed day states for troubleshooting a calculation; Normal is zero and so the default,
 * with later members numbered explicitly up to 9.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum CalculationTrubleshootingDayState : byte
    {
        [EnumMember]
        Normal = 0,
        /// <summary>
        /// Absent (1) and Absent_WithNoWorkProgram (5) are separate values; a test for one does not
        /// catch the other.
        /// </summary>
        [EnumMember]
        Absent = 1,
        [EnumMember]
        Incomplete =2,
        [EnumMember]
        NotEmployee=3,
        [EnumMember]
        NextDayEzafe=4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Absent_WithNoWorkProgram = 5,
        [EnumMember]
        Excused = 6,
        [EnumMember]
        Good = 7,
        [EnumMember]
        MaybeAbsent_WithWorkProgram = 8,
        [EnumMember]
        OnLeaveOrHoliday = 9
    }
}
