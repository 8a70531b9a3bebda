/*
 * Reads and updates month spec title rows through Dapper, filling SQL templates and search helpers
 * inherited from MonthSpecTitleBaseRepository. Search and GetCount build the same WHERE fragment
 * with alias mst from the request's filter, so a count matches the rows a search returns before
 * paging. Search also adds sorting and, for paged requests, a row-number fragment. A null request
 * means no filter, order or paging. Update converts titles in place and then sends the whole list
 * in one Execute call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;



namespace Dalnoro.Data.Repositories
{
    public class MonthSpecTitleRepository : MonthSpecTitleBaseRepository, IMonthSpecTitleRepository
    {

        public MonthSpecTitleRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns all matches buffered into a list; each call opens and disposes its own
        /// connection.
        /// </summary>
        public List<NewMonthSpecTitle> Search(PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string commandSelectSearch;
                if (searchInfo != null)
                {
                    var where = GetSearchClause(searchInfo.Filter, "mst");
                    var orderBy = searchInfo.GetSortStatement(SortColumns, string.Empty);
                    // Only the paged template receives this fragment; the non-paged query ignores
                    // it.
                    var rowNumbering = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    if (searchInfo.IsPaged())
                    {
                        commandSelectSearch = string.Format(CommandSelectWithPaging, where, orderBy, rowNumbering);
                    }
                    else
                    {
                        commandSelectSearch = string.Format(CommandSelect, where, orderBy);
                    }

                    // Parameters come from GetParameters, which must supply every name the search
                    // fragment references.
                    return connection.Query<NewMonthSpecTitle>(commandSelectSearch, searchInfo.GetParameters(), commandType: CommandType.Text, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
                else
                {
                    // Without a request, both placeholders are empty, so every row is returned
                    // with no ORDER BY and the server decides the order.
                    commandSelectSearch = string.Format(CommandSelect, string.Empty, string.Empty);
                    return connection.Query<NewMonthSpecTitle>(commandSelectSearch, null, commandType: CommandType.Text, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
                }
            }
        }

        public int GetCount(PagingData<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var where = GetSearchClause(searchInfo.Filter, "mst");
                using (var connection = _connectionFactory.GetConnection())
                {
                    // Binds the filter object itself rather than GetParameters; sorting and paging
                    // do not apply to a count.
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, where), searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty), null, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
        }

        public void Update(List<NewMonthSpecTitle> entities)
        {
            // A null or empty list returns before any connection is opened.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities) == true)
                return;
            foreach (var entity in entities)
            {
                // Converts each entity in place, so callers see the changed values afterwards.
                ConvertToPersian(entity);
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                // Dapper runs the command once per list element, binding that element's properties
                // as parameters.
                connection.Execute(CommandUpdate, entities, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
    }
}
