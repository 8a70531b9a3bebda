/*
 * Reads work records through Dapper in three ways: full rows, day-status rows, and a row count,
 * each of which can be narrowed by an optional filter. Each method opens its own connection from
 * the factory and disposes it at the end of its using block. When search info is given, a filter
 * clause is built and its values are bound from GetParameters(). When it is null, the SQL
 * templates are formatted with empty strings, so every row is read.
 */
using System;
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
    public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository
    {
        public KarkardRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        public List<NewKarkard> Search(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            using (var db = _connectionFactory.GetConnection())
            {
                if (searchInfo != null)
                {
                    // The filter text is placed into the SQL template by string.Format, but the
                    // filter values travel separately as parameters.
                    var filter = BuildFilterClause(searchInfo.Filter, "kk");
                    var filterOrder = searchInfo.GetSortStatement(SortNames, "");
                    // The row-number clause fills the third placeholder and only appears in the
                    // paged template.
                    var sortOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // A request without page information is not paged: the plain select is used
                    // and the sort clause is dropped; a page size above zero takes the
                    // paged form.
                    var sql = searchInfo.IsPaged() ? string.Format(CommandSelectWithPaging, filter, filterOrder, sortOrder) : string.Format(CommandSelect, filter, filterOrder);
                    // Dapper's buffered flag is true, so every row is read into memory before the
                    // connection is disposed.
                    return db.Query<NewKarkard>(sql, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                // With null search info, both placeholders become empty and the query runs with no
                // parameters, returning all rows.
                var unfilteredSql = String.Format(CommandSelect, string.Empty, string.Empty);
                return db.Query<NewKarkard>(unfilteredSql, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

        public List<NewKarkardDayStatus> SearchDayStatus(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            using (var db = _connectionFactory.GetConnection())
            {
                if (searchInfo != null)
                {
                    var filter = BuildFilterClause(searchInfo.Filter, "kk");
                    var filterOrder = searchInfo.GetSortStatement(SortNames, "");
                    var sortOrder = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // Same flow as Search, but with the day-status templates and row type.
                    var sql = searchInfo.IsPaged() ? string.Format(CommandSelectDayStatusWithPaging, filter, filterOrder, sortOrder) : string.Format(CommandSelectDayStatus, filter, filterOrder);
                    return db.Query<NewKarkardDayStatus>(sql, searchInfo.GetParameters(), null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                var unfilteredSql = String.Format(CommandSelectDayStatus, string.Empty, string.Empty);
                return db.Query<NewKarkardDayStatus>(unfilteredSql, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<KarkardFilter, KarkardSortEnumeration> searchInfo)
        {
            int retVal;
            if (searchInfo != null)
            {
                var filter = BuildFilterClause(searchInfo.Filter, "kk");
                using (var db = _connectionFactory.GetConnection())
                {
                    // Only the filter goes into the count template, with no sort or paging, so the
                    // result covers the whole filtered set rather than one page.
                    var sql = String.Format(CommandSelectCount, filter);
                    retVal = db.ExecuteScalar<int>(sql, searchInfo.GetParameters(), null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            else
            {
                using (var db = _connectionFactory.GetConnection())
                {
                    // Null search info counts every row.
                    var sql = String.Format(CommandSelectCount, string.Empty);
                    retVal = db.ExecuteScalar<int>(sql, null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            return retVal;
        }
    }

}
