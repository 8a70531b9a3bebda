using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// The daily rows' key lookup and write commands; stay out: their pieces (DailyWorkRepository
    /// .DailyUpdateCommand, .HourlyInsertCommand, .HourlyUpdateCommand and .KeysAndDayStatus) read
    /// another version's calculation DTO (EmployeeCode, GetAllDaysInProgramInterval, DailyWork,
    /// ExternalSchedulingStatusOfDay...), QueryExecutor, OvertimeHourlySetting and a key procedure
    /// (NewDailyWorkKey.SpSpecialForCurrentWork) that stand nowhere.
    /// </summary>
    public partial interface IDailyWorkRepository
    {
        /// <summary>
        /// Looks up existing daily work keys for hourly employees' work data.
        /// </summary>
        List<NewDailyWorkKey> GetByKey(List<NewCalculationHourlyEmployeeWorkData> allEmployeeWorkData);

        List<NewDailyWorkKey> GetByKey(List<NewCalculationEmployeeWorkData> allEmployeeWorkData);

        /// <summary>
        /// Builds SQL text rather than executing it; indexOfDay selects which day of the employee's
        /// data is written.
        /// </summary>
        string GetInsertCommand(NewCalculationEmployeeWorkData employeeWorkData, int indexOfDay);

        string GetUpdateCommand(NewCalculationEmployeeWorkData employeeWorkData, int indexOfDay);

        /// <summary>
        /// Hourly overload of the same statement builder.
        /// </summary>
        string GetInsertCommand(NewCalculationHourlyEmployeeWorkData employeeWorkData, int indexOfDay);

        string GetUpdateCommand(NewCalculationHourlyEmployeeWorkData employeeWorkData, int indexOfDay);
    }
}
