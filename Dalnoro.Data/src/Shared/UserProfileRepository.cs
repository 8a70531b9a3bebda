/*
 * Reads and writes user profile rows with Dapper, opening and disposing one connection from the
 * factory in each method and using the factory's command timeout. Search and GetCount fill
 * placeholders in inherited SQL text with a where clause built from the filter, plus a sort
 * statement for Search. The filter object is also passed as the parameter object, so its
 * properties bind to the clause's placeholders. Insert and Update prepare each entity before
 * running one command over the whole list, and GetUserProfileByKey sends a list of composite keys
 * to a stored procedure.
 */
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// The command text, SortColumns, BuildWhereClause and AddInsertParameters are not declared
    /// here and come from UserProfileBaseRepository.
    /// </summary>
    public class UserProfileRepository : UserProfileBaseRepository,IUserProfileRepository
    {
        public UserProfileRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// CommandSelect gets the where clause, built with the alias up, in slot 0 and the sort
        /// statement in slot 1. With a null searchInfo both slots are empty and no parameters are
        /// sent, so the query runs with no filter or sort.
        /// </summary>
        public List<NewUserProfile> Search(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
                if (searchInfo != null)
                    return connection.Query<NewUserProfile>(string.Format(CommandSelect,
                        BuildWhereClause(searchInfo.Filter, "up"),
                        searchInfo.GetSortStatement(SortColumns, "")),
                        searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                else
                    return connection.Query<NewUserProfile>(string.Format(CommandSelect, string.Empty, string.Empty),
                        null, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
        }

        /// <summary>
        /// CommandSelectCount uses the same where clause as Search, but its second slot is always
        /// empty because a count needs no sort.
        /// </summary>
        public int GetCount(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                string filterStr = BuildWhereClause(searchInfo.Filter, "up");
                using (IDbConnection connection = _connectionFactory.GetConnection())
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, filterStr, string.Empty),
                        searchInfo.Filter,
                        commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
            // Reached only when searchInfo is null, so every row is counted.
            using (IDbConnection connection = _connectionFactory.GetConnection())
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty, string.Empty),
                    null,
                    commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        /// <summary>
        /// Passing the list as the parameter makes Dapper run CommandInsert once per element, after
        /// AddInsertParameters has prepared each element.
        /// </summary>
        public void Insert(List<NewUserProfile> entities)
        {
            foreach (var item in entities)
                AddInsertParameters(item);

            using (IDbConnection connection = _connectionFactory.GetConnection())
                connection.Execute(CommandInsert, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        /// <summary>
        /// Update prepares entities with the same AddInsertParameters call as Insert, then runs
        /// CommandUpdate once per element.
        /// </summary>
        public void Update(List<NewUserProfile> entities)
        {
            foreach (var item in entities)
                AddInsertParameters(item);

            using (IDbConnection connection = _connectionFactory.GetConnection())
                connection.Execute(CommandUpdate, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        public void Delete(NewUserProfile entity)
        {
            // A profile is identified only by the composite key of UserId, SettingCode and
            // ApplicationId.
            using (IDbConnection connection = _connectionFactory.GetConnection())
                connection.Execute(CommandDelete, new { entity.UserId, entity.SettingCode, entity.ApplicationId }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
        }

        #region Implementation of IUserProfileRepository

        public List<NewUserProfile> GetUserProfileByKey(List<NewUserProfile> entities)
        {
            // Each key becomes UserId%SettingCode%ApplicationId, and the keys are joined
            // by commas into one string for the stored procedure, e.g. 5%2%1,7%2%3. An empty list
            // sends an empty string.
            string customerIdString = string.Join(",", entities.Select(up => $"{up.UserId}%{up.SettingCode}%{up.ApplicationId}"));
            // The joined string is the only argument and is bound to the procedure parameter
            // CustomerIdsString.
            using (IDbConnection connection = _connectionFactory.GetConnection())
                return connection.Query<NewUserProfile>(CommandProcedureSelectUserProfileByKey,
                    new { CustomerIdsString = customerIdString }, commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.StoredProcedure)
                    .ToList();
        }
        #endregion
    }
}
