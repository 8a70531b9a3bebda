using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// EmployeeNumber is 0, the default grouping.
    /// </summary>
    [DataContract]
    public enum KarkerdGroupingFieldEnumeration:short
    {
        [EnumMember]
        EmployeeNumber = 0,

        [EnumMember]
        SectionNumber = 1,

        [EnumMember]
        GroupNumber = 2
    }
}
