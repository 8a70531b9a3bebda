using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The values run 1 to 4, and there is no member for 0.
    /// </summary>
    [DataContract]
    public enum DayTypeEnumeration : short
    {
        [EnumMember]
        Normal = 1,
        
        [EnumMember]
        Thursday = 2,

        [EnumMember]
        NoramlRz = 3,

        [EnumMember]
        ThursdayRz = 4
    }
}
