using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Sum is 0, the default.
    /// </summary>
    [DataContract]
    public enum KarkerdFunctionEnumeration:short
    {
        [EnumMember]
        Sum = 0,

        [EnumMember]
        Average = 1,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        [EnumMember]
        EmpMonthlySummation = 2,
        [EnumMember]
        Max = 3,
        [EnumMember]
        PerformanceGrading = 4,
        [EnumMember]
        Summation = 5
    }
}
