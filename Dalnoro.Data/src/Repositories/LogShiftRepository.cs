/*
 * Insert records one shift's current state in the log tables. It builds the audit values from the
 * caller's shared parameters and change type, and runs the header insert first. It then runs the
 * three child inserts on the same open connection, and each of those picks up the new header id.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using System;
using Dapper;
using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Repositories
{
    public class LogShiftRepository : LogShiftBaseRepository, ILogShiftRepository
    {
        public LogShiftRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        public void Insert(short shiftNumber, SharedParameters sharedParameters, ChangeTypesForLog changeType)
        {
            int commandTimeOut = this._connectionFactory.GetCommandTimeout();
            using (var connection = this._connectionFactory.GetOpenConnection())
            {
                // With null sharedParameters, UserId becomes Guid.Empty, ApplicationId becomes 0
                // (the default enum value cast to int) and Username becomes null; ChangeDate is
                // local time, and Shift_No selects the source Shifts row.
                var conbinationSettingQueryParameters =
                    new
                    {
                        UserId = sharedParameters?.UserSerial ?? Guid.Empty,
                        ApplicationId = (int) (sharedParameters?.ApplicationType).GetValueOrDefault(),
                        ChangeDate = DateTime.Now,
                        Username = sharedParameters?.Username,
                        ChangeType = (Int16) changeType,
                        AdditionalInformation = string.Empty,                       
                        Shift_No= shiftNumber

                    };
                connection.Execute(CommandInsertLogShift, conbinationSettingQueryParameters, commandType: System.Data.CommandType.Text, commandTimeout: commandTimeOut);

                // The child commands reference only @Shift_No, so a smaller object with just that
                // name is enough.
                var shiftNumberParameters =
                    new
                    {
                        Shift_No = shiftNumber

                    };

                // These three calls must stay after the header insert, because each one takes its
                // LogShiftId from the identity value that insert generated.
                connection.Execute(CommandInsertLogShiftPart, shiftNumberParameters, commandType: System.Data.CommandType.Text, commandTimeout: commandTimeOut);
                connection.Execute(CommandInsertLogShiftRestPart, shiftNumberParameters, commandType: System.Data.CommandType.Text, commandTimeout: commandTimeOut);
                connection.Execute(CommandInsertLogShiftOverTime, shiftNumberParameters, commandType: System.Data.CommandType.Text, commandTimeout: commandTimeOut);
            }
        }
    }
}
