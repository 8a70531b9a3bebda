/*
 * Reads and writes report subtitle rows through Dapper. It turns a paging request into SQL text by
 * filling composite-format command templates, and it opens a new connection for each call. Search
 * and GetCount build the same filter clause from the request's filter with the "rst" alias, so a
 * page and its total count are filtered alike. Insert and Update run NormalizeEntity on the entity
 * before Dapper binds it as parameters, while Delete binds only the code. Every command uses the
 * factory's timeout and the Text command type.
 */
using Dalnoro.ServiceShared.Dto.Shared;
using Dapper;
using Dalnoro.Data.Assets;
using System.Collections.Generic;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Linq;
using System.Data;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{

    /// <summary>
    /// The command templates, BuildFilterClause, SortColumnMap and NormalizeEntity are not declared
    /// here and come from ReportSubtitleBaseRepository. This class only combines them with
    /// connections and parameters.
    /// </summary>
    public class ReportSubtitleRepository : ReportSubtitleBaseRepository, IReportSubtitleRepository
    {
        #region constructor

        public ReportSubtitleRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion


        public List<NewReportSubtitle> Search(PagingData<ReportSubtitleFilter, ReportSubtitleSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string sql;
                if (searchInfo != null)
                {


                    string filter = BuildFilterClause(searchInfo.Filter, "rst");
                    string sort = searchInfo.GetSortStatement(SortColumnMap, "");
                    string columns = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // The paged template is filled with three values (filter, sort and row-number
                    // columns), while the unpaged one gets only filter and sort. So the columns
                    // string goes unused when IsPaged is false.
                    sql = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, filter, sort, columns)
                        : string.Format(CommandSelect, filter, sort);

                    return connection.Query<NewReportSubtitle>(sql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                // A null request yields a select with empty filter and sort slots, run without any
                // parameter object.
                sql = string.Format(CommandSelect, string.Empty,
                                    string.Empty);

                return connection.Query<NewReportSubtitle>(sql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();


            }
        }

        public int GetCount(PagingData<ReportSubtitleFilter, ReportSubtitleSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var filter = BuildFilterClause(searchInfo.Filter, "rst");

                using (var connection = _connectionFactory.GetConnection())
                {
                    // The filter object itself is the parameter source here, so its properties
                    // supply the values for the parameters in the filter clause.
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, filter), searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }

            }
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty),
                    commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Insert(NewReportSubtitle entity)
        {
            // Normalization runs before binding, so the values sent to the database are the
            // normalized ones.
            NormalizeEntity(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert, entity, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Update(NewReportSubtitle entity)
        {
            NormalizeEntity(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate, entity, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Delete(int reportSubtitleCode)
        {
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // The anonymous object's property name, reportSubtitleCode, is the parameter name
                // Dapper binds into CommandDelete.
                connection.Execute(CommandDelete, new { reportSubtitleCode }, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
