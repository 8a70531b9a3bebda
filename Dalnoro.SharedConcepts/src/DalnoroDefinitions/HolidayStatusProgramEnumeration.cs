/*
 * Lists holiday statuses. The first two are borrowed from DayStatusCalenEnumeration and TatilShift
 * is 503, and the values from 504 to 509 run in declaration order.
 */
using System.Runtime.Serialization;


namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum HolidayStatusProgramEnumeration : short
    {
        [EnumMember]
        Tatil= (short)DayStatusCalenEnumeration.Tatil,

        [EnumMember]
        Khas = (short)DayStatusCalenEnumeration.Khas,

        [EnumMember]
        TatilShift = 503,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Friday = 504,
        /// <summary>
        /// Friday, ShiftHoliday and SpecialHoliday are 504, 507 and 508 here but 504 (Undefined),
        /// 534 and 537 in DayStatusEmployeeWorkProgramEnumeration, so casting these numbers between
        /// the two changes their meaning.
        /// </summary>
        [EnumMember]
        KarkardHoliday = 505,
        [EnumMember]
        OfficialHoliday = 506,
        [EnumMember]
        ShiftHoliday = 507,
        [EnumMember]
        SpecialHoliday = 508,
        [EnumMember]
        WeeklyHoliday = 509
    }
}
