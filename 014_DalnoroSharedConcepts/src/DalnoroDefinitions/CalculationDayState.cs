using System.Runtime.Serialization;
using Dalnoro.Common;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Codes 1 to 6 mirror CalculationDayAbsentStateEnumeration; Incomplete shows under another
    /// resource name.
    /// </summary>
    [DataContract]
    public enum CalculationDayState:byte
    {
        [EnumMember]
        Normal=0,
        [EnumMember]
        IsAbsentDueToNoTrafficInWorkDay=1,
        [EnumMember]
        IsAbsentDueToOneCardInWorkDay=2,
        [EnumMember]
        IsAbsentDueToExtraAbsentInWorkDay=3,
        [EnumMember]
        IsAbsentDueToExtraMorInWorkDay=4,
        [EnumMember]
        IsAbsentDueToAfterGhHoliday=5,
        [EnumMember]
        IsAbsentDueToBainGhHoliday=6,
        [EnumMember]
        [WebExpositor(ResourceId = "IncompleteMovement")]
        Incomplete=7,
        [EnumMember]
        NotEmployee =8   
    }
}
