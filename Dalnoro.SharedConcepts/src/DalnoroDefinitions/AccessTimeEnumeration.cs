using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Starts at 1; zero is not a defined access time.
    /// </summary>
    [DataContract]
    public enum AccessTimeEnumeration : short
    {
        [EnumMember]
        Free = 1,

        [EnumMember]
        InShift = 2,

        [EnumMember]
        InDayInterval = 3,

        [EnumMember]
        InWeekDayAccessChart = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        AccessWithUserAccessGroup = 5,
        [EnumMember]
        OnlyAccessCurrentDayIsPossible = 6
    }
}
