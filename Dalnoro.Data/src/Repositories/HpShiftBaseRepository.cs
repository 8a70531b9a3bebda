/*
 * Holds the SQL text and filter-building helper for reading the dbo.HpShifts table. Column-name
 * constants are combined into aliased select entries, and those are joined into two templates: a
 * row SELECT with a {0} slot for search predicates and a {1} slot for ordering, and a COUNT with
 * only the {0} slot. BuildFilterClause produces the text for {0} as " AND ..." fragments that
 * refer to parameters named Ids and ShiftId, so whatever runs the query must supply values under
 * those names. The static constructor fills the map that turns a sort choice into a column
 * expression.
 */
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public abstract class HpShiftBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        #region static

        /// <summary>
        /// Both ShiftId sort values map to the same bracketed column, so the sort direction is not
        /// carried by this map.
        /// </summary>
        internal static readonly Dictionary<HpShiftSortEnumeration, string> SortColumnNames;
        internal const string IdColumn = "Id";
        internal const string ShiftIdColumn = "ShiftId";
        internal const string StartTimeColumn = "StartTime";
        internal const string EndTimeColumn = "EndTime";
        internal const string AddedDayColumn = "AddedDay";
        internal const string ShiftTimeColumn = "ShiftTime";
        internal const string PTimeColumn = "PTime";
        internal const string GSTimeColumn = "GSTime";
        internal const string GETimeColumn = "GETime";

        /// <summary>
        /// Each entry becomes, for example, "[Id] AS Id"; the alias equals the column name, so
        /// result columns keep these names when rows are mapped by name.
        /// </summary>
        internal const string IdSelectColumn = "[" + IdColumn + "] AS " + IdColumn;
        internal const string ShiftIdSelectColumn = "[" + ShiftIdColumn + "] AS " + ShiftIdColumn;
        internal const string StartTimeSelectColumn = "[" + StartTimeColumn + "] AS " + StartTimeColumn;
        internal const string EndTimeSelectColumn = "[" + EndTimeColumn + "] AS " + EndTimeColumn;
        internal const string AddedDaySelectColumn = "[" + AddedDayColumn + "] AS " + AddedDayColumn;
        internal const string ShiftTimeSelectColumn = "[" + ShiftTimeColumn + "] AS " + ShiftTimeColumn;
        internal const string PTimeSelectColumn = "[" + PTimeColumn + "] AS " + PTimeColumn;
        internal const string GSTimeSelectColumn = "[" + GSTimeColumn + "] AS " + GSTimeColumn;
        internal const string GETimeSelectColumn = "[" + GETimeColumn + "] AS " + GETimeColumn;

        /// <summary>
        /// WHERE 1 = 1 lets every filter fragment begin with " AND " without checking whether it is
        /// the first; the template is filled with string.Format, so any literal brace added here
        /// would have to be doubled.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   " + IdSelectColumn + @"
 , " + ShiftIdSelectColumn + @"
 , " + StartTimeSelectColumn + @"
 , " + EndTimeSelectColumn + @"
 , " + AddedDaySelectColumn + @"
 , " + ShiftTimeSelectColumn + @"
 , " + PTimeSelectColumn + @"
 , " + GSTimeSelectColumn + @"
 , " + GETimeSelectColumn + @"
	FROM [dbo].[HpShifts] AS hs
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Uses the same FROM and WHERE shape as CommandSelect, so a count filled with the same {0}
        /// text matches the rows the search returns, ignoring order.
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[HpShifts] AS hs
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// Only the two ShiftId sort values get entries; any other enumeration value has no column
        /// here.
        /// </summary>
        static HpShiftBaseRepository()
        {
            var orderExpressionDictionary = new Dictionary<HpShiftSortEnumeration, string>();

            orderExpressionDictionary.Add(HpShiftSortEnumeration.ShiftIdAsc, "[" + ShiftIdColumn + "]");
            orderExpressionDictionary.Add(HpShiftSortEnumeration.ShiftIdDesc, "[" + ShiftIdColumn + "]");

            SortColumnNames = orderExpressionDictionary;
        }

        #endregion

        protected HpShiftBaseRepository(IConnectionFactory connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Returns an empty string when the filter is null or sets no criteria, so {0} becomes
        /// empty and WHERE 1 = 1 keeps every row; tableAlias prefixes each column and must match
        /// the alias in the FROM clause ("hs").
        /// </summary>
        internal static string BuildFilterClause(HpShiftFilter searchInfo, string tableAlias)
        {
            StringBuilder whereClauseSb = new StringBuilder();

            if (searchInfo != null)
            {
                // An empty Ids collection adds no clause, meaning "no Id restriction" rather than
                // "no rows"; "IN @Ids" has no parentheses because Dapper expands a list parameter
                // into a parenthesized value list.
                if (searchInfo.Ids != null && searchInfo.Ids.IsCollectionNotNullOrEmpty())
                {
                    whereClauseSb.Append(" AND " + tableAlias + ".[" + IdColumn + "] IN  @" + nameof(searchInfo.Ids));
                }
                // A blank or whitespace-only ShiftId is ignored.
                if (!string.IsNullOrWhiteSpace(searchInfo.ShiftId))
                {
                    // Substring match with the value bound as a parameter: ShiftId "12" yields
                    // LIKE N'%' + @ShiftId + N'%', which matches "A12B".
                    whereClauseSb.Append(" AND " + tableAlias + ".[" + ShiftIdColumn + "] LIKE N'%' + @" + nameof(searchInfo.ShiftId) + " + N'%'");
                }
            }

            return whereClauseSb.ToString();
        }

    }
}
