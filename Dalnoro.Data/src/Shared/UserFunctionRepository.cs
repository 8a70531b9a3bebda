/*
 * Reads and writes user-function rows through Dapper, using SQL text from
 * UserFunctionsBaseRepository. Each method opens its own connection from the factory, makes one
 * Dapper call with the factory's command timeout, and disposes the connection before returning.
 * The two searches write the user ids straight into the SQL text. The flag search also writes in
 * one bitwise test on [F6] for each set flag.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Common;
using System.Data;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using System.Linq;
using Dapper;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Text;
using Dalnoro.Data.Shared;


namespace Dalnoro.Data.Shared
{
        public class UserFunctionRepository : UserFunctionsBaseRepository, IUserFunctionRepository
    {
                public UserFunctionRepository(IConnectionFactory connectionFactory)
                        : base(connectionFactory)
        {

        }
			        
       #region Methods

        #region GeneralMethods

        public void Insert(List<NewUserFunction> entities)
        {
                        using (var conn = _connectionFactory.GetConnection())
            {
				                 // Dapper runs CommandInsert once for each list element and no
				                 // transaction is passed, so rows written before a failing one
				                 // remain.
				                 conn.Execute(CommandInsert, entities, null, _connectionFactory.GetCommandTimeout(), commandType : CommandType.Text);
            }

        }

        public void Update(List<NewUserFunction> entities)
        {
                        using (var conn = _connectionFactory.GetConnection())
            {
				                 // Runs once per element in the same way as Insert, binding each
				                 // entity's properties to CommandUpdate.
				                 conn.Execute(CommandUpdate, entities, null, _connectionFactory.GetCommandTimeout(), commandType : CommandType.Text);
            }

        }

        public void Delete(List<int> ids)
        {
                        using (var conn = _connectionFactory.GetConnection())
            {
				                 // The list is bound as @Ids, and Dapper expands it for the
				                 // command.
				                 conn.Execute(CommandDelete, new { Ids = ids }, null, _connectionFactory.GetCommandTimeout(), commandType : CommandType.Text);
            }

        }
        #endregion GeneralMethods

        #region CustomMethods
		        public List<NewUserFunction> SearchInUserFunctionsWithAllFlags(List<Guid> userIds, ApplicationEnum applicationId)
        {
            // The ids are quoted and written into the SQL text as a comma-separated list rather
            // than bound as parameters; no ids give IN (NULL), which matches no row.
            string userIdsStr = userIds.Count == 0 ? "NULL" : String.Join(", ", userIds.Select(userId => "'" + userId.ToString() + "'"));

            StringBuilder appFilter = new StringBuilder();
            appFilter.Append(" AND ( ");
            // Each flag that GetTrueFlags returns becomes one "[F6] & n > 0" test, and the tests
            // are joined with AND, so a row must carry every flag. For example, flags 2 and 8 give
            // " AND ( [F6] & 2 > 0\n AND \n[F6] & 8 > 0 ) ". In T-SQL, & binds tighter than >, so
            // each test reads ([F6] & n) > 0.
            var values = EnumHelper.GetTrueFlags(applicationId);
            List<string> statementsList = new List<string>();
            foreach (ApplicationEnum value in values)
            {
                int appInteger = (int)value;
                statementsList.Add("[F6] & " + appInteger + " > 0");
            }
            appFilter.Append(String.Join("\n AND \n", statementsList));
            appFilter.Append(" ) ");
            using (var conn = _connectionFactory.GetConnection())
            {
                                   // The id list fills {0} and the flag condition fills {1} of
                                   // CommandSelectForUsersAndApplication; no parameter object is
                                   // passed.
                                   return conn.Query<NewUserFunction>(String.Format(CommandSelectForUsersAndApplication, userIdsStr, appFilter.ToString()), commandTimeout : _connectionFactory.GetCommandTimeout(), commandType : CommandType.Text).ToList();
            }
        }

        public List<NewUserFunction> SearchInUserFunctions(List<Guid> userIds)
        {
            // Builds the same literal id list as the flag search, giving NULL for an empty list.
            string userIdsStr = userIds.Count == 0 ? "NULL" : String.Join(", ", userIds.Select(userId => "'" + userId.ToString() + "'"));
            using (var conn = _connectionFactory.GetConnection())
            {
                                   return conn.Query<NewUserFunction>(String.Format(CommandSelectForUsers, userIdsStr), commandTimeout : _connectionFactory.GetCommandTimeout(), commandType : CommandType.Text).ToList();
            }
        }

        #endregion CustomMethods
        #endregion  Methods
    }
}
