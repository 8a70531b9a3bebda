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
        WithoutReturn = 2
    }
}
