using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Zero is None, so an unset domain grants no domain.
    /// </summary>
    [DataContract]
    public enum AccessDomainEnumeration : short
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Admin = 1,
        [EnumMember]
        OnlySelf = 2,
        [EnumMember]
        OnlySelfSection = 3,
        [EnumMember]
        AllSections = 4,
        [EnumMember]
        SomeSections = 5,
        [EnumMember]
        SomeEmployees = 6,
        [EnumMember]
        selfApplication = 7
    }
}
