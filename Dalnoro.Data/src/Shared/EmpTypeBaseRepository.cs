/*
 * Holds the SQL text and helpers for reading and writing rows of the [dbo].[EmpTypes] table
 * through Dapper. The abstract class keeps only a connection factory for derived repositories. The
 * SELECT, paging, summary and COUNT templates are composite format strings: a caller fills {0}
 * with the output of BuildFilterClause and {1} with an ordering clause, built from SortColumnNames
 * where it applies. The INSERT, UPDATE and DELETE commands take named parameters that match the
 * column names one for one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public abstract class EmpTypeBaseRepository
    {
        /// <summary>
        /// Maps sort options to bracketed column names that can go into an ORDER BY clause. Only
        /// EmpTypeNumber and Title are mapped, and the static constructor fills the map once.
        /// </summary>
        internal static readonly Dictionary<EmpTypeSortEnumeration, string> SortColumnNames;

        /// <summary>
        /// Bare column names, with no brackets and no alias. They match the AS aliases used in the
        /// templates below.
        /// </summary>
        internal const string ColumnEmpTypeNo = "EmpType_No";
        internal const string ColumnTitle = "Title";
        internal const string ColumnSavedMor = "SavedMor";
        internal const string ColumnSavedMorType = "SavedMorType";
        internal const string ColumnAutoIncPerDayInputType = "AutoIncPerDayInputType";
        internal const string ColumnAutoIncTotalSeconds = "AutoIncTotalSeconds";
        internal const string ColumnAutoIncPerDayTime = "AutoIncPerDayTime";
        internal const string ColumnAutoIncPerMonthDay = "AutoIncPerMonthDay";
        internal const string ColumnAutoIncPerMonthTime = "AutoIncPerMonthTime";
        internal const string ColumnAutoIncPerYearDay = "AutoIncPerYearDay";
        internal const string ColumnAutoIncPerYearTime = "AutoIncPerYearTime";

        /// <summary>
        /// Single-column select fragments. Each aliases the column to its own name, so Dapper maps
        /// it to a property of that name.
        /// </summary>
        internal const string SelectEmpTypeNoColumn = "[EmpType_No] AS EmpType_No";
        internal const string SelectTitleColumn = "[Title] AS Title";
        internal const string SelectSavedMorColumn = "[SavedMor] AS SavedMor";
        internal const string SelectSavedMorTypeColumn = "[SavedMorType] AS SavedMorType";
        internal const string SelectAutoIncPerDayInputTypeColumn = "[AutoIncPerDayInputType] AS AutoIncPerDayInputType";
        internal const string SelectAutoIncTotalSecondsColumn = "[AutoIncTotalSeconds] AS AutoIncTotalSeconds";
        internal const string SelectAutoIncPerDayTimeColumn = "[AutoIncPerDayTime] AS AutoIncPerDayTime";
        internal const string SelectAutoIncPerMonthDayColumn = "[AutoIncPerMonthDay] AS AutoIncPerMonthDay";
        internal const string SelectAutoIncPerMonthTimeColumn = "[AutoIncPerMonthTime] AS AutoIncPerMonthTime";
        internal const string SelectAutoIncPerYearDayColumn = "[AutoIncPerYearDay] AS AutoIncPerYearDay";
        internal const string SelectAutoIncPerYearTimeColumn = "[AutoIncPerYearTime] AS AutoIncPerYearTime";

        /// <summary>
        /// The "WHERE 1 = 1" lets every filter fragment begin with " AND ". {0} takes the filter
        /// text and {1} takes a complete ORDER BY clause, or an empty string.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [EmpType_No] AS EmpType_No
 , [Title] AS Title
 , [SavedMor] AS SavedMor
 , [SavedMorType] AS SavedMorType
 , [AutoIncPerDayInputType] AS AutoIncPerDayInputType
 , [AutoIncTotalSeconds] AS AutoIncTotalSeconds
 , [AutoIncPerDayTime] AS AutoIncPerDayTime
 , [AutoIncPerMonthDay] AS AutoIncPerMonthDay
 , [AutoIncPerMonthTime] AS AutoIncPerMonthTime
 , [AutoIncPerYearDay] AS AutoIncPerYearDay
 , [AutoIncPerYearTime] AS AutoIncPerYearTime
	FROM [dbo].[EmpTypes] AS et
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// {1} sits inside ROW_NUMBER() OVER(...), so it must be a full ORDER BY clause, which SQL
        /// Server needs there. {2} is applied to the derived table tmp, so a paging condition can
        /// refer to tmp.RowNumber. RowNumber itself is not in the outer column list.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[EmpType_No] AS EmpType_No
 , tmp.[Title] AS Title
 , tmp.[SavedMor] AS SavedMor
 , tmp.[SavedMorType] AS SavedMorType
 , tmp.[AutoIncPerDayInputType] AS AutoIncPerDayInputType
 , tmp.[AutoIncTotalSeconds] AS AutoIncTotalSeconds
 , tmp.[AutoIncPerDayTime] AS AutoIncPerDayTime
 , tmp.[AutoIncPerMonthDay] AS AutoIncPerMonthDay
 , tmp.[AutoIncPerMonthTime] AS AutoIncPerMonthTime
 , tmp.[AutoIncPerYearDay] AS AutoIncPerYearDay
 , tmp.[AutoIncPerYearTime] AS AutoIncPerYearTime
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[EmpType_No] AS EmpType_No
 ,[Title] AS Title
 ,[SavedMor] AS SavedMor
 ,[SavedMorType] AS SavedMorType
 ,[AutoIncPerDayInputType] AS AutoIncPerDayInputType
 ,[AutoIncTotalSeconds] AS AutoIncTotalSeconds
 ,[AutoIncPerDayTime] AS AutoIncPerDayTime
 ,[AutoIncPerMonthDay] AS AutoIncPerMonthDay
 ,[AutoIncPerMonthTime] AS AutoIncPerMonthTime
 ,[AutoIncPerYearDay] AS AutoIncPerYearDay
 ,[AutoIncPerYearTime] AS AutoIncPerYearTime
 			FROM [dbo].[EmpTypes] AS et
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Same shape as CommandSelect, but it returns only the key and the title.
        /// </summary>
        protected const string CommandSelectSummary = @" SELECT		
   [EmpType_No] AS EmpType_No
 , [Title] AS Title
	FROM [dbo].[EmpTypes] AS et
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        protected const string CommandSelectSummaryWithPaging = @" SELECT 		
   tmp.[EmpType_No] AS EmpType_No
 , tmp.[Title] AS Title
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[EmpType_No] AS EmpType_No
 ,[Title] AS Title
 			FROM [dbo].[EmpTypes] AS et
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Takes only the search placeholder. It should get the same filter text as the matching
        /// SELECT so that the count and the rows agree.
        /// </summary>
        internal const string CommandCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[EmpTypes] AS et
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// Inserts every column, including EmpType_No, so the key is supplied by the caller rather
        /// than generated here.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[EmpTypes]
 (
   [EmpType_No]
 , [Title]
 , [SavedMor]
 , [SavedMorType]
 , [AutoIncPerDayInputType]
 , [AutoIncTotalSeconds]
 , [AutoIncPerDayTime]
 , [AutoIncPerMonthDay]
 , [AutoIncPerMonthTime]
 , [AutoIncPerYearDay]
 , [AutoIncPerYearTime]
 )
 VALUES
 (
   @EmpType_No
 , @Title
 , @SavedMor
 , @SavedMorType
 , @AutoIncPerDayInputType
 , @AutoIncTotalSeconds
 , @AutoIncPerDayTime
 , @AutoIncPerMonthDay
 , @AutoIncPerMonthTime
 , @AutoIncPerYearDay
 , @AutoIncPerYearTime
 )";

        /// <summary>
        /// EmpType_No is only the row key and is never changed. If no row has that value, nothing
        /// is updated.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[EmpTypes]
 SET 
    [Title] = @Title
   ,[SavedMor] = @SavedMor
   ,[SavedMorType] = @SavedMorType
   ,[AutoIncPerDayInputType] = @AutoIncPerDayInputType
   ,[AutoIncTotalSeconds] = @AutoIncTotalSeconds
   ,[AutoIncPerDayTime] = @AutoIncPerDayTime
   ,[AutoIncPerMonthDay] = @AutoIncPerMonthDay
   ,[AutoIncPerMonthTime] = @AutoIncPerMonthTime
   ,[AutoIncPerYearDay] = @AutoIncPerYearDay
   ,[AutoIncPerYearTime] = @AutoIncPerYearTime
 WHERE [EmpType_No] = @EmpType_No";

        /// <summary>
        /// Deletes at most the one row whose EmpType_No matches the parameter.
        /// </summary>
        protected const string CommandDelete = @" DELETE FROM		[dbo].[EmpTypes]
 WHERE [EmpType_No] = @EmpType_No";

        /// <summary>
        /// Set by the constructor and used by derived repositories to open connections.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected EmpTypeBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }


        static EmpTypeBaseRepository()
        {
            Dictionary<EmpTypeSortEnumeration, string> temp;
            temp = new Dictionary<EmpTypeSortEnumeration, string>();

            temp.Add(EmpTypeSortEnumeration.EmpTypeNumber, "[EmpType_No]");
            temp.Add(EmpTypeSortEnumeration.Title, "[Title]");

            SortColumnNames = temp;
        }


        #region Search

        internal static string BuildFilterClause(EmpTypeFilter filter, string aliasName)
        {
            StringBuilder whereClause = new StringBuilder();

            if (filter != null)
            {
                // This changes the caller's filter object in place, before the Title check below,
                // so the @Title value later bound from it is the converted text.
                filter.Title = CommonExtensions.PersianCharsToUnicode(filter.Title);

                #region EmpType_No
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmpTypeNumbers))
                {
                    // Dapper expands a list parameter written after IN into one parameter per
                    // element.
                    whereClause.Append(" AND " + aliasName + ".[EmpType_No] IN  @EmpTypeNumbers");
                }
                if (filter.EmpTypeNumberLike != null)
                {
                    // The value is cast to NVARCHAR(MAX) so it can be joined with the % wildcards,
                    // giving a "contains" match on the key.
                    whereClause.Append(" AND " + aliasName + ".[EmpType_No] LIKE  N'%' + CAST(@EmpTypeNumberLike AS NVARCHAR(MAX)) + N'%'");
                }
                #endregion
                #region Title
                // A null, empty or all-whitespace title adds no condition, so it matches every
                // row.
                if (!string.IsNullOrWhiteSpace(filter.Title))
                {
                    whereClause.Append(" AND " + aliasName + ".[Title] LIKE  N'%' + @Title + N'%'");
                }
                #endregion

            }

            return whereClause.ToString();
        }
        #endregion


        /// <summary>
        /// Sets KeywordLa from Title on the object passed in. It must run before that object is
        /// used as insert parameters, so the derived value is present.
        /// </summary>
        internal static void AddInsertParameters(NewEmpType newEmpType)
        {
            newEmpType.KeywordLa = CommonExtensions.PersianCharsToUnicode(newEmpType.Title);
        }
    }
}
