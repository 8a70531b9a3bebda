using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Dalnoro.Common.Predicate;

namespace Dalnoro.Web
{
    /// <summary>
    /// Turns the grid's filter and sort strings (see ParseGridViewFilterString and
    /// ParseGridViewSortingString) and its page into a ServicePredicateBuilder for the services.
    /// </summary>
    public static partial class MdsGridViewHelper
    {
        /// <summary>Rows a grid page holds when the caller names no page size.</summary>
        public const int MaxItemPerPage = 10;

        public static int GetDefaultItemsPerPage()
        {
            return MaxItemPerPage;
        }

        public static int GetCountOfPage(int allItemsCount)
        {
            return GetCountOfPage(allItemsCount, MaxItemPerPage);
        }

        public static int GetFirstRowNumber(int page)
        {
            return GetFirstRowNumber(page, MaxItemPerPage);
        }

        /// <summary>
        /// Items of one filter group are ORed, the groups are ANDed. Columns that T does not have,
        /// and those named in permissions (filters the caller applies itself), are left out. A page
        /// is set only when both pageNumber and itemsPerPage are above zero.
        /// </summary>
        public static ServicePredicateBuilder<T> CreateGridViewCriteria<T>(string filteringString, string sortingString = "",
            int pageNumber = 0, int itemsPerPage = MaxItemPerPage, List<string> permissions = null)
        {
            var builder = new ServicePredicateBuilder<T>();
            foreach (var group in filteringString.ParseGridViewFilterString())
            {
                var leaves = group
                    .Where(item => HasProperty(typeof(T), item.Item1) && (permissions == null || !permissions.Contains(item.Item1)))
                    .Select(item => FilterLeaf(item.Item1, item.Item2, item.Item3))
                    .ToList();
                if (leaves.Count > 0)
                    builder.Criteria = builder.Criteria.And(new Criteria<T> { Tree = new ConditionTree { IsOr = true, Nodes = leaves } });
            }

            var sortItems = sortingString.ParseGridViewSortingString().Where(s => HasProperty(typeof(T), s.PropertySelector)).ToList();
            if (sortItems.Count > 0)
                builder.SortCondition = new SortCondition<T> { Items = sortItems };

            if (pageNumber > 0 && itemsPerPage > 0)
                builder.PaginationData = new PaginationData { PageNumber = pageNumber, ItemsPerPage = itemsPerPage };
            return builder;
        }

        /// <summary>
        /// The grid's criteria on the default page size, ordered by defaultSortColumn (ascending)
        /// when the sorting string names no column of T.
        /// </summary>
        public static ServicePredicateBuilder<T> CreateGridViewCriteria<T>(string filteringString, string sortingString,
            int pageNumber, string defaultSortColumn, List<string> permissions)
        {
            var builder = CreateGridViewCriteria<T>(filteringString, sortingString, pageNumber, MaxItemPerPage, permissions);
            if (builder.SortCondition == null && HasProperty(typeof(T), defaultSortColumn))
                builder.SortCondition = new SortCondition<T> { Items = new List<SortItem> { new SortItem { PropertySelector = defaultSortColumn, SortDirection = SortDirection.Ascending } } };
            return builder;
        }

        /// <summary>The page asked for in the query string ("page", "itemsPerPage"), page 1 of the default size otherwise.</summary>
        public static PaginationData GetPaginationDataFromQueryString()
        {
            int page = 0, itemsPerPage = 0;
            var query = HttpContext.Current == null ? null : HttpContext.Current.Request.QueryString;
            if (query != null)
            {
                int.TryParse(query["page"], out page);
                int.TryParse(query["itemsPerPage"], out itemsPerPage);
            }
            return new PaginationData
            {
                PageNumber = page > 0 ? page : 1,
                ItemsPerPage = itemsPerPage > 0 ? itemsPerPage : GetDefaultItemsPerPage()
            };
        }

        private static ConditionTree FilterLeaf(string propertyPath, string value, string operatorText)
        {
            int op;
            var @operator = int.TryParse(operatorText, out op) && Enum.IsDefined(typeof(OperatorEnum), op) ? (OperatorEnum)op : OperatorEnum.Equal;
            object leafValue = value;
            if (@operator == OperatorEnum.In)
                leafValue = value.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
            return ConditionTree.Leaf(propertyPath, @operator, leafValue);
        }

        private static bool HasProperty(Type type, string propertyPath)
        {
            if (string.IsNullOrWhiteSpace(propertyPath))
                return false;
            foreach (var name in propertyPath.Split('.'))
            {
                var property = type.GetProperty(name);
                if (property == null)
                    return false;
                type = property.PropertyType;
            }
            return true;
        }
    }
}
