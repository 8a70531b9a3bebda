/*
 * Reads and writes service opinion records through Dapper, opening a new connection from the
 * injected factory for each call. Search and GetCount both turn an optional paging request into a
 * filter clause with BuildFilterClause under the alias srvop, then splice it into SQL templates
 * with string.Format. Search also picks a paged or an unpaged template. Insert and Update pass the
 * entity through NormalizeOpinion before binding it as parameters, while Delete binds only ServId
 * and Emp_No. Every call applies the factory's command timeout and runs plain text SQL.
 */
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Dapper;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// این کلاس میتواند عملیات موردنظر را بر روی نظرات خدمات مقاطع انجام دهد.
    /// </summary>
    public class ServOpinionRepository : ServOpinionBaseRepository, IServOpinionRepository
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="connectionFactory"></param>
        public ServOpinionRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        #region Methods
        /// <summary>
        /// در این متد لیست لیست موردنظر بدست می آید
        /// </summary>
        /// <param name="searchInfo">مقادیر اطلاعات جستجو</param>
        /// <returns>لیست خدمتی های موردنظر</returns>
        public List<ServOpinion> Search(PagingData<ServOpinionFilter, ServOpinionSortEnumeration> searchInfo)
        {
            // The using block disposes the connection when the method returns, after the ToList
            // call below has already read every row.
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                string commandSearch;

                // When no request is given, the query has no filter, no sort and no parameters, so
                // it returns every row the unpaged template selects.
                if (searchInfo != null)
                {
                    //Prefix of tables
                    const string alias = "srvop";

                    // Condition of search
                    var conditionOfSearch = BuildFilterClause(searchInfo.Filter, alias);

                    // The sort is resolved through SortColumnMap. An empty string is the fallback,
                    // which leaves the ORDER BY placeholder blank.
                    var sortValue = searchInfo.GetSortStatement(SortColumnMap, string.Empty);

                    // The row-number statement refers to tmp because the paged template wraps the
                    // inner select in a derived table under that alias, and it filters on the
                    // RowNumber column produced there.
                    var rowNumber = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

                    // The paged template takes three placeholders (condition, sort, row-number
                    // filter) and the unpaged one takes two. Passing the wrong template shifts the
                    // fragments into the wrong slots.
                    commandSearch = searchInfo.IsPaged()
                        ? string.Format(CommandSelectWithPaging, conditionOfSearch, sortValue, rowNumber)
                        : string.Format(CommandSelect, conditionOfSearch, sortValue);
                }
                else
                {
                    // Both placeholders are filled with empty strings, so the statement has no
                    // search condition and no ordering.
                    commandSearch = string.Format(CommandSelect, string.Empty, string.Empty);
                }

                // Buffering is on only for an unpaged request. ToList still reads the whole result
                // into memory while the connection is open, so callers always get a fully loaded
                // list.
                return connection.Query<ServOpinion>(commandSearch
                        , param: searchInfo?.GetParameters()
                        , buffered: searchInfo != null && !searchInfo.IsPaged()
                        , commandTimeout: _connectionFactory.GetCommandTimeout()
                        , commandType: CommandType.Text
                        ).ToList();
            }
        }

        /// <summary>
        /// در این متد تعداد رکورد های کی بدست میآید
        /// </summary>
        /// <param name="searchInfo">مقادیر اطلاعات جستجو</param>
        /// <returns>تعداد رکورد های کی</returns>
        public int GetCount(PagingData<ServOpinionFilter, ServOpinionSortEnumeration> searchInfo)
        {
            // Unlike Search, the count binds searchInfo.Filter itself as the parameter object. Any
            // parameter named in the filter clause must therefore exist as a property on the
            // filter.
            if (searchInfo != null)
            {
                //Prefix of table
                const string alias = "srvop";

                // Condition of search
                var conditionOfSearch = BuildFilterClause(searchInfo.Filter, alias);

                using (var connection = _connectionFactory.GetConnection())
                {
                    return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, conditionOfSearch)
                        , searchInfo.Filter
                        , commandTimeout: _connectionFactory.GetCommandTimeout()
                        , commandType: CommandType.Text
                        );
                }
            }

            // With no request, the count covers all rows: the condition placeholder is empty and
            // no parameters are sent.
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.ExecuteScalar<int>(string.Format(CommandSelectCount, string.Empty)
                    , commandTimeout: _connectionFactory.GetCommandTimeout()
                    , commandType: CommandType.Text
                    );
            }
        }

        /// <summary>
        /// افزودن None کی جدید
        /// </summary>
        /// <param name="entity">پارامترهای ورودی متد</param>
        public void Insert(ServOpinion entity)
        {
            // NormalizeOpinion runs before the entity is bound, so any change it makes to the
            // entity is what gets stored.
            NormalizeOpinion(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandInsert
                , entity
                , commandTimeout: _connectionFactory.GetCommandTimeout()
                , commandType: CommandType.Text
                );
            }
        }

        /// <summary>
        /// ویرایش None کی
        /// </summary>
        /// <param name="entity">پارامترهای ورودی متد</param>
        public void Update(ServOpinion entity)
        {
            // The same normalization as Insert keeps updated values in the same form as inserted
            // ones.
            NormalizeOpinion(entity);
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandUpdate
                , entity
                , commandTimeout: _connectionFactory.GetCommandTimeout()
                , commandType: CommandType.Text
                );
            }
        }

        /// <summary>
        /// حذف None کی
        /// </summary>
        /// <param name="entity">پارامترهای ورودی متد</param>
        public void Delete(ServOpinion entity)
        {
            // Only ServId and Emp_No are sent as parameters, so the delete command can match rows
            // on those two values alone.
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(CommandDelete
                    , new { entity.ServId, entity.Emp_No }
                    , commandTimeout: _connectionFactory.GetCommandTimeout()
                    , commandType: CommandType.Text
                    );
            }
        }
        #endregion

    }
}
