using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts
{
    /// <summary>
    /// Employee type codes as stored in Emp_Type, the codes of Constants' EmpType*ContractCode.
    /// </summary>
    public enum EmployeeTypeEnum
    {
        Official = Constants.EmpTypeOfficialContractCode,
        Contract = Constants.EmpTypeTempContractCode,
        Hourly = Constants.EmpTypeHourlyContractCode,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        Hour = 3,
        PashtibanSayer = 4,
        // Names the other parts use that this enumeration lacked; their numbers are new.
        HourlyManPower = 5,
        MonthlyManPower = 6
    }
}
