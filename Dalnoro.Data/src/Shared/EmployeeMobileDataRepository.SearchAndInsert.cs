/*
 * Runs select, count and insert statements inherited from EmployeeMobileDataBaseRepository through
 * Dapper, mapping rows to EmployeeMobileData. Search and GetCount fill the format slots of the
 * inherited command texts with a WHERE fragment from BuildWhereClause under the alias ae. Search
 * also adds sort and row-number text from the paging info. A null paging info leaves every slot
 * empty and sends no parameters. Each call opens its own connection from the factory and disposes
 * it when done.
 */
namespace Dalnoro.Data.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using Dalnoro.Common;
    using Dalnoro.Data.Assets;
    using Dalnoro.ServiceShared.Dto.Shared;
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.GeneralDefinitions;
    using Dalnoro.SharedConcepts.FilterDefinition;

    using Dapper;

    public class EmployeeMobileDataRepository : EmployeeMobileDataBaseRepository, IEmployeeMobileDataRepository
    {
        public EmployeeMobileDataRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        { }

        /// <summary>
        /// Returns a fully read list, because ToList runs before the using block disposes the
        /// connection. Search and GetCount build the same filter text, so a page from Search and
        /// the total from GetCount cover the same rows.
        /// </summary>
        public List<EmployeeMobileData> Search(PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration> searchInfo)
        {
            using (IDbConnection dbConnection = _connectionFactory.GetConnection())
            {
                string sqlCommand;
                if (searchInfo != null)
                {
                    // The filter object itself is passed as the query parameters below, so every
                    // @name that BuildWhereClause writes must match a property of
                    // searchInfo.Filter.
                    var searchString = BuildWhereClause(searchInfo.Filter, "ae");
                    var sortString = searchInfo.GetSortStatement(SortColumnMap, "");
                    
                    var rowString = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // The paged form takes the search, sort and row-number strings in slots {0},
                    // {1} and {2}; the plain form takes only search and sort.
                    if (searchInfo.IsPaged())
                    {
                        sqlCommand = String.Format(CommandSelectWithPaging, searchString, sortString, rowString);
                    }
                    else
                    {
                        sqlCommand = String.Format(CommandSelect, searchString, sortString);
                    }

                    // Parameters come from GetParameters here, whereas GetCount binds the filter
                    // object directly.
                    return dbConnection.Query<EmployeeMobileData>(sqlCommand, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
                
                // With no paging info, both slots are empty, so no conditions or ordering text are
                // added and null parameters are sent.
                sqlCommand = String.Format(CommandSelect, String.Empty, String.Empty);


                return dbConnection.Query<EmployeeMobileData>(sqlCommand, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }
        
        public int GetCount(PagingData<EmployeeMobileDataFilter, EmployeeMobileDataSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var searchString = BuildWhereClause(searchInfo.Filter, "ae");

                var sortString = searchInfo.GetSortStatement(SortColumnMap, "");

                using (IDbConnection dbConnection = _connectionFactory.GetConnection())
                {
                    var sqlCommand = String.Format(EmployeeMobileDataBaseRepository.CommandCount, searchString);

                    // ExecuteScalar<int> reads the first column of the first row, which is the
                    // count.
                    return dbConnection.ExecuteScalar<int>(sqlCommand, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            else
            {
                using (IDbConnection dbConnection = _connectionFactory.GetConnection())
                {
                    var sqlCommand = String.Format(EmployeeMobileDataBaseRepository.CommandCount, String.Empty);

                    return dbConnection.ExecuteScalar<int>(sqlCommand, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
        }

        public void Insert(EmployeeMobileData entity)
        {
            // Must run before the insert, so that whatever FillDerivedFields sets on entity is
            // among the values bound to CommandInsert.
            EmployeeMobileDataBaseRepository.FillDerivedFields(entity);

            using (IDbConnection dbConnection = _connectionFactory.GetConnection())
            {
                // Dapper binds each @name in CommandInsert to the entity property of the same
                // name.
                var rowsAffected = dbConnection.Execute(CommandInsert, entity, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }
    }
}
