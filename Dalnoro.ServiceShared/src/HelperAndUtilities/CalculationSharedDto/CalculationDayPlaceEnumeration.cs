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
        LastDayOfProcess = 5,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        AfterInterval = 6,
        BeforeInterval = 7,
        CurrentIntervalData = 8,
        DayLocateInBeforeMonth = 9,
        DayLocateInCurrentMonth = 10,
        DayLocateInNextMonth = 11,
        FutureIntervalData = 12,
        InInterval = 13,
        InOut = 14,
        IsAfterIntervalRange = 15,
        IsInIntervalRange = 16,
        NoPlace = 17,
        Nothing = 18,
        OutAfter = 19,
        OutOfRangeEnd = 20,
        OutOfRangeStart = 21,
        PastIntervalData = 22,
        TimeUndefined = 23,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        None = 24
    }
}
