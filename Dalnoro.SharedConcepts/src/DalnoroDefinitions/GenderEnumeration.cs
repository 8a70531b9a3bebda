using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0.
    /// </summary>
    [DataContract]
    public enum GenderEnumeration : byte
    {
        [EnumMember]
        Male = 1,

        [EnumMember]
        Female = 2,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        Woman = 3
    }
}
