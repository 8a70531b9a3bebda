using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Despite the name these are sequential codes, not bit flags, so they cannot be combined.
    /// </summary>
    [DataContract]
    public enum CalculationProcessFlags
    {        
        [EnumMember]
        IncompleteDataFile=0,
        [EnumMember]
        NotAnEmployeeInThisDate=1,
        [EnumMember]
        NotInCalculationDateRange=2,
        [EnumMember]
        ErrorOnInProCall=3,
        [EnumMember]        
        ErrorOnOutProCall=4,
        [EnumMember]
        ErrorOnDayProCall=5,
        [EnumMember]
        ErrorOnMonthProCall=6
    }
}
