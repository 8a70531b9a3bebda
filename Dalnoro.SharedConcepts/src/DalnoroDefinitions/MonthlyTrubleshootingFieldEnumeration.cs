/*
 * Gives each monthly field its own short number for data contract serialization, which writes each
 * member by its name. The first 14 members carry a Trubleshooting attribute. Its IsDay flag is
 * true only for DailyMor, DailyMam, IncompleteTraffic and Absent. Eight of those members also
 * carry a WebExpositor resource id. The 25 members from AbesenceAlways on, numbered 25006 to
 * 25030, carry neither attribute, so code that reads these attributes finds nothing for them.
 */
using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The short base caps values at 32767, and Workday at 25030 stays under it. Declaration order
    /// isn't numeric order: Ezafe2 is 2 but is the last of the attributed members.
    /// </summary>
    [DataContract]
    public enum MonthlyTrubleshootingFieldEnumeration : short
    {
        // تاخير در كار
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        Delay = 181,

        //عجله در كار
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        Hurry = 183,

        //كسر كار يا مرخصي
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        ShortWorkDeduction = 180,
 
        //تاخير موجه
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        [WebExpositor(ResourceId = "ServiceDelay")]
        ServiceDelay = 30,
          
        //عجله موجه
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        [WebExpositor(ResourceId = "MovajahDelay")]
        MovajahDelay = 31,

        //ماموريت شيفت شب
         [EnumMember]
        [Trubleshooting( IsDay = false)]
        [WebExpositor(ResourceId = "MovajahDelay")]
        NightWork = 163,

        //مرخصي ساعتي
         [EnumMember]
        [Trubleshooting( IsDay = false)]
        [WebExpositor(ResourceId = "HourlyVacation")]
        HourlyMor = 25001,

        //ماموريت ساعتي
         [EnumMember]
        [Trubleshooting( IsDay = false)]
        [WebExpositor(ResourceId = "HourlyMission")]
        HourlyMam = 25002,

        //مرخصي روزانه
         [EnumMember]
        [Trubleshooting( IsDay = true)]
        [WebExpositor(ResourceId = "DailyVacation")]
        DailyMor = 25003,

          //ماموريت روزانه
         [EnumMember]
        [Trubleshooting( IsDay = true)]
        [WebExpositor(ResourceId = "DailyMission")]
        DailyMam = 25004,

         //رفت و آمد ناقص
        [EnumMember]
        [Trubleshooting( IsDay = true)]
        [WebExpositor(ResourceId = "IncompleteMovement")]
        IncompleteTraffic = 25005,

        // غياب 
        [EnumMember]
        [Trubleshooting( IsDay = true)]
        Absent = 182,

        
        // عودت ختم ماموریت 
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        Ezafe1 = 5,

        // عودت ختم مرخصی
        [EnumMember]
        [Trubleshooting( IsDay = false)]
        Ezafe2 =2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AbesenceAlways = 25006,
        /// <summary>
        /// Values from here run without a gap upward from 25006, continuing the 25001 to 25005 run
        /// held by the Hourly and Daily members and IncompleteTraffic.
        /// </summary>
        [EnumMember]
        AbsenceDuringSet = 25007,
        [EnumMember]
        AcceptedOvertimeDuringSet = 25008,
        [EnumMember]
        AdditionalFood = 25009,
        [EnumMember]
        BalanceDuringSet = 25010,
        [EnumMember]
        DelayInEnteringAlways = 25011,
        [EnumMember]
        DelayInEnteringDuringSet = 25012,
        [EnumMember]
        Interval = 25013,
        [EnumMember]
        LeaveInDays = 25014,
        [EnumMember]
        LeavePermited = 25015,
        [EnumMember]
        LeavingEarlyDuringSet = 25016,
        [EnumMember]
        MealsCoefficient = 25017,
        [EnumMember]
        NewEmployeeDays = 25018,
        [EnumMember]
        NightShiftDuringSet = 25019,
        [EnumMember]
        NightShiftWorkingMinuteAlways = 25020,
        [EnumMember]
        NightShiftWorkingMinuteDuringSet = 25021,
        /// <summary>
        /// OverTime, OverTimeOverall and OvertimeAlways differ only in letter case or suffix, and
        /// each is serialized under its exact declared spelling.
        /// </summary>
        [EnumMember]
        OverTime = 25022,
        [EnumMember]
        OverTimeOverall = 25023,
        [EnumMember]
        OvertimeAlways = 25024,
        [EnumMember]
        OvertimeChargableDuringSet = 25025,
        [EnumMember]
        OvertimeDuringSet = 25026,
        [EnumMember]
        OvertimeNonChargableDuringSet = 25027,
        [EnumMember]
        PossibleTime = 25028,
        [EnumMember]
        WorkDaysCount = 25029,
        /// <summary>
        /// Workday at 25030 is the highest number here, so a new member that keeps the run unbroken
        /// takes 25031.
        /// </summary>
        [EnumMember]
        Workday = 25030
    }

}
