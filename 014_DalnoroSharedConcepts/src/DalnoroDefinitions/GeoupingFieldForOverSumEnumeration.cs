using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// There is no member for 0.
    /// </summary>
    [DataContract]
    public enum GeoupingFieldForOverSumEnumeration:int
    {
        [EnumMember]
        Employee = 1,

        [EnumMember]
        Section = 2,

        [EnumMember]
        Group = 3,

        [EnumMember]
        Date = 4
    }
}
