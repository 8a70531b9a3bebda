/*
 * Names the status of a calendar day as a short-backed data contract. Normal is 0, the default,
 * and the other statuses run without gaps from 500 to 540, so the values 1 to 499 name nothing.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The holiday statuses are 500 to 502, and other day-status enums reuse these numbers.
    /// </summary>
    [DataContract]
    public enum DayStatusCalenEnumeration : short
    {
        [EnumMember]
        Normal = 0,
        /// <summary>
        /// Rasmi, Tatil and Khas each carry a resource key that differs from the member name. The
        /// enum also has separate members named OfficialHoliday (522) and SpecialHoliday (529),
        /// whose numbers differ from Rasmi (500) and Khas (502).
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "OfficialHoliday")]
        Rasmi = 500,
        
        [WebExpositor(ResourceId = "DayOff")] 
        [EnumMember] 
        Tatil = 501,

        [EnumMember]
        [WebExpositor(ResourceId = "SpecialHoliday")]
        Khas = 502,

        /// <summary>
        /// RamezanNormalDay (503) has the same number as TatilShift in
        /// DayStatusEmployeeWorkProgramEnumeration and HolidayStatusProgramEnumeration, so a raw
        /// 503 names a different status depending on which enum it is cast to.
        /// </summary>
        [EnumMember]
        RamezanNormalDay = 503,

        [EnumMember]
        RamezanHoliday = 504,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Absence = 505,
        [EnumMember]
        Empty = 506,
        [EnumMember]
        Friday = 507,
        [EnumMember]
        Holiday = 508,
        [EnumMember]
        HolidayOfficial = 509,
        [EnumMember]
        HolidaySpacial = 510,
        [EnumMember]
        IsHoliday = 511,
        [EnumMember]
        IsMissionDuty = 512,
        [EnumMember]
        IsNight = 513,
        [EnumMember]
        NOTDEFINED = 514,
        [EnumMember]
        NoWorkNoCalcDefDay = 515,
        /// <summary>
        /// None (516), NotSet (517), Null (519) and Undefined (530) are all non-zero, so none of
        /// them is what an unset field holds.
        /// </summary>
        [EnumMember]
        None = 516,
        [EnumMember]
        NotSet = 517,
        [EnumMember]
        NotSpecified = 518,
        [EnumMember]
        Null = 519,
        [EnumMember]
        OFFICIAL = 520,
        [EnumMember]
        OffDay = 521,
        [EnumMember]
        OfficialHoliday = 522,
        [EnumMember]
        OnHoliday = 523,
        [EnumMember]
        PrivateHoliday = 524,
        [EnumMember]
        Project = 525,
        [EnumMember]
        REST = 526,
        [EnumMember]
        REST1 = 527,
        [EnumMember]
        RegularCalendarDay = 528,
        [EnumMember]
        SpecialHoliday = 529,
        [EnumMember]
        Undefined = 530,
        [EnumMember]
        Unwork = 531,
        [EnumMember]
        WeekDayWorkTime = 532,
        [EnumMember]
        WeekHoliday = 533,
        [EnumMember]
        WorkDay = 534,
        [EnumMember]
        Working = 535,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        FormalHoliday = 536,
        [EnumMember]
        HolyDay = 537,
        [EnumMember]
        OtherDayOff = 538,
        [EnumMember]
        PayingLeave = 539,
        [EnumMember]
        SpecialLeave = 540
    }
}
