/*
 * Names kinds of day as a short-backed data contract. Members 1 to 4 cover the Normal and Thursday
 * days, each with an Rz variant. Members 5 to 60 follow without gaps, numbered in alphabetical
 * order of their names.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values run 1 to 4, and there is no member for 0.
    /// </summary>
    [DataContract]
    public enum DayTypeEnumeration : short
    {
        /// <summary>
        /// Normal (1) and NoramlRz (3) differ by 2, as do Thursday (2) and ThursdayRz (4), so the
        /// Rz form of either base day is its value plus 2.
        /// </summary>
        [EnumMember]
        Normal = 1,
        
        [EnumMember]
        Thursday = 2,

        [EnumMember]
        NoramlRz = 3,

        [EnumMember]
        ThursdayRz = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AbsoluteWorkTime = 5,
        [EnumMember]
        AccountingWorkDay = 6,
        [EnumMember]
        AllDays = 7,
        [EnumMember]
        CompensatiryHolidays = 8,
        [EnumMember]
        Crisis = 9,
        [EnumMember]
        Day = 10,
        [EnumMember]
        Default = 11,
        [EnumMember]
        Detained = 12,
        [EnumMember]
        EffectiveFreeDay = 13,
        [EnumMember]
        EndOfWeek = 14,
        [EnumMember]
        EvenningOnly = 15,
        [EnumMember]
        Experiment = 16,
        [EnumMember]
        Extra = 17,
        [EnumMember]
        FiveDayWeek = 18,
        [EnumMember]
        Free = 19,
        [EnumMember]
        FreeDay = 20,
        /// <summary>
        /// Friday (21), FridayAfterNoon (22) and FridayBeforeNoon (23) are three separate values,
        /// so a check for Friday alone matches neither half-day member.
        /// </summary>
        [EnumMember]
        Friday = 21,
        [EnumMember]
        FridayAfterNoon = 22,
        [EnumMember]
        FridayBeforeNoon = 23,
        [EnumMember]
        HalfHoliday = 24,
        /// <summary>
        /// Holiday (25) and Holidays (27) differ only by a plural s and are distinct values. The
        /// same holds for Free (19) and FreeDay (20), and for WorkDay (56), Working (59) and
        /// WorkingDay (60).
        /// </summary>
        [EnumMember]
        Holiday = 25,
        [EnumMember]
        HolidayWithWorkContradiction = 26,
        [EnumMember]
        Holidays = 27,
        [EnumMember]
        Interval = 28,
        [EnumMember]
        Misc = 29,
        [EnumMember]
        Monday = 30,
        [EnumMember]
        NightOnly = 31,
        [EnumMember]
        NormalDays = 32,
        [EnumMember]
        NotActive = 33,
        [EnumMember]
        OffDay = 34,
        [EnumMember]
        OfficialHoliday = 35,
        [EnumMember]
        OtherHolidays = 36,
        [EnumMember]
        PositiveHolidayWorkContradiction = 37,
        [EnumMember]
        PostHoliday = 38,
        [EnumMember]
        Practice = 39,
        [EnumMember]
        PreHoliday = 40,
        [EnumMember]
        PublicHoliday = 41,
        [EnumMember]
        PublicWeeklyHoliday = 42,
        [EnumMember]
        RamazanFiveDayWeek = 43,
        /// <summary>
        /// RamazanFiveDayWeek and RamazanOffDay are spelled with an a, while RamezanHoliday and
        /// RamezanWorkDay use an e. Lookups by name must use each spelling exactly as written.
        /// </summary>
        [EnumMember]
        RamazanOffDay = 44,
        [EnumMember]
        RamezanHoliday = 45,
        [EnumMember]
        RamezanWorkDay = 46,
        [EnumMember]
        RegularDay = 47,
        [EnumMember]
        ReligiousHoliday = 48,
        [EnumMember]
        ShiftWorkAccident = 49,
        [EnumMember]
        ShiftWorkNormal = 50,
        [EnumMember]
        SpecialDay = 51,
        [EnumMember]
        Tuesday = 52,
        [EnumMember]
        UnOfficialHoliday = 53,
        [EnumMember]
        Wednesday = 54,
        [EnumMember]
        WeekEnd = 55,
        [EnumMember]
        WorkDay = 56,
        [EnumMember]
        WorkTimeProgramAccident = 57,
        [EnumMember]
        WorkTimeProgramNormal = 58,
        [EnumMember]
        Working = 59,
        [EnumMember]
        WorkingDay = 60
    }
}
