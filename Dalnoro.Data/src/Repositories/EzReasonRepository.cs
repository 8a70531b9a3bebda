/*
 * Reads and writes EzReason rows through Dapper, using SQL templates, the search-clause builder
 * and column maps from EzReasonBaseRepository. Every method opens its own connection from the
 * injected factory inside a using block, runs one command with the factory's command timeout, and
 * disposes the connection before returning, so no connection or transaction is shared between
 * calls. Search and GetCount take the same PagingData, so a caller can fetch a page and the total
 * matching count with the same filter.
 */
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Repository implementation for EzReason table
    /// </summary>
    public class EzReasonRepository : EzReasonBaseRepository, IEzReasonRepository
    {
        /// <summary>
        /// Create new instance
        /// </summary>
        public EzReasonRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {

        }

        /// <summary>
        /// Search method
        /// </summary>
        public List<NewEzReason> Search(PagingData<EzReasonFilter, EzReasonSortEnumeration> searchInfo)
        {
            // Set in one of two branches below; the null case always uses the unpaged template
            // with both placeholders empty.
            string command;
            using (var connection = _connectionFactory.GetConnection())
            {
                #region SearchComannd
                if (searchInfo != null)
                {
                    // The where clause refers to the alias ezr, the same alias GetCount passes, so
                    // the rows and the count are filtered alike.
                    string searchFilter = BuildSearchClause(searchInfo.Filter, "ezr");
                    // Despite its name, filter holds the sort statement built from SortColumns; it
                    // fills placeholder {1} in both templates.
                    string filter = searchInfo.GetSortStatement(SortColumns, string.Empty);
                    string sortExpression = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // IsPaged picks the template: the unpaged one takes {0} where and {1} sort
                    // only, the paged one also takes {2}, the row-number expression over tmp,
                    // which is computed in both cases but used only when paged.
                    command = !searchInfo.IsPaged() ?
                                    string.Format(CommandSelect, searchFilter, filter) :
                                    string.Format(CommandSelectWithPaging, searchFilter, filter, sortExpression);

                    // buffered is true, so every row is read before the connection is disposed;
                    // values for the clause come from searchInfo.GetParameters().
                    return connection.Query<NewEzReason>(command, searchInfo.GetParameters(),
                        null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                // With no search info there is no filter, sort or paging, so every row the
                // template selects is returned and no parameters are bound.
                command = string.Format(CommandSelect, string.Empty, string.Empty);

                return connection.Query<NewEzReason>(command, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                #endregion SearchComannd
            }
        }

        /// <summary>
        /// Get count of records that found with entered filter
        /// </summary>
        /// <param name="searchInfo">Filter</param>
        /// <returns>Count of records</returns>
        public int GetCount(PagingData<EzReasonFilter, EzReasonSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                string searchFilter = BuildSearchClause(searchInfo.Filter, "ezr");

                using (var connection = _connectionFactory.GetConnection())
                {
                    #region GetCountCommand
                    // The count template takes only the where clause; parameters are the Filter
                    // object itself rather than GetParameters as in Search, so each @name in the
                    // clause binds to the same-named Filter member.
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, searchFilter), searchInfo.Filter,
                        null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                    #endregion GetCountCommand
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    // Null search info counts every row the template covers, with no parameters
                    // bound.
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty), null,
                        null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }

        /// <summary>
        /// Insert new entity into repository
        /// </summary>
        /// <param name="entity">entity to save</param>
        public void Insert(NewEzReason entity)
        {
            // Runs before the connection opens; the entity then serves as the parameter object, so
            // each @name in CommandInsert binds to the same-named NewEzReason member.
            AddInsertParameters(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                #region Insert
                connection.Execute(
                    CommandInsert,
                    entity,
                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Insert
            }
        }

        /// <summary>
        /// Update entity instance
        /// </summary>
        /// <param name="entity">Entity to update</param>
        public void Update(NewEzReason entity)
        {
            // Same preparation as Insert, so CommandUpdate takes its values from the entity's
            // members the same way.
            AddInsertParameters(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                #region Update
                connection.Execute(
                    CommandUpdate,
                    entity,
                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Update
            }
        }

        /// <summary>
        /// Delete entity from repository
        /// </summary>
        /// <param name="EzReasonNumber">EzReason</param>
        public void Delete(int EzReasonNumber)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region Delete
                // The anonymous object yields one parameter named EzReasonNumber, which
                // CommandDelete must reference by that exact name.
                connection.Execute(
                    CommandDelete,
                    new { EzReasonNumber },
                    null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                #endregion Delete
            }
        }
    }
}
