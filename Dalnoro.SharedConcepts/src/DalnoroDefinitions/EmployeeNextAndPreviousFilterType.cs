using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// None is 0, the default, so filtering is off unless set.
    /// </summary>
    [DataContract]
    public enum EmployeeNextAndPreviousFilterType:short
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        ManuallWork = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        All = 2,
        [EnumMember]
        AllEmployee = 3,
        [EnumMember]
        CurrentEmployees = 4,
        [EnumMember]
        IsNotActive = 5,
        [EnumMember]
        List = 6
    }
}
