using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0.
    /// </summary>
    [DataContract]
    public enum FixKarEnumeration : short
    {
        [EnumMember]
        AsTraffic = 1,
        
        [EnumMember]
        Manual = 2,
        
        [EnumMember]
        Complete = 3
    }
}
