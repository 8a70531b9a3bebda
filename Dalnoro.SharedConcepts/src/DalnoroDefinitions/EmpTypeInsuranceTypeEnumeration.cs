using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// Employee type codes as stored in Emp_Type. Type 3 is the hourly (card to card) contract,
    /// whose days are read from its cards (WorkFlows' Users and MorTime test Emp_Type == 3).
    /// </summary>
    [DataContract]
    public enum EmpTypeInsuranceTypeEnumeration : short
    {
        [EnumMember]
        CardToCardHourContract = 3
    }
}
