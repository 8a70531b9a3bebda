/*
 * Runs product searches and counts using the SQL templates, filter builder and sort map inherited
 * from ProductBaseRepository. Search and SearchSummary share one path. They build filter text for
 * alias "spg", build sort and row-number text, pick the paged or unpaged template, then let Dapper
 * map rows into full or summary objects. GetCount builds the same filter text. Each call opens its
 * own connection and disposes it before returning.
 */
namespace Dalnoro.Data.Shared
{
    using System.Data;
    using System.Linq;
    using Dapper;
    using global::Dalnoro.Data.Assets;
    using global::Dalnoro.ServiceShared.Dto.Shared;
    using global::Dalnoro.SharedConcepts.FilterDefinition;
    using global::Dalnoro.SharedConcepts.GeneralDefinitions;

    /// <summary>
    ///     Model repository layer class for <see cref="ProductRepository"/>.
    /// </summary>
    public class ProductRepository : ProductBaseRepository, IProductRepository
    {
        #region Constructors

        public ProductRepository (IConnectionFactory connectionFactory)
            : base (connectionFactory)
        {
        }

        #endregion
 
        #region Search

        /// <inheritdoc/>
        public System.Collections.Generic.List<NewProduct> Search (PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            // The using block disposes the connection whether the query returns or throws.
            using (var connection = _connectionFactory.GetConnection())
            {
                string recordValue, condition, whereClause, pagingCondition;

                if (searchInfo != null)
                {
                    condition = ProductBaseRepository.BuildFilterClause (
                        searchInfo.Filter,
                        "spg");

                    // Despite its name, this variable holds the sort statement that goes into slot
                    // {1}.
                    whereClause = searchInfo.GetSortStatement (ProductBaseRepository.SortColumnMap, "");

                    // Row-number condition against the tmp subquery's RowNumber column, used only
                    // by the paged template.
                    pagingCondition = searchInfo.GetRowNumberStatement ("tmp", " RowNumber  ");

                    // IsPaged chooses the template; the unpaged one takes only the filter and sort
                    // text.
                    recordValue = searchInfo.IsPaged ()
                        ? string.Format (CommandSelectWithPaging, condition, whereClause, pagingCondition)
                        : string.Format (CommandSelect, condition, whereClause);
                }
                else
                {
                    // With no search info, the query runs unfiltered and unordered, and
                    // searchInfo?.GetParameters() passes null as the parameter object.
                    recordValue = string.Format (CommandSelect, string.Empty, string.Empty);
                }

                // GetParameters must supply every @name that the filter text references, or the
                // command fails.
                return connection.Query<NewProduct> (recordValue, searchInfo?.GetParameters (), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList ();
            }
        }

        /// <inheritdoc/>
        public System.Collections.Generic.List<NewProductSummaryInformation> SearchSummary (PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string recordValue, condition, whereClause, pagingCondition;

                if (searchInfo != null)
                {
                    condition = ProductBaseRepository.BuildFilterClause (
                        searchInfo.Filter,
                        "spg");

                    whereClause = searchInfo.GetSortStatement (ProductBaseRepository.SortColumnMap, "");

                    pagingCondition = searchInfo.GetRowNumberStatement ("tmp", " RowNumber  ");

                    // Same selection as Search, but with the summary templates and mapping to
                    // NewProductSummaryInformation.
                    recordValue = searchInfo.IsPaged ()
                        ? string.Format (CommandSelectSummaryWithPaging, condition, whereClause, pagingCondition)
                        : string.Format (CommandSelectSummary, condition, whereClause);
                }
                else
                {
                    recordValue = string.Format (CommandSelectSummary, string.Empty, string.Empty);
                }

                return connection.Query<NewProductSummaryInformation> (recordValue, searchInfo?.GetParameters (), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout()).ToList ();
            }
        }
        #endregion
        #region GetCount

        /// <inheritdoc/>
        public int GetCount (PagingData<ProductFilter, ProductSortEnumeration> searchInfo)
        {
            int result;

            if (searchInfo != null)
            {
                var condition = ProductBaseRepository.BuildFilterClause (
                        searchInfo.Filter,
                        "spg");

                using (var connection = _connectionFactory.GetConnection())
                {
                    // Here the filter object itself is the parameter source, unlike Search, which
                    // uses GetParameters. Its property names must therefore match the @names in
                    // the filter text.
                    result = connection.ExecuteScalar<int> (string.Format (CommandCount, condition), searchInfo.Filter, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }
            else
            {
                using (var connection = _connectionFactory.GetConnection())
                {
                    // Null search info counts every row in the table.
                    result = connection.ExecuteScalar<int> (string.Format (CommandCount, string.Empty), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
                }
            }

            return result;
        }

        #endregion
    }
}
