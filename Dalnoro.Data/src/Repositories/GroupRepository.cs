/*
 * Runs Dapper commands and queries for groups, using SQL templates and helpers from the base
 * repository. Writes bind an entity or an anonymous object as parameters. Reads build SQL by
 * filling a template with filter, sort and row-number clauses taken from the paging request. Each
 * method opens its own connection, runs one statement with the factory's timeout and disposes the
 * connection, so no connection is shared across calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;


namespace Dalnoro.Data.Repositories
{
    public class GroupRepository : GroupBaseRepository, IGroupRepository
    {
        public GroupRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        public void Insert(NewGroup entity)
        {
            // BuildInsertParameters runs on the entity before Dapper receives it as the parameter
            // object, so anything it prepares on the entity is in place when the properties are
            // bound by name.
            BuildInsertParameters(entity);
            using (var conn = _connectionFactory.GetConnection())
            {
                var result = conn.Execute(CommandInsert, param: entity, commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Update(NewGroup entity)
        {
            // Update uses the same preparation step as Insert, so both commands bind the entity's
            // values the same way.
            BuildInsertParameters(entity);
            using (var conn = _connectionFactory.GetConnection())
            {
                var result = conn.Execute(CommandUpdate, param: entity, commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void UpdateCycleProgram(NewGroupCycleProgram entity)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                // No preparation step runs here; the cycle-program entity's properties are bound
                // to the command as they stand.
                var result = conn.Execute(CommandUpdateCycleProgram, param: entity, commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void Delete(short groupNumber)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                // The anonymous object supplies one parameter named groupNumber, and the delete
                // SQL has to reference it by that name.
                var result = conn.Execute(CommandDelete, param: new { groupNumber = groupNumber }, commandType: CommandType.Text,
                    commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public List<NewGroup> SearchGroup(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            string where;
            string sortClause;
            string whereStatementJoin;

            // A null request gives an unfiltered, unsorted query: the else branch fills every
            // template slot with an empty string and binds no parameters.
            if (searchInfo != null)
            {
                where = BuildFilterClause(searchInfo.Filter, "g");
                sortClause = searchInfo.GetSortStatement(GroupSortColumnNames, "");
                whereStatementJoin = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                // The filter, sort and row-number strings fill slots {0}, {1} and {2} in that
                // order. The row-number clause is built even when the request is unpaged; in that
                // case it goes into the non-paging template instead.
                var command = string.Format(searchInfo.IsPaged() ? CommandSelectWithPaging : CommandSelect, where, sortClause,
                    whereStatementJoin);
                using (var conn = _connectionFactory.GetConnection())
                {
                    // GetParameters supplies the bound values for the built clauses. The branch
                    // for a null request leaves them out, because it builds no clauses.
                    var result = conn.Query<NewGroup>(command, param: searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result.ToList();
                }
            }

            else
            {
                var command = string.Format(CommandSelect, string.Empty, string.Empty, string.Empty);
                using (var conn = _connectionFactory.GetConnection())
                {
                    var result = conn.Query<NewGroup>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result.ToList();
                }
            }
        }

        /// <summary>
        /// Follows the same flow as SearchGroup, but uses the cycle-program template pair and maps
        /// rows to NewGroupCycleProgram.
        /// </summary>
        public List<NewGroupCycleProgram> SearchGroupCycleProgram(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            string where;
            string sortClause;
            string whereStatementJoin;

            if (searchInfo != null)
            {
                where = BuildFilterClause(searchInfo.Filter, "g");
                sortClause = searchInfo.GetSortStatement(GroupSortColumnNames, "");
                whereStatementJoin = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                var command = string.Format(searchInfo.IsPaged() ? CommandSelectCycleProgramWithPaging : CommandSelectCycleProgram, where, sortClause,
                    whereStatementJoin);
                using (var conn = _connectionFactory.GetConnection())
                {
                    var result = conn.Query<NewGroupCycleProgram>(command, param: searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result.ToList();
                }
            }

            else
            {
                var command = string.Format(CommandSelectCycleProgram, string.Empty, string.Empty, string.Empty);
                using (var conn = _connectionFactory.GetConnection())
                {
                    var result = conn.Query<NewGroupCycleProgram>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result.ToList();
                }
            }
        }

        /// <summary>
        /// Follows the same flow with the summary template pair, and Dapper maps rows to
        /// NewGroupSummaryInfo by column name.
        /// </summary>
        public List<NewGroupSummaryInfo> SearchGroupSummaryInfo(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            string where;
            string sortClause;
            string whereStatementJoin;

            if (searchInfo != null)
            {
                where = BuildFilterClause(searchInfo.Filter, "g");
                sortClause = searchInfo.GetSortStatement(GroupSortColumnNames, "");
                whereStatementJoin = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                var command = string.Format(searchInfo.IsPaged() ? CommandSelectSummaryWithPaging : CommandSelectSummary, where, sortClause,
                    whereStatementJoin);
                using (var conn = _connectionFactory.GetConnection())
                {
                    var result = conn.Query<NewGroupSummaryInfo>(command, param: searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result.ToList();
                }
            }

            else
            {
                var command = string.Format(CommandSelectSummary, string.Empty, string.Empty, string.Empty);
                using (var conn = _connectionFactory.GetConnection())
                {
                    var result = conn.Query<NewGroupSummaryInfo>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result.ToList();
                }
            }
        }

        /// <summary>
        /// Counts the rows that match the same filter the searches use. Sorting and paging play no
        /// part, because only the filter clause goes into the count template.
        /// </summary>
        public int SearchGroupCount(PagingData<GroupFilter, GroupSortEnumeration> searchInfo)
        {
            string where;

            if (searchInfo != null)
            {
                where = BuildFilterClause(searchInfo.Filter, "g");

                var command = string.Format(CommandSelectCount, where);
                using (var conn = _connectionFactory.GetConnection())
                {
                    // Here the Filter object is the parameter source instead of GetParameters().
                    // Dapper binds the filter's public properties by name, so every parameter the
                    // built clause references must match one of them.
                    var result = conn.ExecuteScalar<int>(command, param: searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result;
                }
            }

            else
            {
                // With no request the filter slot stays empty, so the count covers every row the
                // template selects.
                var command = string.Format(CommandSelectCount, string.Empty);
                using (var conn = _connectionFactory.GetConnection())
                {
                    var result = conn.ExecuteScalar<int>(command, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);

                    return result;
                }
            }
        }
    }
}
