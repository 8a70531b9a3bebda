/*
 * Provides Dapper-based batch insert, update and delete, plus Guid-filtered selects, for rows
 * shaped as NewUserEmployee. An abstract base holds the SQL templates for [dbo].[FUDef] and the
 * aliases that map its columns onto property names. Each repository method opens its own
 * connection from the injected factory and runs one command with the factory's timeout and no
 * transaction. It then disposes the connection before returning. The selects put a quoted Guid
 * list into an IN clause with string.Format, and two of them put an extra filter into a second
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Shared
{
    public class UserEmployeeRepository : UserEmployeesBaseRepository, IUserEmployeeRepository
    {
        public UserEmployeeRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        public void Insert(List<NewUserEmployee> entities)
        {

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Dapper runs CommandInsert once for each list element, binding its properties by
                // name; with no transaction, rows already written stay if a later one fails.
                connection.Execute(CommandInsert, entities, commandType: CommandType.Text, transaction: null, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Update(List<NewUserEmployee> entities)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Runs once per element like Insert, so an empty list executes nothing.
                connection.Execute(CommandUpdate, entities, commandType: CommandType.Text, transaction: null, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Delete(List<int> ids)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Dapper expands the Ids list into one parameter per element for the IN clause of
                // CommandDelete.
                connection.Execute(CommandDelete, new {Ids = ids}, commandType: CommandType.Text, transaction: null, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public List<NewUserEmployee> GetUserEmployees(List<Guid> userIds, ApplicationEnum applicationId)
        {
            // The quoted, joined ids fill the {0} slot of the IN list in the select template; no
            // ids give IN (NULL), which matches no row.
            var userIdsCommaSeparated = userIds.Count == 0 ? "NULL" : string.Join(", ", userIds.Select(g => "'" + g.ToString() + "'"));

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // The second format slot receives an extra AND condition on [F5] built from
                // applicationId; buffered reading loads every row before the connection is
                // disposed.
                return connection.Query<NewUserEmployee>(string.Format(CommandSelectForUsersAndApplication, userIdsCommaSeparated, " AND [F5] = " + applicationId.ToString()), null, commandType: CommandType.Text, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        public List<NewUserEmployee> SearchInUserEmployeesWithAllFlags(List<Guid> userIds, ApplicationEnum applicationId)
        {
            // Same quoting as GetUserEmployees: ids a and b become 'a', 'b', and an empty list
            // becomes NULL.
            var userIdsCommaSeparated = userIds.Count == 0 ? "NULL" : string.Join(", ", userIds.Select(g => "'" + g.ToString() + "'"));

            var sb = new StringBuilder();
            sb.Append(" AND ( ");

            var details = new List<string>();
            // applicationId only supplies its enum type; each defined member adds one bitwise
            // test. With members 1, 2 and 4 the filter reads AND ( [F5] & 1 > 0 AND [F5] & 2 > 0
            // AND [F5] & 4 > 0 ), matching only rows whose [F5] has every member's bits set.
            foreach (Enum value in Enum.GetValues(applicationId.GetType()))
            {
                details.Add(string.Format("[F5] & {0} > 0", Convert.ToInt32(value)));
            }
            sb.Append(string.Join("\n AND \n", details));

            sb.Append(" ) ");

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // The StringBuilder is formatted through its ToString into the second slot.
                return connection.Query<NewUserEmployee>(string.Format(CommandSelectForUsersAndApplication, userIdsCommaSeparated, sb), null, commandType: CommandType.Text, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        public List<NewUserEmployee> SearchInUserEmployees(List<Guid> userIds)
        {
            var userIdsCommaSeparated = userIds.Count == 0 ? "NULL" : string.Join(", ", userIds.Select(g => "'" + g.ToString() + "'"));

            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // Uses the template with only the IN slot, so no application filter applies.
                return connection.Query<NewUserEmployee>(string.Format(CommandSelectForUsers, userIdsCommaSeparated), null, commandType: CommandType.Text, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }
    }

    /// <summary>
    /// Holds the connection factory and the SQL text for [dbo].[FUDef]; the aliases in the select
    /// lists let Dapper map result columns to properties named Id, UserId, FunctionId, AccessType
    /// and ApplicationId.
    /// </summary>
    public abstract class UserFunctionsBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// The {0} slot must receive a ready-made, comma-separated list of SQL literals, since the
        /// text goes through string.Format rather than parameters.
        /// </summary>
        protected const string CommandSelectForUsers = " SELECT\t\t\n   " + SelectIdColumn
            + "\n , " + SelectUserIdColumn
            + "\n , " + SelectFunctionIdColumn
            + "\n , " + SelectAccessTypeColumn
            + "\n , " + SelectApplicationIdColumn
            + "\n \tFROM [dbo].[FUDef] AS fud\n \tWHERE  \t[F1]  IN  ({0})";

        /// <summary>
        /// {1} follows the WHERE condition directly, so any text placed there must begin with AND
        /// or another continuation of that condition.
        /// </summary>
        protected const string CommandSelectForUsersAndApplication = " SELECT\t\t\n   " + SelectIdColumn
            + "\n , " + SelectUserIdColumn
            + "\n , " + SelectFunctionIdColumn
            + "\n , " + SelectAccessTypeColumn
            + "\n , " + SelectApplicationIdColumn
            + "\n \tFROM [dbo].[FUDef] AS fud\n \tWHERE  \t[F1]  IN  ({0})\n \t{1}\t";

        /// <summary>
        /// Parameters bind by name to properties of each object passed to Execute; [F2] and [F4]
        /// are filled by RAND() on the server, not from the object.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[FUDef]\n (\n   [F1]\n , [F2]\n , [F3]\n , [F4]\n , [F5]\n , [F6]\n )\n VALUES\n (\n   @UserId\n , RAND() \n , @FunctionId\n , RAND() \n , @AccessType\n , @ApplicationId\n )";

        /// <summary>
        /// Rows are located by the [F1] and [F3] pair, so every row sharing both values receives
        /// the new [F5] and [F6].
        /// </summary>
        protected const string CommandUpdate = " UPDATE\t\t[dbo].[FUDef]\n SET \n    [F2] = RAND() \n   ,[F4] = RAND() \n   ,[F5] = @AccessType\n   ,[F6] = @ApplicationId\n \tWHERE  \t[F1]  = @UserId\n \tAND  \t[F3]  = @FunctionId";

        /// <summary>
        /// Written without parentheses because Dapper supplies them when it expands a list
        /// parameter.
        /// </summary>
        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[FUDef]\n \tWHERE  \t[Id] IN  @Ids";

        internal const string IdColumn = "Id";
        /// <summary>
        /// Each Select*Column pairs a stored column with the alias that Dapper matches to a
        /// property name.
        /// </summary>
        internal const string SelectIdColumn = "[Id] AS " + IdColumn;

        internal const string UserIdColumn = "UserId";
        internal const string SelectUserIdColumn = "[F1] AS " + UserIdColumn;
        internal const string FunctionIdColumn = "FunctionId";
        internal const string SelectFunctionIdColumn = "[F3] AS " + FunctionIdColumn;
        internal const string AccessTypeColumn = "AccessType";
        internal const string SelectAccessTypeColumn = "[F5] AS " + AccessTypeColumn;
        internal const string ApplicationIdColumn = "ApplicationId";
        internal const string SelectApplicationIdColumn = "[F6] AS " + ApplicationIdColumn;

        protected UserFunctionsBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
