/*
 * Reads and writes employee template rows through Dapper, formatting the base repository's SQL
 * command strings. Search, SearchSummary and GetCount each build a filter clause from the filter
 * with the "etmp" alias and place it in a command template. The two search methods also add a sort
 * statement, and when paging they add a row-number statement over "tmp". Each method opens its own
 * connection from the connection factory, uses the factory's command timeout and disposes the
 * connection before it returns, so calls share no connection state. SelectByKey finds rows by
 * composite keys that are written into the SQL text itself.
 */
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
            // The connection is opened before the arguments are built, and the using block
            // disposes it on both return paths.
            using (var connection = _connectionFactory.GetConnection())
            {
                #region args
                string commandSql;
                // The filter clause uses the "etmp" alias, and its parameters are bound from
                // Filter. The clause and the parameter object must come from the same filter.
                var subSelect = searchInfo != null ? BuildSearchClause(searchInfo.Filter, "etmp") : string.Empty;
                // Despite its name, where holds the sort statement built from SortColumnMap, not a
                // filter; it fills the second placeholder of the command template.
                var where = searchInfo != null ? searchInfo.GetSortStatement(SortColumnMap, string.Empty) : string.Empty;
                // The row-number statement fills only the third placeholder of the paged template
                // and is unused when the request is not paged.
                var order = searchInfo != null ? searchInfo.GetRowNumberStatement("tmp", " RowNumber  ") : string.Empty;
                #endregion

                #region command
                // A null searchInfo or an unpaged request returns all matching rows without row
                // numbering; with a null searchInfo, subSelect and where are both empty and no
                // parameter object is passed.
                if (searchInfo == null || !searchInfo.IsPaged())
                {
                    commandSql = string.Format(CommandSelect, subSelect, where);
                    // The unpaged path binds parameters straight from Filter, so Dapper matches
                    // the filter's property names to the parameter names used in subSelect.
                    return connection.Query<NewEmployeeTemplate>(commandSql, searchInfo == null ? null : searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                commandSql = string.Format(CommandSelectWithPaging, subSelect, where, order);
                // The paged path binds the object from GetParameters() rather than Filter, with
                // the three placeholders filled by the clause, the sort statement and the
                // row-number statement.
                return connection.Query<NewEmployeeTemplate>(commandSql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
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
                var subSelect = searchInfo != null ? BuildSearchClause(searchInfo.Filter, "etmp") : string.Empty;
                var where = searchInfo != null ? searchInfo.GetSortStatement(SortColumnMap, string.Empty) : string.Empty;
                var order = searchInfo != null ? searchInfo.GetRowNumberStatement("tmp", " RowNumber  ") : string.Empty;
                #endregion

                #region command
                if (searchInfo == null || !searchInfo.IsPaged())
                {
                    // With a null searchInfo this formats CommandSelect, otherwise
                    // CommandSelectSummary; in both cases rows are mapped to
                    // NewEmployeeTemplateSummary, and Dapper fills only the properties whose names
                    // match returned columns.
                    commandSql = string.Format(searchInfo == null ? CommandSelect : CommandSelectSummary, subSelect, where);
                    return connection.Query<NewEmployeeTemplateSummary>(commandSql, searchInfo == null ? null : searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }

                // The paged summary template takes the same three placeholders, in the same order,
                // as the paged template in Search.
                commandSql = string.Format(CommandSelectSummaryWithPaging, subSelect, where, order);
                return connection.Query<NewEmployeeTemplateSummary>(commandSql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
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
                // Only the filter clause is built, so the count does not depend on sort order or
                // page and gives the total for the filter that Search would page through.
                var where = BuildSearchClause(searchInfo.Filter, "etmp");
                using (var connection = _connectionFactory.GetConnection())
                {
                    var commandSql = string.Format(CommandCount, where);

                    count = connection.ExecuteScalar<int>(commandSql, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    // With a null searchInfo the template gets an empty clause and no parameters,
                    // so every row that CommandCount covers is counted.
                    var commandSql = string.Format(CommandCount, string.Empty);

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
                // Dapper binds the entity's public properties by name to the parameters used in
                // CommandInsert.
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
                // The same property-name binding applies here, so CommandUpdate finds its key and
                // new values on the entity.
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
                // The list is passed as the property Ids of an anonymous object, so CommandDelete
                // refers to it by that name; Dapper expands an enumerable parameter into one
                // parameter per element.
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
            // A null or empty list returns an empty result without opening a connection, so the
            // key template is never formatted with an empty list.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewEmployeeTemplate>();
            }

            // Each entity becomes one composite key in the order CommandSelectWithKey builds it:
            // Emp_No, TemplateIndex, EnrollStandard, EnrollType and ProducerNo joined with '%',
            // e.g. "1001%0%1%2%3".
            var numbers = entities.Select(i => $"{i.Emp_No}%{i.TemplateIndex}%{i.EnrollStandard}%{i.EnrollType}%{i.ProducerNo}").ToList();
            using (var connection = _connectionFactory.GetConnection())
            {
                // The keys are put into the SQL text itself as one comma-separated list rather
                // than passed as parameters, so every key is written as a quoted literal
                // (ToSqlValue) before it is joined.
                var joinedKeys = string.Join(", ", numbers.Select(i => i.ToSqlValue()));
                var commandSql = string.Format(CommandSelectWithKey, joinedKeys);
                // No parameter object is passed because the keys are already part of commandSql.
                return connection.Query<NewEmployeeTemplate>(commandSql, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }
        #endregion
    }
}
