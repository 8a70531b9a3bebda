using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Zero is Employee, so an unset cache type selects it.
    /// </summary>
    [DataContract]
    public enum CacheTypeEnumeration : short
    {
        [EnumMember]
        Employee = 0,
        [EnumMember]
        ParamFile = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        CardGateAccess = 2,
        [EnumMember]
        DalnoroConfig = 3,
        [EnumMember]
        User = 4
    }
}
