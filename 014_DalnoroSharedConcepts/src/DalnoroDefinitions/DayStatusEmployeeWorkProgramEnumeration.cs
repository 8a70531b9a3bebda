using System.Runtime.Serialization;
using Dalnoro.Common;
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Members take their values from DayStatusCalenEnumeration, so the numbers stay equal; Rasmi
    /// (500) is left out, and TatilShift adds 503.
    /// </summary>
    [DataContract]
    public enum DayStatusEmployeeWorkProgramEnumeration : short
    {
        
        [EnumMember]
        [WebExpositor(ResourceId = "Normal")]
        WorkDay = (short)DayStatusCalenEnumeration.Normal,
        
        [WebExpositor(ResourceId = "DayOff")]
        [EnumMember]
        Tatil = (short)DayStatusCalenEnumeration.Tatil,
 
        [EnumMember]
        [WebExpositor(ResourceId = "SpecialHoliday")]
        Khas = (short)DayStatusCalenEnumeration.Khas,

        [EnumMember]
        [WebExpositor(ResourceId = "ShiftHoliday")]
        TatilShift = 503,
        // The name the workflow data layer uses; its number is new (stored rows carry no such number yet).
        [EnumMember]
        Undefined = 504
    }
}
