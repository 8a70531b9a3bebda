using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0.
    /// </summary>
    [DataContract]
    public enum IsUniqueEnumeration : short
    {
        [EnumMember]
        WithGroup = 1,

        [EnumMember]
        Unique = 2,

        [EnumMember]
        Productivity = 3
    }
}
