using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{

    /// <summary>
    /// EarlierTime is 0, the default.
    /// </summary>
    [DataContract]
    public enum HourlyCertificationTimeEnumeration : short
    {
        [EnumMember]
        EarlierTime = 0,


        [EnumMember]
        MiddleTime = 1,


        [EnumMember]
        WithoutReturn = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        ApplyOnLaw = 3,
        [EnumMember]
        Default = 4,
        [EnumMember]
        FirstAndLastExitTime = 5,
        [EnumMember]
        LastExitTime = 6,
        [EnumMember]
        NoChange = 7
    }
}
