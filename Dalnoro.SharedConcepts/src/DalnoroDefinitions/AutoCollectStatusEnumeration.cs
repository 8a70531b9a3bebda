using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Zero is Manual, so an unset status means manual collection.
    /// </summary>
    [DataContract]
    public enum AutoCollectStatusEnumeration : short
    {
        [EnumMember]
        Manual = 0,
        [EnumMember]
        AutoCollect = 1,
        [EnumMember]
        Monitoring = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Active = 3,
        [EnumMember]
        Enable = 4
    }
}
