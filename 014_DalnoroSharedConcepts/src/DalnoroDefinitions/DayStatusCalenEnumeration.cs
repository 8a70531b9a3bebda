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
        [EnumMember]
        [WebExpositor(ResourceId = "OfficialHoliday")]
        Rasmi = 500,
        
        [WebExpositor(ResourceId = "DayOff")] 
        [EnumMember] 
        Tatil = 501,

        [EnumMember]
        [WebExpositor(ResourceId = "SpecialHoliday")]
        Khas = 502,

        [EnumMember]
        RamezanNormalDay = 503,

        [EnumMember]
        RamezanHoliday = 504
    }
}
