/*
 * Turns grid view state into pieces a view or query can use: page counts and row offsets, a list
 * of page links, and filter and sort strings parsed into tuples and SortItem objects. Filter
 * strings put 'µ' between groups, '¶' between items in a group and '¤' before each item's numeric
 * operator, while sort strings put '¤' between items and '¶' between property and direction.
 * GetFilterString and GetSortString build single items in these forms, and the Remove and
 * GetPropertyValue methods work on them by regex. GetGridViewCookieData reads the saved state from
 * a URL-encoded JSON cookie whose default name GetMyCurrentNameOfCookies derives from the request
 * path.
 */
using Dalnoro.Common.Predicate;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace Dalnoro.Web
{
    public static partial class MdsGridViewHelper
    {
        /// <summary>
        /// Divides as decimals and rounds up, so 25 items at 10 per page gives 2.5 and then 3; an
        /// itemsPerPage of zero throws DivideByZeroException.
        /// </summary>
        public static int GetTotalPages(long totalItems, int itemsPerPage)
        {
            return (int)(Math.Ceiling((Convert.ToDecimal(totalItems) / Convert.ToDecimal(itemsPerPage))));
        }
        /// <summary>
        /// Integer form of the same rounding up: 25 / 10 is 2 with remainder 5, so one page is
        /// added for 3; zero itemsPerPage throws.
        /// </summary>
        public static int GetCountOfPage(int allItemsCount, int itemsPerPage)
        {
            return allItemsCount % itemsPerPage == 0 ? allItemsCount / itemsPerPage : allItemsCount / itemsPerPage + 1;
        }
        public static long GetCountOfPage(long allItemsCount, int itemsPerPage)
        {
            return allItemsCount % itemsPerPage == 0 ? allItemsCount / itemsPerPage : allItemsCount / itemsPerPage + 1L;
        }

        /// <summary>
        /// Zero-based offset of a page's first row, e.g. page 3 at 10 per page gives 20; page 0 or
        /// a negative page clamps to 0.
        /// </summary>
        public static int GetFirstRowNumber(int page, int itemsPerPage)
        {
            int firstRowNumber = (page - 1) * itemsPerPage;
            if (firstRowNumber < 0)
                firstRowNumber = 0;
            return firstRowNumber;
        }
        /// <summary>
        /// برای ساختن پیجینگ در ویوها استفاده می شود.
        /// به شرط اینکه پیجینگ فقط به صورت اکشن و بدون هیچ گونه 
        /// احتیاج به جاوااسکریپ به دست بیاید
        /// </summary>
        public static List<MdsGridViewPagingModel> GetPaging(int foundItems, int currentPage, int totalPages)
        {
            // Nothing is added when foundItems is zero or less, whatever the page counts say.
            var pagingList = new List<MdsGridViewPagingModel>();
            if (foundItems <= 0)
                return pagingList;

            if (currentPage > 1 && totalPages > 1)
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = 1 });

            // Adds pages 2 up to the smaller of totalPages and 10, stopping before totalPages
            // itself.
            for (int i = 2; i <= (totalPages <= 10 ? totalPages : 10); i = i + 1)
            {
                if (i == totalPages)
                    break;
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = i, PersianPageNumber = i.ToMoneyFormat() });
            }

            // Entries with PageNumber -1 are marker items and get no PersianPageNumber.
            if (totalPages > 1 && currentPage - 5 > 1)
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = -1 });
            // Window of up to five pages on each side of currentPage, starting no lower than 1 and
            // ending no higher than totalPages - 1.
            for (int i = currentPage - 5 <= 0 ? 1 : currentPage - 5; i <= (currentPage + 5 >= totalPages ? totalPages - 1 : currentPage + 5); i = i + 1)
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = i, PersianPageNumber = i.ToMoneyFormat() });

            if (totalPages > 1 && totalPages - 1 > currentPage + 5)
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = -1 });
            // Starts at totalPages when the window already reached totalPages - 1, otherwise at
            // totalPages - 1, so the last page is always added.
            for (int i = totalPages - 1 <= currentPage + 5 ? totalPages : totalPages - 1; i <= totalPages; i = i + 1)
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = i, PersianPageNumber = i.ToMoneyFormat() });

            if (currentPage < totalPages && totalPages > 1)
                pagingList.Add(new MdsGridViewPagingModel { PageNumber = -1 });

            return pagingList;
        }
        public static List<List<Tuple<string, string, string>>> ParseGridViewFilterString(this string input)
        {
            // Null, empty and blank input all return an empty list.
            input = string.IsNullOrWhiteSpace(input) ? "" : input.Trim();
            if (string.IsNullOrWhiteSpace(input))
                return new List<List<Tuple<string, string, string>>>();
            var groups = new List<List<Tuple<string, string, string>>>();
            // A leading 'µ', as GetFilterString writes, leaves an empty first piece that is
            // dropped, so concatenated GetFilterString outputs parse as one group per filter;
            // identical trimmed groups collapse through Distinct.
            var groupInputStrings =
                input.Split(new[] { 'µ' }).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()).Distinct()
                    .ToList();
            foreach (var groupInputString in groupInputStrings)
            {
                var itemSplitStrings =
                    groupInputString.Split(new[] { '¶' }).Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim())
                        .Distinct()
                        .ToList();
                var filters = new List<Tuple<string, string, string>>();
                foreach (var itemSplitString in itemSplitStrings)
                {
                    // For "Age=30¤2" the column is the text before the first '=' ("Age"), the
                    // operator the text after the last '¤' ("2"), and the value the text after '='
                    // up to '¤' ("30").
                    var columnName = Regex.Match(itemSplitString, "^[^=]+").Value;
                    var @operator = Regex.Match(itemSplitString, "[^¤]+$").Value;
                    var value = Regex.Match(itemSplitString, "(?<==)[^¤]+").Value;
                    // Items with no value are skipped, but their group is still added, so a group
                    // can come back as an empty list.
                    if (string.IsNullOrWhiteSpace(value))
                        continue;
                    // Tuple order is column, value, operator, with the value passed through
                    // ToEnglishNumber.
                    filters.Add(new Tuple<string, string, string>(columnName, value.ToEnglishNumber(), @operator));
                }
                groups.Add(filters);
            }
            return groups;

        }
        public static List<SortItem> ParseGridViewSortingString(this string mdGridViewSortingString)
        {
            mdGridViewSortingString = string.IsNullOrWhiteSpace(mdGridViewSortingString) ? "" : mdGridViewSortingString.Trim();
            if (string.IsNullOrEmpty(mdGridViewSortingString))
                return new List<SortItem>();
            var sortItems = new List<SortItem>();
            // Each '¤'-separated item must split on '¶' into a property and a direction.
            var itemSplitStrings = mdGridViewSortingString.Split(new[] { '¤' }).Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim()).Distinct().ToList();
            foreach (var itemSplitString in itemSplitStrings)
            {
                var itemValues = itemSplitString.Split(new[] { '¶' }).Where(x => !string.IsNullOrWhiteSpace(x))
                    .Select(x => x.Trim()).Distinct().ToList();
                // Parts beyond the second are ignored; items with fewer than two non-blank parts
                // are dropped.
                if (itemValues.Count < 2)
                    continue;
                var propertySelector = itemValues[0];
                var sortDirectionString = itemValues[1];
                int sortDirection;
                if (!int.TryParse(sortDirectionString, out sortDirection))
                    continue;
                // The direction must parse as an integer within the SortDirection range from
                // Ascending to Descending; anything else drops the item.
                if (sortDirection > (int)SortDirection.Descending || sortDirection < (int)SortDirection.Ascending)
                    continue;
                var sortDirectionEnum = (SortDirection)sortDirection;
                sortItems.Add(new SortItem { PropertySelector = propertySelector, SortDirection = sortDirectionEnum });
            }
            return sortItems;
        }
        /// <summary>
        /// فقط واسه اطلاعات گرید ویو
        /// </summary>
        public static string GetFilterString(string propertyName, OperatorEnum operatorEnum, string serializedValue)
        {
            // For property "Age", value "30" and an operator whose integer value is 2, this gives
            // "µAge=30¤2".
            return string.Format("µ{0}={1}¤{2}", propertyName, serializedValue, (int)operatorEnum);
        }
        /// <summary>
        /// فقط واسه اطلاعات گرید ویو
        /// </summary>
        public static string GetSortString(string propertyName, SortDirection sortDirection)
        {
            // The result is property¶direction, joined with '¶', matching ParseGridViewSortingString,
            // which splits items on '¤' and parts on '¶'.
            return $"{propertyName}¶{(int)sortDirection}";
        }

        public static string RemoveFromFilterString(string filterString, string propertyName)
        {
            if (string.IsNullOrWhiteSpace(filterString))
                return "";
            // propertyName goes into the pattern unescaped, so regex metacharacters in it change
            // what matches. The preceding 'µ' separator is removed along with the item.
            return Regex.Replace(filterString, $"µ?{propertyName}=[^¤]+¤\\d+", "");
        }
        /// <summary>
        /// Returns the text after the first "propertyName=" up to the next '¤', or an empty string;
        /// the lookbehind has no anchor, so "Id" also matches inside "UserId=".
        /// </summary>
        public static string GetPropertyValueFromFilterString(string filterString, string propertyName)
        {
            var match = Regex.Match(filterString, $"(?<={propertyName}=)[^¤]+");
            if (match.Success)
                return match.Value;
            return "";
        }
        /// <summary>
        /// Builds the cookie name from the request path, e.g. "/Admin/Users/List/5/Edit" gives
        /// segments admin, users, list, 5, edit and the name "adminuserslist_MdsGridView".
        /// </summary>
        private static string GetMyCurrentNameOfCookies()
        {
            // Only "Index" in exactly that case is removed, because the replace runs before
            // lowercasing.
            var url = HttpContext.Current.Request.Path.Replace("Index", "").ToLower();
            // Distinct also drops a segment that repeats an earlier one.
            var splitedUrl = url.Split(new[] { '/' }).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToArray();
            if (splitedUrl.Length == 0)
                throw new Exception("url is empty to get cookie.");
            var generatedCookieName = string.Empty;
            for (int i = 0; i < 4; i++)
            {
                // Uses at most the first four segments and never the last two, so a path with two
                // or fewer segments yields just "_MdsGridView".
                if (i > splitedUrl.Length - 3)
                {
                    break;
                }
                int urlPartInID;
                var urlPart = splitedUrl[i];
                var converted = int.TryParse(urlPart, out urlPartInID);
                // Numeric segments above 150 are left out of the name; non-numeric segments parse
                // to 0 and are kept.
                if (urlPartInID > 150)
                    continue;
                generatedCookieName = generatedCookieName + urlPart;
            }
            return generatedCookieName + "_MdsGridView";
        }
        public static MdsGridViewCookieModel GetGridViewCookieData(string customCookieName = "")
        {
            // Defaults returned when there is no HTTP context, no cookie, or an unreadable cookie.
            var resultModel = new MdsGridViewCookieModel()
            {
                FilteringString = "",
                PageNumber = 1,
                SelectedRowsIds = new List<int>(),
                SortingString = ""
            };
            if (HttpContext.Current == null)
                return resultModel;
            var cookieName = customCookieName;
            // An explicit customCookieName overrides the name derived from the path.
            if (string.IsNullOrEmpty(cookieName))
                cookieName = GetMyCurrentNameOfCookies();
            var cookie = HttpContext.Current.Request.Cookies[cookieName];
            if (cookie == null)
                return resultModel;
            try
            {
                // The cookie value is URL-decoded before the JSON is deserialized.
                var encodedCookieVal = HttpUtility.UrlDecode(cookie.Value);
                // A JSON null deserializes to null, and the defaults are kept in that case.
                resultModel = JsonConvert.DeserializeObject<MdsGridViewCookieModel>(encodedCookieVal) ?? resultModel;
            }
            catch
            {
                // A cookie that fails to decode or deserialize is expired a day back and written
                // to the response so the browser drops it.
                cookie.Expires = DateTime.Now.AddDays(-1);
                HttpContext.Current.Response.Cookies.Set(cookie);
            }
            // Only SelectedRowsIds is replaced when null; the sorting and filtering strings can
            // still come back null if the JSON omits them.
            resultModel.SelectedRowsIds = resultModel.SelectedRowsIds ?? new List<int>();
            return resultModel;
        }
    }
}
