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
        Monitoring = 2
    }
}
