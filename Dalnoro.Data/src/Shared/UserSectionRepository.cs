/*
 * Reads, inserts, updates and deletes user-section rows through Dapper, opening a new connection
 * from the factory for each call and disposing it when the call ends. The three read methods build
 * their user filter the same way. AddUserIdParameters adds one parameter per id to a
 * DynamicParameters object and returns the matching name list. string.Format then puts that list,
 * and an optional application filter, into the inherited select text. Every command uses the
 * factory's command timeout.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data.Shared {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using Dapper;
    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Shared;
    using SharedConcepts;
    public class UserSectionRepository : UserSectionsBaseRepository, IUserSectionRepository {
        public UserSectionRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory) {
        }
        /// <summary>
        /// Dapper runs the insert once per list element and binds the parameters from each
        /// element's properties.
        /// </summary>
        public void Insert(List<NewUserSection> entities) {
            using (var dbConnection = _connectionFactory.GetConnection()) {
                dbConnection.Execute(CommandInsert, entities, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        public void Update(List<NewUserSection> entities) {
            using (var dbConnection = _connectionFactory.GetConnection()) {
                dbConnection.Execute(CommandUpdate, entities, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        /// <summary>
        /// The list is wrapped as a single Ids property, so Dapper can expand it for the list
        /// parameter in the delete text.
        /// </summary>
        public void Delete(List<int> ids) {
            using (var dbConnection = _connectionFactory.GetConnection()) {
                dbConnection.Execute(CommandDelete,
                                     new {
                                             Ids = ids
                                         }, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        /// <summary>
        /// Returns rows for the given users whose F5 equals the numeric value of applicationId
        /// exactly, compared as a whole value and not by bit.
        /// </summary>
        public List<NewUserSection> GetUserSections(List<Guid> userIds, DalnoroDefinitions.ApplicationEnum applicationId) {
            var parameters = new DynamicParameters();
            var userIdsStr = AddUserIdParameters(userIds, parameters);
            parameters.Add("ApplicationId", (int)applicationId);
            using (var dbConnection = _connectionFactory.GetConnection()) {
                return
                    dbConnection
                        .Query<NewUserSection>(string.Format(CommandSelectForUsersAndApplication, userIdsStr, " AND [F5] = @ApplicationId"), parameters, commandTimeout: _connectionFactory.GetCommandTimeout())
                        .ToList();
            }
        }
        public List<NewUserSection> SearchInUserSectionsWithAllFlags(List<Guid> userIds, DalnoroDefinitions.ApplicationEnum applicationId) {
            var parameters = new DynamicParameters();
            var userIdsStr = AddUserIdParameters(userIds, parameters);
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(" AND ( ");
            // Keeps each nonzero enum member whose bits are all set in applicationId. If the enum
            // had members 1 and 4 and applicationId were 5, this would yield the clauses "[F5] & 1
            // > 0" and "[F5] & 4 > 0", joined with AND, so a row must carry every requested flag.
            var flags = Enum.GetValues(typeof(DalnoroDefinitions.ApplicationEnum))
                            .Cast<Enum>()
                            .Where(flag => Convert.ToInt32(flag) != 0 && applicationId.HasFlag(flag));
            var andSections = new List<string>();
            foreach (var @enum in flags) {
                var flagValue = Convert.ToInt32(@enum);
                andSections.Add("[F5] & " + flagValue + " > 0");
            }
            stringBuilder.Append(string.Join("\n AND \n", andSections));
            stringBuilder.Append(" ) ");
            using (var dbConnection = _connectionFactory.GetConnection()) {
                return
                    dbConnection
                        .Query<NewUserSection>(string.Format(CommandSelectForUsersAndApplication, userIdsStr, stringBuilder.ToString()), parameters, commandTimeout: _connectionFactory.GetCommandTimeout())
                        .ToList();
            }
        }
        /// <summary>
        /// Applies no application filter, so it returns every row for the given users.
        /// </summary>
        public List<NewUserSection> SearchInUserSections(List<Guid> userIds) {
            var parameters = new DynamicParameters();
            var usersIdStr = AddUserIdParameters(userIds, parameters);
            using (var dbConnection = _connectionFactory.GetConnection()) {
                return
                    dbConnection
                        .Query<NewUserSection>(string.Format(CommandSelectForUsers, usersIdStr), parameters, commandTimeout: _connectionFactory.GetCommandTimeout())
                        .ToList();
            }
        }
        private static string AddUserIdParameters(List<Guid> userIds, DynamicParameters parameters) {
            var names = new List<string>();
            for (var index = 0; index < userIds.Count; index++) {
                parameters.Add("UserId" + index, userIds[index]);
                names.Add("@UserId" + index);
            }
            return names.Count == 0 ? "NULL" : string.Join(", ", names);
        }
    }
}
