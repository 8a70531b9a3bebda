using System.Runtime.Serialization;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    /// <summary>
    /// Zero means NotFound, so a default value reads as a day outside all loaded ranges. The other
    /// values follow before, in and after order.
    /// </summary>
    [DataContract(Name = "CalculationDayPlaceEnumeration")]
    public enum CalculationDayPlaceEnumeration : short
    {

        [EnumMember(Value = "NotFound")]
        NotFound = 0,

        [EnumMember(Value = "InBeforeIntervalData")]
        InBeforeIntervalData = 1,

        [EnumMember(Value = "InIntervalData")]
        InIntervalData = 2,

        [EnumMember(Value = "InAfterIntervalData")]
        InAfterIntervalData = 3,

        [EnumMember(Value = "FirstDayOfProcess")]
        FirstDayOfProcess = 4,

        [EnumMember(Value = "LastDayOfProcess")]
        LastDayOfProcess = 5
    }
}
