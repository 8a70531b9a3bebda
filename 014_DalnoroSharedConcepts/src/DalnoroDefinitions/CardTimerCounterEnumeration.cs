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
        None = 2
    }
}
