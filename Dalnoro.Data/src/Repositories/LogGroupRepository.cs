/*
 * Logs the current state of one group by running the inherited insert-select on a new connection.
 * It fills the audit parameters from the caller's shared parameters and the given change type.
 */
using System;
using System.Data;
using Dapper;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public class LogGroupRepository : LogGroupBaseRepository, ILogGroupRepository
    {
        public LogGroupRepository(Assets.IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Missing values fall back rather than fail: no UserSerial gives Guid.Empty, no
        /// ApplicationType gives the enum's default value cast to int, and AdditionalInformation is
        /// always empty. ChangeDate is the local time of the machine running this code. The row
        /// count from Execute is discarded, so an unknown group number goes unnoticed.
        /// </summary>
        public void Insert(short groupNumber, SharedParameters sharedParameters, ChangeTypesForLog changeType)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsertGroup, new
                {
                    UserId = sharedParameters.UserSerial.GetValueOrDefault(Guid.Empty),
                    ApplicationId = (int) sharedParameters.ApplicationType.GetValueOrDefault(),
                    ChangeDate = DateTime.Now,
                    Username = sharedParameters.Username,
                    ChangeType = (short) changeType,
                    AdditionalInformation = string.Empty,
                    Grp_No = groupNumber
                }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
