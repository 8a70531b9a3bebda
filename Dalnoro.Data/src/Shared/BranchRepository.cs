/*
 * Reads and writes branch rows through Dapper, combining SQL templates and helpers inherited from
 * BranchBaseRepository with the filter, sort and paging data in a PagingData argument. Each call
 * takes its own connection from the injected factory, disposes it at the end and uses the
 * factory's command timeout. Search and SearchSummary fill a select template's where and sort
 * slots, plus a row-number slot when paging is asked for, and map rows to NewBranch or
 * NewBranchSummary. GetCount fills only the where slot of a count template. Insert, Update and
 * Delete run fixed commands, with the entity or the key as the parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public class BranchRepository : BranchBaseRepository, IBranchRepository
    {
        #region Constructor

        /// <summary>
        /// The factory goes to the base class, which supplies the _connectionFactory field that
        /// every method here uses.
        /// </summary>
        public BranchRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #endregion

        #region Search

        public List<NewBranch> Search(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string query;
                // With a null searchInfo there is no filtering: the fallback below runs the
                // unpaged template with empty where and sort slots and no parameters.
                if (searchInfo != null)
                {
                    // The filter and the "b" alias go to BuildSearchCondition, and its output
                    // fills the first slot of both templates.
                    var wherePart = BuildSearchCondition(searchInfo.Filter, "b");
                    var sortPart = searchInfo.GetSortStatement(SortColumnMap, "");
                    // The row-number statement is only used when the paged template is chosen
                    // below.
                    var rowNumberPart = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // The unpaged template takes two slots (where, sort) and the paged one takes
                    // three. The extra third slot holds the row-number statement built on the
                    // "tmp" alias.
                    query = !searchInfo.IsPaged()
                        ? string.Format(CommandSelect, wherePart, sortPart)
                        : string.Format(CommandSelectWithPaging, wherePart, sortPart, rowNumberPart);

                    // Values come from GetParameters and are bound by name to the parameters that
                    // the where and paging clauses reference.
                    return
                        connection.Query<NewBranch>(query, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(),
                            commandType: CommandType.Text).ToList();
                }

                query = string.Format(CommandSelect, string.Empty, string.Empty);
                return connection.Query<NewBranch>(query, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        public List<NewBranchSummary> SearchSummary(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string query;
                if (searchInfo != null)
                {
                    // The slots are built the same way as in Search. Only the templates and the
                    // mapped result type differ.
                    var wherePart = BuildSearchCondition(searchInfo.Filter, "b");
                    var sortPart = searchInfo.GetSortStatement(SortColumnMap, "");
                    var rowNumberPart = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    query = !searchInfo.IsPaged()
                        ? string.Format(CommandSelectSummary, wherePart, sortPart)
                        : string.Format(CommandSelectSummaryWithPaging, wherePart, sortPart, rowNumberPart);

                    return
                        connection.Query<NewBranchSummary>(query, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(),
                            commandType: CommandType.Text).ToList();
                }

                query = string.Format(CommandSelectSummary, string.Empty, string.Empty);
                return connection.Query<NewBranchSummary>(query, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        #endregion Search

        #region GetCount

        public int GetCount(PagingData<BranchFilter, BranchSortEnumeration> searchInfo)
        {
            string wherePart;
            if (searchInfo != null)
            {
                wherePart = BuildSearchCondition(searchInfo.Filter, "b");

                using (var connection = _connectionFactory.GetConnection())
                {
                    var query = string.Format(CommandCount, wherePart);
                    // The count is bound to searchInfo.Filter directly, not to GetParameters. The
                    // count template has no sort or row-number slot.
                    return connection.ExecuteScalar<int>(query, searchInfo.Filter,
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                var query = string.Format(CommandCount, string.Empty, string.Empty);
                return connection.ExecuteScalar<int>(query, null,
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        #endregion

        #region - - - - - - Crud - - - - - -

        public void Insert(NewBranch entity)
        {
            // AddInsertParameters runs on the entity before the entity is handed to Dapper as the
            // parameter object. Dapper then matches its properties by name to the command's
            // parameters.
            AddInsertParameters(entity);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert, entity,
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Update(NewBranch entity)
        {
            // Update prepares the entity with the same AddInsertParameters call as Insert before
            // binding it to CommandUpdate.
            AddInsertParameters(entity);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity,
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Delete(int branchCode)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // The anonymous object's property name, BranchCode, is what Dapper matches against
                // the parameter names in CommandDelete.
                connection.Execute(CommandDelete, new { BranchCode = branchCode },
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }


        #endregion
    }
}
