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
        Date = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EMP = 5,
        [EnumMember]
        Emp_No = 6,
        [EnumMember]
        ExpMDef_No = 7,
        [EnumMember]
        SEC = 8,
        [EnumMember]
        UnitEmp_No = 9,
        [EnumMember]
        WeekAndYear = 10
    }
}
