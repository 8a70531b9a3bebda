using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Employee template repository
    /// </summary>
    public class EmployeeTemplateRepository : EmployeeTemplateBaseRepository, IEmployeeTemplateRepository
    {
        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public EmployeeTemplateRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }
        #endregion

        #region search
        /// <summary>
        /// search
        /// </summary>
        public List<NewEmployeeTemplate> Search(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region args
                string commandSql;
                // The filter clause uses the "etmp" alias, and its parameters are bound from
                // FilterData. The clause and the parameter object must come from the same filter.
                var subSelect = searchInfo != null ? BuildSearchClause(searchInfo.FilterData, "etmp") : string.Empty;
                var where = searchInfo != null ? GetWhereClause(searchInfo, SortColumnMap, string.Empty) : string.Empty;
                // The order clause is built against the "tmp" alias with " RowNumber  " as its
                // last argument. The paged commands take it as the third format argument, so it
                // must stay in step with the order of CommandSelectWithPaging's placeholders.
                var order = searchInfo != null ? GetOrder(searchInfo, "tmp", " RowNumber  ") : string.Empty;
                #endregion

                #region command
                // Paging is skipped when there is no search info or the page number equals the
                // no-paging marker. In both cases every matching row is returned and the order
                // clause is not used.
                if (searchInfo == null || searchInfo.CurrentPageNumber == (int) FixedDefaults.NO_PAGING_PAGE_NUMBER)
                {
                    commandSql = StringUtility.FormatCurrentCulture(CommandSelect, subSelect, where);
                    return connection.Query<NewEmployeeTemplate>(commandSql, searchInfo == null ? null : searchInfo.FilterData, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                commandSql = StringUtility.FormatCurrentCulture(CommandSelectWithPaging, subSelect, where, order);
                return connection.Query<NewEmployeeTemplate>(commandSql, searchInfo.FilterData, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                #endregion
            }
        }
        #endregion

        #region SearchSummary
        /// <summary>
        /// Search summary
        /// </summary>
        public List<NewEmployeeTemplateSummary> SearchSummary(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                #region args
                string commandSql;
                var subSelect = searchInfo != null ? BuildSearchClause(searchInfo.FilterData, "etmp") : string.Empty;
                var where = searchInfo != null ? GetWhereClause(searchInfo, SortColumnMap, string.Empty) : string.Empty;
                var order = searchInfo != null ? GetOrder(searchInfo, "tmp", " RowNumber  ") : string.Empty;
                #endregion

                #region command
                if (searchInfo == null || searchInfo.CurrentPageNumber == (int) FixedDefaults.NO_PAGING_PAGE_NUMBER)
                {
                    // With no search info the full-row select is used even though summaries are
                    // returned. Dapper fills only the summary members whose names match the
                    // columns.
                    commandSql = StringUtility.FormatCurrentCulture(searchInfo == null ? CommandSelect : CommandSelectSummary, subSelect, where);
                    return connection.Query<NewEmployeeTemplateSummary>(commandSql, searchInfo == null ? null : searchInfo.FilterData, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                commandSql = StringUtility.FormatCurrentCulture(CommandSelectSummaryWithPaging, subSelect, where, order);
                return connection.Query<NewEmployeeTemplateSummary>(commandSql, searchInfo.FilterData, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                #endregion
            }
        }
        #endregion

        #region GetCount
        /// <summary>
        /// GetCount
        /// </summary>
        public int GetCount(PagingData<EmployeeTemplateFilter, EmployeeTemplateSortEnumeration> searchInfo)
        {
            int count;
            if (searchInfo != null)
            {
                // The count uses only the filter clause and no sort or paging, so it gives the
                // total across all pages of the same search.
                var where = BuildSearchClause(searchInfo.FilterData, "etmp");
                using (var connection = _connectionFactory.GetConnection())
                {
                    var commandSql = StringUtility.FormatCurrentCulture(CommandCount, where);

                    count = connection.ExecuteScalar<int>(commandSql, searchInfo.FilterData, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    // With no search info the count uses an empty filter, so every row is counted.
                    var commandSql = StringUtility.FormatCurrentCulture(CommandCount, string.Empty);

                    count = connection.ExecuteScalar<int>(commandSql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            
            return count;
        }
        #endregion

        #region Insert
        /// <summary>
        /// Insert
        /// </summary>
        public void Insert(NewEmployeeTemplate entity)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Update
        /// </summary>
        public void Update(NewEmployeeTemplate entity)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // The update binds the entity's properties by name, so the properties must match
                // the parameter names in CommandUpdate.
                connection.Execute(CommandUpdate, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(List<int> ids)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // Dapper expands the Ids list into an IN list. The ids are bound as parameters,
                // not written into the SQL text.
                connection.Execute(CommandDelete, new { Ids = ids }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
        #endregion

        #region SelectByKey
        /// <summary>
        /// SelectByKey
        /// </summary>
        public List<NewEmployeeTemplate> SelectByKey(List<NewEmployeeTemplate> entities)
        {
            // An empty or null list returns an empty result without opening a connection, so the
            // command never runs with an empty key list.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewEmployeeTemplate>();
            }

            // Each entity becomes one composite key: TemplateTypeID, FromDate, ToDate, NumberType
            // and Number joined with '%', e.g. "3%<from>%<to>%1%42". The dates are formatted with
            // the current culture, so the key only matches rows whose stored key uses the same
            // text.
            var numbers = entities.Select(i => $"{i.TemplateTypeID}%{i.FromDate}%{i.ToDate}%{i.NumberType}%{i.Number}").ToList();
            using (var connection = _connectionFactory.GetConnection())
            {
                // The keys are put into the SQL text itself as one comma-separated list rather
                // than passed as parameters, so every key must go through GetSValueForSql before
                // it is joined.
                var joinedKeys = string.Join(", ", numbers.Select(i => i.GetSValueForSql()));
                var commandSql = StringUtility.FormatCurrentCulture(CommandSelectWithKey, joinedKeys);
                return connection.Query<NewEmployeeTemplate>(commandSql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }
        #endregion
    }
}
