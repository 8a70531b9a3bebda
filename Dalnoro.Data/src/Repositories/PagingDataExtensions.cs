using System.Collections.Generic;
using System.Linq;
using Dapper;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data
{
    /// <summary>
    /// The sort and page parts of the repositories' search SQL, read from a search request.
    /// Declared in Dalnoro.Data so the repository namespaces below it see it without a using.
    /// </summary>
    public static class PagingDataExtensions
    {
        /// <summary>
        /// The parameter names the row-number clause binds; GetParameters supplies their values.
        /// </summary>
        public const string FirstRowParameter = "PagingFirstRow";
        public const string LastRowParameter = "PagingLastRow";

        /// <summary>
        /// A request pages when it carries page information; without it every row is returned.
        /// </summary>
        public static bool IsPaged<TFilter, TSortEnum>(this PagingData<TFilter, TSortEnum> searchInfo)
            where TSortEnum : struct, System.IConvertible
        {
            return searchInfo?.PageInfo != null && searchInfo.PageInfo.ItemPerPage > 0;
        }

        /// <summary>
        /// " ORDER BY alias.[Column] Asc, ..." from the sort items, each column looked up in the
        /// repository's map (a sort item missing from the map throws). With no sort items the
        /// rows are ordered by nothing in particular, which still lets the text stand in
        /// ROW_NUMBER() OVER (...).
        /// </summary>
        public static string GetSortStatement<TFilter, TSortEnum>(this PagingData<TFilter, TSortEnum> searchInfo, IDictionary<TSortEnum, string> columns, string tableAlias)
            where TSortEnum : struct, System.IConvertible
        {
            var items = searchInfo?.SortItems;
            if (items == null || items.Count == 0)
                return " ORDER BY (SELECT NULL)";
            var prefix = string.IsNullOrEmpty(tableAlias) ? string.Empty : tableAlias + ".";
            return " ORDER BY " + string.Join(", ", items.Select(item => prefix + columns[item.SortItemEnum] + " " + item.SortType));
        }

        /// <summary>
        /// " WHERE alias.RowNumber BETWEEN @PagingFirstRow AND @PagingLastRow" for the outer query
        /// of a paged select; empty when the request does not page.
        /// </summary>
        public static string GetRowNumberStatement<TFilter, TSortEnum>(this PagingData<TFilter, TSortEnum> searchInfo, string tableAlias, string rowNumberColumn)
            where TSortEnum : struct, System.IConvertible
        {
            if (!searchInfo.IsPaged())
                return string.Empty;
            var prefix = string.IsNullOrEmpty(tableAlias) ? string.Empty : tableAlias + ".";
            return " WHERE " + prefix + rowNumberColumn.Trim() + " BETWEEN @" + FirstRowParameter + " AND @" + LastRowParameter + " ";
        }

        /// <summary>
        /// The filter's properties as parameters, with the first and last row of the requested
        /// page (page numbers start at 1).
        /// </summary>
        public static DynamicParameters GetParameters<TFilter, TSortEnum>(this PagingData<TFilter, TSortEnum> searchInfo)
            where TSortEnum : struct, System.IConvertible
        {
            var parameters = new DynamicParameters(searchInfo == null ? null : (object)searchInfo.Filter);
            if (searchInfo.IsPaged())
            {
                var page = searchInfo.PageInfo.PageNumber < 1 ? 1 : searchInfo.PageInfo.PageNumber;
                parameters.Add(FirstRowParameter, (page - 1) * searchInfo.PageInfo.ItemPerPage + 1);
                parameters.Add(LastRowParameter, page * searchInfo.PageInfo.ItemPerPage);
            }
            return parameters;
        }
    }
}
