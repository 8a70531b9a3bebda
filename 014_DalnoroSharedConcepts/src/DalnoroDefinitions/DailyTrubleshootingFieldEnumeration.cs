using System.Runtime.Serialization;

using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Values are not in order and range from 2 to 25001; the three 250xx values sit apart from the
    /// low codes.
    /// </summary>
    [DataContractAttribute]
    public enum DailyTrubleshootingFieldEnumeration : short
    {
        [EnumMember]
        Absent = 182,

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
        /// Ezafe2 is 2, unlike Ezafe1 at 100, so ordering by value puts it first.
        /// </summary>
        [EnumMember]
        Ezafe2 = 2,

        [EnumMember]
        HolidayWorking = 162,
        
        [EnumMember]
        NightWork = 163
    }
}
