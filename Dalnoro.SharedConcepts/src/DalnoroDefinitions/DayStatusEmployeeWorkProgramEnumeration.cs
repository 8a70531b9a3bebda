/*
 * Lists day statuses for an employee work program. The first three take their numbers from
 * DayStatusCalenEnumeration by cast, and the rest are fixed from 503 to 543 in declaration order.
 * The two holiday-status enumerations reuse those borrowed numbers and 503, so a cast between them
 * keeps only those shared members.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public enum DayStatusEmployeeWorkProgramEnumeration : short
    {
        
        /// <summary>
        /// These three values follow DayStatusCalenEnumeration. Changing a member there changes the
        /// number here, and if it fell in 503 to 543 two members would become aliases, which C#
        /// allows.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "Normal")]
        WorkDay = (short)DayStatusCalenEnumeration.Normal,
        
        [WebExpositor(ResourceId = "DayOff")]
        [EnumMember]
        Tatil = (short)DayStatusCalenEnumeration.Tatil,
 
        [EnumMember]
        [WebExpositor(ResourceId = "SpecialHoliday")]
        Khas = (short)DayStatusCalenEnumeration.Khas,

        /// <summary>
        /// TatilShift is 503 in this enumeration and in both holiday-status enumerations. However,
        /// 504 is Undefined here and Friday in HolidayStatusProgramEnumeration.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId = "ShiftHoliday")]
        TatilShift = 503,
        // The name the workflow data layer uses; its number is new (stored rows carry no such number yet).
        [EnumMember]
        Undefined = 504,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Absence = 505,
        [EnumMember]
        AllEmployeeInDefaultBranch = 506,
        [EnumMember]
        Daily = 507,
        [EnumMember]
        DayFormShift = 508,
        [EnumMember]
        EmployeeAbsenceBecauseOfLeaveFromProgram = 509,
        [EnumMember]
        EmployeeIsAssignedToWork = 510,
        [EnumMember]
        Fard = 511,
        [EnumMember]
        Holiday = 512,
        [EnumMember]
        HolidayForMonthlyPersonel = 513,
        [EnumMember]
        Invalid = 514,
        [EnumMember]
        IsMorning = 515,
        [EnumMember]
        IsOvernight = 516,
        [EnumMember]
        Leave = 517,
        [EnumMember]
        No = 518,
        [EnumMember]
        NoWorkProgram = 519,
        [EnumMember]
        None = 520,
        /// <summary>
        /// Normal (521) is a separate value from WorkDay, whose resource id is also Normal, so
        /// comparing with one does not match the other.
        /// </summary>
        [EnumMember]
        Normal = 521,
        [EnumMember]
        NotAllowed = 522,
        [EnumMember]
        NotRegistered = 523,
        [EnumMember]
        NotValidEmployee = 524,
        [EnumMember]
        Nothing = 525,
        [EnumMember]
        Null = 526,
        [EnumMember]
        ObligationCardIsNotForThisInterval = 527,
        [EnumMember]
        Official = 528,
        [EnumMember]
        Ordinary = 529,
        [EnumMember]
        RegularMonthDay = 530,
        [EnumMember]
        Remezan = 531,
        [EnumMember]
        RemezanNimShift = 532,
        [EnumMember]
        Shift = 533,
        /// <summary>
        /// ShiftHoliday (534) differs from TatilShift, whose resource id is ShiftHoliday. In the
        /// same way, SpecialHoliday (537) differs from Khas.
        /// </summary>
        [EnumMember]
        ShiftHoliday = 534,
        [EnumMember]
        ShowAll = 535,
        [EnumMember]
        Shutdown = 536,
        [EnumMember]
        SpecialHoliday = 537,
        [EnumMember]
        Unknown = 538,
        [EnumMember]
        Work = 539,
        [EnumMember]
        WorkDayLicit = 540,
        [EnumMember]
        WorkShift = 541,
        [EnumMember]
        Worked = 542,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Hoghooghi = 543
    }
}
