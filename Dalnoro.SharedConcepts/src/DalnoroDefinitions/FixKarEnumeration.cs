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
        Complete = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Fix = 4,
        [EnumMember]
        ManualFix = 5,
        [EnumMember]
        NotFix = 6,
        [EnumMember]
        PersonnelFlexibled = 7
    }
}
