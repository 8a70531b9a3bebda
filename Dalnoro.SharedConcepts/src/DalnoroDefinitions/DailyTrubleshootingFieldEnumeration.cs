/*
 * Names daily fields by fixed, non-contiguous numbers that are used as they stand. The declaration
 * order is not numeric order, and a block of values from 25001 to 25020 sits apart from the low
 * ones.
 */
using System.Runtime.Serialization;

using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContractAttribute]
    public enum DailyTrubleshootingFieldEnumeration : short
    {
        [EnumMember]
        Absent = 182,

        /// <summary>
        /// This member's resource id is IncompleteMovement, which is also the name of the separate
        /// member 25007. The two are different values.
        /// </summary>
        [EnumMember]
        [WebExpositor(ResourceId="IncompleteMovement")]
        IncompleteTraffic = 25001,
        
        [EnumMember]
        Delay = 181,
        
        [EnumMember]
        Hurry = 183,
        
        [EnumMember]
        Kasr = 180,

        [EnumMember]
        ServiceDelay = 30,
       
        [EnumMember]
        MovajahDelay = 31,

        [EnumMember]
        [WebExpositor(ResourceId="HourlyVacation")]
        HourlyMor = 25002,

        [EnumMember]
        [WebExpositor(ResourceId="HourlyMission")]
        HourlyMam = 25003,
        
        [EnumMember]
        Ezafe1 = 100,

        /// <summary>
        /// Ezafe2 is 2, far below Ezafe1 at 100, so numeric order does not follow the digit in the
        /// names.
        /// </summary>
        [EnumMember]
        Ezafe2 = 2,

        [EnumMember]
        HolidayWorking = 162,
        
        [EnumMember]
        NightWork = 163,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        DayAbsentState = 25004,
        /// <summary>
        /// From 25004 on, the values run one by one to 25020 in declaration order, continuing after
        /// HourlyMam at 25003.
        /// </summary>
        [EnumMember]
        FixDayAsNormImported = 25005,
        [EnumMember]
        IfReturnedKasrkarZero = 25006,
        [EnumMember]
        IncompleteMovement = 25007,
        [EnumMember]
        LeaveWorkValue = 25008,
        [EnumMember]
        LgWorkValue = 25009,
        [EnumMember]
        MissCard = 25010,
        [EnumMember]
        MissionWorkValue = 25011,
        [EnumMember]
        NetAbsentValue = 25012,
        [EnumMember]
        NetWorkWithoutCorrection = 25013,
        [EnumMember]
        NightTimeWorkValue = 25014,
        [EnumMember]
        Overtime1WorkValue = 25015,
        [EnumMember]
        Overtime2WorkValue = 25016,
        [EnumMember]
        Overtime3WorkValue = 25017,
        [EnumMember]
        Overtime4WorkValue = 25018,
        [EnumMember]
        ProcessStatus = 25019,
        [EnumMember]
        Rg1WorkValue = 25020
    }
}
