using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Timer is 0, so it is the default when a card field is never set.
    /// </summary>
    [DataContract]
    public enum CardTimerCounterEnumeration : short
    {
        [EnumMember]
        Timer = 0,
        [EnumMember]
        Counter=1,
        [EnumMember]
        None = 2,
        [EnumMember]
        Both = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Alternative = 4,
        [EnumMember]
        Detail = 5,
        [EnumMember]
        Monthly = 6,
        [EnumMember]
        Time = 7,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CounterAmount = 8,
        [EnumMember]
        LoanAmount = 9
    }
}
