/*
 * Builds and runs SQL against the employee-type table through Dapper, using the query templates,
 * filter builder and sort-column map inherited from the base repository. Search, SearchSummaryInfo
 * and GetCount share one pattern: the paging request is turned into a WHERE fragment with table
 * alias "et", plus sort and row-number text, which fill the templates' placeholders. Every method
 * opens its own connection from the factory and disposes it before returning, so no connection or
 * transaction is shared across calls. Insert and Update prepare the entity with
 * AddInsertParameters before the entity itself is used as the parameter object.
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
    public class EmpTypeRepository : EmpTypeBaseRepository, IEmpTypeRepository
    {
        public EmpTypeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Returns full employee-type rows; a null request runs the plain select with both
        /// placeholders empty, so no filter and no ordering are applied.
        /// </summary>
        public List<NewEmpType> Search(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                string commandQuery;
                if (searchInfo != null)
                {
                    var cWhereClause = BuildFilterClause(searchInfo.Filter, "et");
                    var sortExpression = searchInfo.GetSortStatement(SortColumnNames, "");
                    var orderByExpression = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // A paged request uses the three-placeholder template, where the row-number
                    // text filters the "tmp" subquery on its RowNumber column; an unpaged request
                    // uses only the filter and sort text.
                    commandQuery = searchInfo.IsPaged() ?
                        string.Format(CommandSelectWithPaging, cWhereClause, sortExpression, orderByExpression) : string.Format(CommandSelect, cWhereClause, sortExpression);
                }
                else
                {
                    commandQuery = string.Format(CommandSelect, string.Empty, string.Empty);
                }

                // Parameter values come from the request's GetParameters and match the @names in
                // the filter fragment; buffered: true reads every row before the connection is
                // disposed.
                return connection.Query<NewEmpType>(commandQuery,
                    searchInfo != null ? searchInfo.GetParameters() : null, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Same flow as Search, but it fills the summary templates and maps rows to
        /// NewEmpTypeSummary.
        /// </summary>
        public List<NewEmpTypeSummary> SearchSummaryInfo(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                string commandQuery;
                if (searchInfo != null)
                {
                    var cWhereClause = BuildFilterClause(searchInfo.Filter, "et");
                    var sortExpression = searchInfo.GetSortStatement(SortColumnNames, "");
                    var orderByExpression = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    commandQuery = searchInfo.IsPaged() ?
                        string.Format(CommandSelectSummaryWithPaging, cWhereClause, sortExpression, orderByExpression) : string.Format(CommandSelectSummary, cWhereClause, sortExpression);
                }
                else
                {
                    commandQuery = string.Format(CommandSelectSummary, string.Empty, string.Empty);
                }

                return connection.Query<NewEmpTypeSummary>(commandQuery,
                    searchInfo != null ? searchInfo.GetParameters() : null, buffered: true, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        /// <summary>
        /// Counts rows matching the filter, ignoring sorting and paging; a null request counts the
        /// whole table.
        /// </summary>
        public int GetCount(PagingData<EmpTypeFilter, EmpTypeSortEnumeration> searchInfo)
        {
            if (searchInfo == null)
            {
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    var queryCount = string.Format(CommandCount, string.Empty);
                    return connection.ExecuteScalar<int>(queryCount, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            else
            {
                var cWhereClause = BuildFilterClause(searchInfo.Filter, "et");
                using (var connection = _connectionFactory.GetOpenConnection())
                {
                    var queryCount = string.Format(CommandCount, cWhereClause);
                    // Here the filter object itself, not GetParameters, supplies the values for
                    // the @names in the WHERE fragment.
                    return connection.ExecuteScalar<int>(queryCount, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
        }

        public void Insert(NewEmpType entity)
        {
            // Runs before the connection opens, so the entity is fully prepared before Dapper
            // reads its properties as parameters.
            AddInsertParameters(entity);
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                connection.Execute(CommandInsert, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Update(NewEmpType entity)
        {
            // Update reuses the insert preparation, so both commands read the same entity
            // properties.
            AddInsertParameters(entity);
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                connection.Execute(CommandUpdate, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

        public void Delete(int gradeNumber)
        {
            using (var connection = _connectionFactory.GetOpenConnection())
            {
                // The argument is bound to @Et_No, the key parameter of the delete template.
                connection.Execute(CommandDelete, new { Et_No = gradeNumber }, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
