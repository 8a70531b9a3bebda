/*
 * Reads, inserts, updates and deletes rows of the DeviceDeactiveTime table through Dapper. The
 * abstract base holds the connection factory and the SQL text, which is assembled at compile time
 * from the column-name constants. The derived repository opens a new connection for each call,
 * runs one text command with the factory's timeout, and disposes the connection when the call
 * ends. Rows are identified only by Id, which Update and Delete match on and Insert never writes.
 */
#region Namespace

using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Collections.Generic;
using System.Data;
using System.Linq;

#endregion

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Shares the connection factory and SQL constants with the derived repository, so every
    /// command there is built from the same column names.
    /// </summary>
    public abstract class DeviceDeactiveTimeBaseRepository
    {
        #region Fields

        /// <summary>
        /// Supplies both the connection and the command timeout for every call.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #endregion
        #region Constructor

        protected DeviceDeactiveTimeBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion

        #region Column Names

        internal const string IdColumn = "Id";
        internal const string StartTimeColumn = "StartTime";
        internal const string EndTimeColumn = "EndTime";

        #endregion

        #region SelectColumns

        /// <summary>
        /// The aliases match the property names so that Dapper maps each selected column onto
        /// NewDeviceDeactiveTime.
        /// </summary>
        internal const string SelectId = "[Id] AS Id";
        internal const string SelectStartTime = "[StartTime] AS StartTime";
        internal const string SelectEndTime = "[EndTime] AS EndTime";

        #endregion

        #region Commands

        /// <summary>
        /// Has no WHERE clause, so a query with it returns the whole table.
        /// </summary>
        protected const string CommandSelect = " SELECT\t\t\n   " + SelectId +
                                               "\n , " + SelectStartTime +
                                               "\n , " + SelectEndTime +
                                               "\n\tFROM [dbo].[DeviceDeactiveTime] AS dd";

        /// <summary>
        /// Id is left out of the column list, so any Id set on the entity is ignored on insert.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[DeviceDeactiveTime]" +
                                               "\n (" +
                                               "\n   [" + StartTimeColumn + "]" +
                                               "\n , [" + EndTimeColumn + "]" +
                                               "\n )" +
                                               "\n VALUES" +
                                               "\n (" +
                                               "\n   @" + StartTimeColumn +
                                               "\n , @" + EndTimeColumn +
                                               "\n )";

        protected const string CommandUpdate = " UPDATE\t\t[dbo].[DeviceDeactiveTime]" +
                                               "\n SET " +
                                               "\n  [" + StartTimeColumn + "] = @" + StartTimeColumn +
                                               "\n ,[" + EndTimeColumn + "] = @" + EndTimeColumn +
                                               "\n WHERE [" + IdColumn + "] = @" + IdColumn;

        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[DeviceDeactiveTime]" +
                                               "\n WHERE [" + IdColumn + "] = @" + IdColumn;

        #endregion
    }

    public class DeviceDeactiveTimeRepository : DeviceDeactiveTimeBaseRepository, IDeviceDeactiveTimeRepository
    {
        #region Constructor

        public DeviceDeactiveTimeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// buffered: true reads every row before the using block disposes the connection; an empty
        /// table gives an empty list.
        /// </summary>
        public List<NewDeviceDeactiveTime> GetAll()
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                return dbConnection.Query<NewDeviceDeactiveTime>(CommandSelect,
                                                                 buffered: true,
                                                                 commandTimeout: _connectionFactory.GetCommandTimeout(),
                                                                 commandType: CommandType.Text)
                    .ToList();
            }
        }

        public void Insert(NewDeviceDeactiveTime entity)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandInsert, entity,
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// The affected-row count that Execute returns is discarded, so an Id that matches no row
        /// goes unnoticed by the caller.
        /// </summary>
        public void Update(NewDeviceDeactiveTime entity)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                dbConnection.Execute(CommandUpdate, entity,
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        public void Delete(int id)
        {
            using (var dbConnection = _connectionFactory.GetConnection())
            {
                // The anonymous object exists only to supply the @Id parameter.
                dbConnection.Execute(CommandDelete, new { Id = id },
                                     commandTimeout: _connectionFactory.GetCommandTimeout(),
                                     commandType: CommandType.Text);
            }
        }

        #endregion
    }
}
