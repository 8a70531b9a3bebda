using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Members carry EnumMember but the type has no DataContract attribute.
    /// </summary>
    public enum AccessLevelEnumeration : short
    {
        [EnumMember] OnlyView = 1,
        [EnumMember] ViewAndEdit = 2,
        [EnumMember] OnlyWorkFlow = 3,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember] Select = 4
    }
}
