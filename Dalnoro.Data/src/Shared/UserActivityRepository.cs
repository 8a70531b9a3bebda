/*
 * Runs the shared user-activity SQL templates to search, count and insert activity rows. Each
 * method opens and disposes its own connection and applies the factory's command timeout. Search
 * and count build their conditions through BuildSearchCondition with the alias ua; a null request
 * falls back to the unfiltered, unsorted query.
 */
using System.Collections.Generic;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Data;
using System.Linq;



namespace Dalnoro.Data.Shared
{
    public class UserActivityRepository
        : UserActivityBaseRepository
        , IUserActivityRepository
    {

        public UserActivityRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        /// <summary>
        /// Uses the paged template when IsPaged() is true and the plain one otherwise. The sort
        /// text goes into the OVER clause when paged and into the ORDER BY slot when not. The
        /// row-number text is built for tmp and RowNumber to match the derived table. GetParameters
        /// supplies the values for the @-parameters in the search text.
        /// </summary>
        public List<NewUserActivity> Search(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo)
        {
            using (IDbConnection connection = this._connectionFactory.GetConnection())
            {
                string sqlCommand;
                string sqlWhere;
                string sqlOrderBy;

                
                if (searchInfo != null)
                {
                    sqlWhere = BuildSearchCondition(searchInfo.Filter, "ua");
                    sqlOrderBy = searchInfo.GetSortStatement(this.SortColumnNames, "");
                    string rowNumber = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    sqlCommand = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, sqlWhere, sqlOrderBy, rowNumber)
                        : string.Format(CommandSelect, sqlWhere, sqlOrderBy);

                    return connection.Query<NewUserActivity>(sqlCommand, searchInfo.GetParameters(), commandTimeout: this._connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }


                sqlOrderBy = string.Empty;
                sqlWhere = string.Empty;
                sqlCommand = string.Format(CommandSelect, sqlWhere, sqlOrderBy);
                return connection.Query<NewUserActivity>(sqlCommand, commandTimeout: this._connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<UserActivityFilter, UserActivitySortEnumeration> searchInfo)
        {
            string sqlWhere;
            if (searchInfo != null)
            {
                sqlWhere = BuildSearchCondition(searchInfo.Filter, "ua");
                using (IDbConnection connection = this._connectionFactory.GetConnection())
                {
                    string sqlCommand = string.Format(CommandSelectCount, sqlWhere);
                    // Here the filter object itself serves as the parameter set.
                    // @ActivityDateFrom, @ActivityDateTo, @MenuCodes and @ActionTypes are taken
                    // from its properties of the same names.
                    return connection.ExecuteScalar<int>(sqlCommand, searchInfo.Filter, commandTimeout: this._connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
                }
            }
            using (IDbConnection connection = this._connectionFactory.GetConnection())
            {
                sqlWhere = string.Empty;
                string sqlCommand = string.Format(CommandSelectCount, sqlWhere);
                return connection.ExecuteScalar<int>(sqlCommand, commandTimeout: this._connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }


        public void Insert(NewUserActivity entity)
        {
            // Must run before Execute, so that the date and application id it sets are the values
            // inserted.
            PrepareForInsert(entity);

            using (IDbConnection connection = this._connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert, entity, commandTimeout: this._connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }
        }

    }
}
