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
    public class UserProfileRepository : UserProfileBaseRepository,IUserProfileRepository
    {
        public UserProfileRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        public List<NewUserProfile> Search(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            using (IDbConnection connection = GetConnection())
                if (searchInfo != null)
                    return connection.Query<NewUserProfile>(string.Format(CommandSelect,
                        BuildWhereClause(searchInfo.Filter, "up"),
                        GetOrderQuery(searchInfo, SortColumns, "")),
                        searchInfo.Filter, commandType: CommandType.Text, commandTimeout: ConnectionTimeout).ToList();
                else
                    return connection.Query<NewUserProfile>(string.Format(CommandSelect, string.Empty, string.Empty),
                        null, commandType: CommandType.Text, commandTimeout: ConnectionTimeout).ToList();
        }

        public int GetCount(PagingData<UserProfileFilter, UserProfileSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                // The count uses the same WHERE builder and alias "up" as Search, which keeps the
                // counts consistent with the search results.
                string filterStr = BuildWhereClause(searchInfo.Filter, "up");
                using (IDbConnection connection = GetConnection())
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, filterStr, string.Empty),
                        searchInfo.Filter,
                        commandType: CommandType.Text, commandTimeout: ConnectionTimeout);
            }
            using (IDbConnection connection = GetConnection())
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty, string.Empty),
                    null,
                    commandType: CommandType.Text, commandTimeout: ConnectionTimeout);
        }

        public void Insert(List<NewUserProfile> entities)
        {
            // Parameters are added for every entity before the single Execute call. Dapper runs
            // CommandInsert once per list element, so each item needs its parameters in place
            // first.
            foreach (var item in entities)
                AddInsertParameters(item);

            using (IDbConnection connection = GetConnection())
                connection.Execute(CommandInsert, entities, commandType: CommandType.Text, commandTimeout: ConnectionTimeout);
        }

        public void Update(List<NewUserProfile> entities)
        {
            // Update reuses the insert parameter setup, so CommandUpdate relies on the same
            // parameters as CommandInsert.
            foreach (var item in entities)
                AddInsertParameters(item);

            using (IDbConnection connection = GetConnection())
                connection.Execute(CommandUpdate, entities, commandType: CommandType.Text, commandTimeout: ConnectionTimeout);
        }

        public void Delete(NewUserProfile entity)
        {
            // A profile is identified only by the composite key of CustomerId, SubSystemID and
            // UserProfileTypeID.
            using (IDbConnection connection = GetConnection())
                connection.Execute(CommandDelete, new { CustomerId = entity.CustomerId, SubSystemID = entity.SubSystemID, UserProfileTypeID = entity.UserProfileTypeID }, commandType: CommandType.Text, commandTimeout: ConnectionTimeout);
        }

        #region Implementation of IUserProfileRepository

        public List<NewUserProfile> GetUserProfileByKey(List<NewUserProfile> entities)
        {
            // Each key becomes CustomerId%SubSystemID%UserProfileTypeID, and the keys are joined
            // by commas into one string for the stored procedure, e.g. 5%2%1,7%2%3. An empty list
            // sends an empty string.
            string customerIdString = string.Join(",", entities.Select(up => $"{up.CustomerId}%{up.SubSystemID}%{up.UserProfileTypeID}"));
            using (IDbConnection connection = GetConnection())
                return connection.Query<NewUserProfile>(CommandProcedureSelectUserProfileByKey,
                    new { CustomerIdsString = customerIdString }, commandTimeout: ConnectionTimeout,
                    commandType: CommandType.StoredProcedure)
                    .ToList();
        }
        #endregion
    }
}
