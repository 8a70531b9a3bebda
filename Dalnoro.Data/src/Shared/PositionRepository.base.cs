/*
 * Holds the SQL text, sort-column map and filter helper for the dbo.Position table, from which
 * derived repositories format and run queries. Each select template takes a search fragment in
 * placeholder {0}, which BuildSearchCriteria produces as a chain of " AND ..." conditions. The
 * paged template also takes the ORDER BY for ROW_NUMBER in {1} and a paging condition on the "tmp"
 * subquery in {2}.
 */
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public abstract class PositionBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Maps each sort option to its bracketed column name for ORDER BY text; a value not listed
        /// here has no column.
        /// </summary>
        internal readonly Dictionary<PositionSortEnumeration, string> sortColumns;

        /******************************** SQL Constants ********************************/
        internal const string PosNoColumn = "Pos_No";
        internal const string TitleColumn = "Title";

        internal const string PosNoSelectColumn = "[Pos_No] AS " + PosNoColumn;
        internal const string TitleSelectColumn = "[Title] AS " + TitleColumn;

        /// <summary>
        /// The WHERE 1 = 1 lets {0} be empty or start with " AND" and still form valid SQL.
        /// </summary>
        protected const string CommandSelect =
            @" SELECT		
   " + PosNoSelectColumn + @"
 , " + TitleSelectColumn + @"
	FROM [dbo].[Position] AS p
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Numbering rows inside the subquery with the caller's ordering lets {2} select a page by
        /// RowNumber from "tmp".
        /// </summary>
        protected const string CommandSelectWithPaging =
            @" SELECT 		
  tmp.[Pos_No] AS " + PosNoColumn + @"
 , tmp.[Title] AS " + TitleColumn + @"
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ," + PosNoSelectColumn + @"
 ," + TitleSelectColumn + @"
 			FROM [dbo].[Position] AS p
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        protected const string CommandSelectCount =
            @" SELECT		 COUNT(1) 
	FROM [dbo].[Position] AS p
 	WHERE  1 = 1			
 	{0}	-- Search			";

        protected const string CommandInsert =
            @" INSERT INTO 		[dbo].[Position]
 (
   [Pos_No]
 , [Title]
 )
 VALUES
 (
  @Pos_No
 , @Title
 )";

        /// <summary>
        /// Only Title is changed; Pos_No identifies the row and is never updated.
        /// </summary>
        protected const string CommandUpdate =
            @" UPDATE		[dbo].[Position]
 SET 
   [Title] = @Title
 WHERE [Pos_No] = @Pos_No";

        protected const string CommandDelete =
            @" DELETE FROM		[dbo].[Position]
 WHERE [Pos_No] = @Pos_No";

        /******************************** SQL Constants ********************************/

        protected PositionBaseRepository(IConnectionFactory connectionFactory)
        {
            var sortColumnName = new Dictionary<PositionSortEnumeration, string>
            {
                {PositionSortEnumeration.PositionNumber, "[Pos_No]"}, 
                {PositionSortEnumeration.Title, "[Title]"}, 
            };
            sortColumns = sortColumnName;
            _connectionFactory = connectionFactory;
        }

        /******************************** Helper ********************************/
        internal static string BuildSearchCriteria(PositionFilter filter, string tableAlias)
        {
            var builder = new StringBuilder();
            // A null filter yields an empty string, so the templates run without conditions.
            if (filter != null)
            {
                // Overwrites the caller's filter Title in place, so the converted value is both
                // what is tested below and what stays on the object for @Title.
                filter.Title = filter.Title.PersianCharsToUnicode();

                // Example: numbers {3, 7}, Title "a", alias "p" gives " AND p.[Pos_No] IN
                // @PositionNumbers AND p.[Title] LIKE  '%' + @Title + '%'"; Dapper expands the
                // list parameter into one value each.
                if (filter.PositionNumbers.IsCollectionNotNullOrEmpty())
                {
                    builder.Append(" AND " + tableAlias + ".[Pos_No] IN  @PositionNumbers");
                }

                if (filter.PositionNumberLike != null)
                {
                    // This value goes into the SQL text itself inside '%...%', not as a parameter.
                    builder.Append(" AND " + tableAlias + ".[Pos_No] LIKE  " + ("'%" + filter.PositionNumberLike.ToString() + "%'"));
                }

                if (!string.IsNullOrWhiteSpace(filter.Title))
                {
                    builder.Append(" AND " + tableAlias + ".[Title] LIKE  '%' + @Title + '%'");
                }

            }

            return builder.ToString();
        }

        internal static void NormalizeEntity(NewPosition model)
        {
            // Applies the same conversion to the entity's Title as the filter helper, so stored
            // and searched titles go through one form.
            model.Title = model.Title.PersianCharsToUnicode();
        }
        /******************************** Helper ********************************/
    }
}
