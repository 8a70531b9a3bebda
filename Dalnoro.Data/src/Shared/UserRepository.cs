/*
 * Reads and deletes user rows through Dapper, using connections from the injected factory. Search
 * and GetCount build the same filter condition from the paging data's filter and insert it into
 * SQL command templates with String.Format. When the paging data is null, they fill the
 * placeholders with empty strings and bind no parameters. Each call opens its own connection in a
 * using block and applies the factory's command timeout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public partial class UserRepository : UserBaseRepository, IUserRepository
    {
        public UserRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns the matching users as a list. IsPaged decides whether the paged template or the
        /// plain template is used.
        /// </summary>
        public List<NewUser> Search(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string selectCommand;

            if (searchInfo != null)
            {
                const string prefixName = "u";
                // GetCount passes the same prefix arguments, so a count and a search with the same
                // filter apply identical conditions.
                var whereClause = BuildSearchCondition(searchInfo.Filter, prefixName, "e", "s");
                var orderByClause = searchInfo.GetSortStatement(SortColumnMap, string.Empty);
                // Only the paged template consumes this row-number statement, as its third format
                // argument.
                var extraOrderByClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                if (!searchInfo.IsPaged())
                {
                    // The plain template takes only the where and order-by clauses, so the
                    // row-number statement built above is not used on this path.
                    selectCommand = String.Format(CommandSelect, whereClause, orderByClause);
                }
                else
                {
                    selectCommand = String.Format(CommandSelectWithPaging, whereClause, orderByClause, extraOrderByClause);
                }

                using (var connection = _connectionFactory.GetConnection())
                    return connection
                        .Query<NewUser>(
                            selectCommand,
                            searchInfo.GetParameters(),
                            commandTimeout: _connectionFactory.GetCommandTimeout(),
                            commandType: CommandType.Text)
                        .ToList();
            }
            else
            {
                // With no paging data, both placeholders are empty, so the query runs with no
                // filter and no ordering.
                selectCommand = String.Format(CommandSelect, string.Empty, string.Empty);
                using (var connection = _connectionFactory.GetConnection())
                    return connection
                        .Query<NewUser>(
                            selectCommand,
                            null,
                            commandTimeout: _connectionFactory.GetCommandTimeout(),
                            commandType: CommandType.Text)
                        .ToList();
            }
        }

        /// <summary>
        /// Returns the number of rows matching the condition Search would apply, read as a single
        /// scalar. Sorting and paging play no part in the count.
        /// </summary>
        public int GetCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            string selectCommand;

            if (searchInfo != null)
            {
                const string prefixName = "u";
                var whereClause = BuildSearchCondition(searchInfo.Filter, prefixName, "e", "s");

                selectCommand = String.Format(CommandSelectCount, whereClause);

                // Here the filter object itself supplies the parameter values, whereas Search
                // binds searchInfo.GetParameters().
                using (var connection = _connectionFactory.GetConnection())
                    return connection
                        .ExecuteScalar<int>(
                            selectCommand, 
                            searchInfo.Filter,
                            commandTimeout: _connectionFactory.GetCommandTimeout(), 
                            commandType: CommandType.Text);
            }
            else
            {
                selectCommand = String.Format(CommandSelectCount, string.Empty);
                using (var connection = _connectionFactory.GetConnection())
                    return connection
                        .ExecuteScalar<int>(
                            selectCommand, 
                            null,
                            commandTimeout: _connectionFactory.GetCommandTimeout(), 
                            commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// Runs the delete command with the id bound as the UserId parameter. Nothing is returned,
        /// so this method does not report an id that matched no row.
        /// </summary>
        public void Delete(Guid userId)
        {
            using (var connection = _connectionFactory.GetConnection())
                connection.Execute(
                    CommandDelete,
                    new { UserId = userId },
                    commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: CommandType.Text);
        }
    }
}
