/*
 * Fetches daily-work key rows for every employee and day in a calculation batch, and turns per-day
 * calculation data into short status codes. Each GetByKey overload walks every employee's program
 * interval and packs one token per day into a single comma-joined parameter. It then makes one
 * stored-procedure call through Dapper for the whole batch. The two static helpers read only their
 * arguments and share no state with the queries.
 */
namespace Dalnoro.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using Dapper;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.Common;

    public partial class DailyWorkRepository : DailyWorkBaseRepository, IDailyWorkRepository
    {
        /// <summary>
        /// Both overloads build the same parameter and call the same procedure, so a change to the
        /// token format must be made in both.
        /// </summary>
        public List<NewDailyWorkKey> GetByKey(List<NewCalculationHourlyEmployeeWorkData> allEmployeeWorkData)
        {
            var outputs = new List<NewDailyWorkKey>();

            // A null or empty list returns the empty result without opening a connection.
            if(allEmployeeWorkData.IsCollectionNullOrEmpty()) return outputs;


            var sb = new StringBuilder();
            foreach (var employeeWorkData in allEmployeeWorkData)
            {
                var allDays = employeeWorkData.GetAllDaysInProgramInterval();
                foreach (var day in allDays)
                {
                    var dayRelatedData = employeeWorkData.GetDayRelatedData(day);
                    // Every token starts with a comma so the loop needs no first-item check; two
                    // days for employee E1 give ",E1%<day1>,E1%<day2>", with the day rendered by
                    // ToConcurrencyModeString.
                    sb.AppendFormat(",{0}%{1}"
                        , employeeWorkData.EmployeeCode
                        , dayRelatedData.CurrentDay.ToConcurrencyModeString()
                        );
                }
            }

            // Employees whose intervals hold no days leave the builder empty, so no query runs and
            // the empty list is returned.
            if (sb.Length > 1)
            { 
                var str = sb.ToString(1, sb.Length - 1); //extra comma in the beginning

                // The connection comes from the injected factory and is disposed after ToList has
                // materialized the rows inside the using block.
                using (var connection = _connectionFactory())
                {
                    outputs = connection.Query<NewDailyWorkKey>(NewDailyWorkKey.SpSpecialForCurrentWork
                            , new { EmpDays = str }
                            , commandType: CommandType.StoredProcedure
                            , commandTimeout: _commandTimeOut)
                        .ToList();
                }
            }


            return outputs;
        }



        /// <summary>
        /// Same steps as the hourly overload, for the non-hourly work-data type.
        /// </summary>
        public List<NewDailyWorkKey> GetByKey(List<NewCalculationEmployeeWorkData> allEmployeeWorkData)
        {
            var outputs = new List<NewDailyWorkKey>();

            if(allEmployeeWorkData.IsCollectionNullOrEmpty()) return outputs;



            var sb = new StringBuilder();
            foreach (var employeeWorkData in allEmployeeWorkData)
            {
                var allDays = employeeWorkData.GetAllDaysInProgramInterval();
                foreach (var day in allDays)
                {
                    var dayRelatedData = employeeWorkData.GetDayRelatedData(day);
                    sb.AppendFormat(",{0}%{1}"
                        , employeeWorkData.EmployeeCode
                        , dayRelatedData.CurrentDay.ToConcurrencyModeString()
                        );
                }
            }

            if (sb.Length > 1)
            { 
                var str = sb.ToString(1, sb.Length - 1); //extra comma in the beginning

                using (var connection = _connectionFactory())
                {
                    outputs = connection.Query<NewDailyWorkKey>(NewDailyWorkKey.SpSpecialForCurrentWork
                            , new { EmpDays = str }
                            , commandType: CommandType.StoredProcedure
                            , commandTimeout: _commandTimeOut)
                        .ToList();
                }
            }


            return outputs;
        }




        /// <summary>
        /// Returns null when there is no day data or no external scheduling status; otherwise
        /// returns a short code taken from either the external status or the employee's own day
        /// state.
        /// </summary>
        private static short? GetDayStatusNullable(NewCalculationDayRelatedDataInInterval dayRelatedData)
        {
            short? stateful = null;
            if (dayRelatedData != null)
            {
                DayStatusEmployeeWorkProgramEnumeration? externalStatus = dayRelatedData.ExternalSchedulingStatusOfDay;
                if (externalStatus != null)
                {
                    externalStatus = dayRelatedData.ExternalSchedulingStatusOfDay;
                    // The enum's default, its zero value, sends the code to the employee's own
                    // StateOfEmployeeDay, while any other external value is returned as its
                    // numeric code.
                    if (externalStatus == default(DayStatusEmployeeWorkProgramEnumeration))
                    {
                        stateful = Convert.ToInt16(dayRelatedData.StateOfEmployeeDay);
                    }
                    else
                    {
                        externalStatus = dayRelatedData.ExternalSchedulingStatusOfDay;
                        stateful = (short)externalStatus;
                    }
                }
            }

            return stateful;
        }


        /// <summary>
        /// Returns the final absent state as its numeric code, except that Absent on a day flagged
        /// Immediate becomes FullAbsence; any other state, or Absent without the flag, is returned
        /// unchanged.
        /// </summary>
        private static Int16 ResolveAbsentDayCode(NewCalculationDayRelatedDataInInterval dayRelatedData
            , NewCalculationDailyWorkParameterFinal dailyWorkParameter)
        {
            Int16 output = (short) dailyWorkParameter.DailyAbsentStateFinal;
            if(dailyWorkParameter.DailyAbsentStateFinal == CalculationDayAbsentStateEnumeration.Absent)
            {
                if (dayRelatedData.HasBit(CalculationProcessFlags.Immediate))
                {
                    output = (short) CalculationDayAbsentStateEnumeration.FullAbsence;
                }
            }

            return output;
        }
    }
}
