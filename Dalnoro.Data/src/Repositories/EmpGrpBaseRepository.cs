/*
 * Holds the SQL shared by repositories over the EmpGrps table. BuildFilterClause turns an
 * EmpGrpFilter into appended AND conditions. The static constructor fills a map from sort options
 * to columns. String constants give column names, select expressions and command templates. In
 * those templates, slot {0} takes the filter text, {1} takes the ordering, and {2} (paging
 * variants only) takes a condition on the outer query. Each template starts its WHERE with 1 = 1,
 * so every " AND ..." chunk is valid even when it is the first. Instances hold only the connection
 * factory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Base for EmpGrp Repository
    /// </summary>
    public abstract class EmpGrpBaseRepository
    {
        /// <summary>
        /// Stored as passed to the constructor, without a null check, for use by derived
        /// repositories.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected EmpGrpBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once, before the type is first used, so SortExpressions is filled before any query
        /// reads it; with three entries, indexing it with any other EmpGrpSortEnumeration value
        /// throws KeyNotFoundException.
        /// </summary>
        static EmpGrpBaseRepository()
        {
        
            Dictionary<EmpGrpSortEnumeration, string> syte = new Dictionary<EmpGrpSortEnumeration, string>();
            syte.Add(EmpGrpSortEnumeration.GroupNumber, "[NewGrp_No]");
            syte.Add(EmpGrpSortEnumeration.EmployeeNumber, "[Emp_No]");
            syte.Add(EmpGrpSortEnumeration.Date, "[Date]");
            SortExpressions = syte;
        }

        #region Command

        #region Select

        /// <summary>
        /// Returns concatenated " AND ..." conditions, each column prefixed with tableName, or an
        /// empty string when filter is null or sets nothing; for Ids {3, 7} and tableName "egp" the
        /// result is " AND egp.[Id] IN  ( 3, 7 )", and further conditions follow in the order
        /// written below.
        /// </summary>
        internal static string BuildFilterClause(EmpGrpFilter filter, string tableName)
        {
            StringBuilder searchTextSB = new StringBuilder();
            if (filter != null)
            {
                #region EmpNo
                // A null or empty collection adds nothing, so no empty IN () list is produced.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids)) 
                {
                    var filterString = string.Join(", ", filter.Ids.Select(cur => cur.ToString()));
                    searchTextSB.Append(" AND " + tableName + ".[Id] IN  ( " + filterString + " )");
                }
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmployeeNumbers))
                {
                    var filterString = string.Join(", ", filter.EmployeeNumbers.Select(cur => cur.ToString()));
                    searchTextSB.Append(" AND " + tableName + ".[Emp_No] IN  ( " + filterString + " )");
                }
                if (filter.EmployeeNumberLike.HasValue)
                {
                    searchTextSB.Append(" AND " + tableName + ".[Emp_No] LIKE  " + filter.EmployeeNumberLike.ToString());
                }
                #endregion

                #region NewGrp_No
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.GroupNumbers)) 
                {
                    var filterString = string.Join(", ", filter.GroupNumbers.Select(cur => cur.ToString()));
                    searchTextSB.Append(" AND " + tableName + ".[NewGrp_No] IN  ( " + filterString + " )");
                }
                if (filter.GroupNumbersLike.HasValue)
                {
                    searchTextSB.Append(" AND " + tableName + ".[NewGrp_No] LIKE  " + filter.GroupNumbersLike.ToString());
                }
                #endregion

                #region DateDateFromDateTo
                // Dates are not inlined: the text names @DateFrom and @DateTo, so when either is
                // set the parameters passed with the query must include that name; both bounds are
                // inclusive.
                if (filter.DateFrom.HasValue)
                {
                    searchTextSB.Append(" AND " + tableName + ".[Date] >= @DateFrom");
                }
                if (filter.DateTo.HasValue)
                {
                    searchTextSB.Append(" AND " + tableName + ".[Date] <= @DateTo");
                }
                #endregion
            }

            return searchTextSB.ToString();
        }

        #region OrderBy
        /// <summary>
        /// Values are bracketed column names without a table prefix, read by the ordering text
        /// placed into the templates' {1} slot.
        /// </summary>
        internal static readonly Dictionary<EmpGrpSortEnumeration, string> SortExpressions;
        #endregion

        /// <summary>
        /// These names match the aliases in the select templates; NameFamily, FamilyName, Sec_No,
        /// SectionTitle and GroupTitle come only from the extended queries.
        /// </summary>
        internal const string IdColumnName = @"Id";
        internal const string EmpNoColumnName = @"Emp_No";
        internal const string DateColumnName = @"Date";
        internal const string DateStandardColumnName = @"DateStandard";
        internal const string NewGrpNoColumnName = @"NewGrp_No";
        internal const string DayCountColumnName = @"DayCount";
        internal const string NameFamilyColumnName = @"NameFamily";
        internal const string FamilyNameColumnName = @"FamilyName";
        internal const string SecNoColumnName = @"Sec_No";
        internal const string SectionTitleColumnName = @"SectionTitle";
        internal const string GroupTitleColumnName = @"GroupTitle";

        internal const string IdSelectExpression = @"[Id] AS Id";
        internal const string EmpNoSelectExpression = @"[Emp_No] AS Emp_No";
        internal const string DateSelectExpression = @"[Date] AS Date";
        internal const string DateStandardSelectExpression = @"[DateStandard] AS DateStandard";
        internal const string NewGrpNoSelectExpression = @"[NewGrp_No] AS NewGrp_No";
        internal const string DayCountSelectExpression = @"[DayCount] AS DayCount";

        #region Commands

        #region JoinCommands

        /// <summary>
        /// These fragments rely on the aliases egp, e, g and s; the section join reads e.[Sec_No],
        /// so it works only after the employee join.
        /// </summary>
        protected const string CommandJoinEmployee = @"	INNER JOIN [dbo].[Employee] AS e ON egp.[Emp_No]
 			= e.[Emp_No]";
        protected const string CommandJoinGroup = @"	INNER JOIN [dbo].[Groups] AS g ON egp.[Grp_No]
 			= g.[Grp_No]";
        protected const string CommandJoinSection = @"	INNER JOIN [dbo].[Sections] AS s ON e.[Sec_No]
 			= s.[Sec_No]";
        #endregion


        /// <summary>
        /// Counts matching rows using only the filter slot; there is no ordering or paging slot.
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[EmpGrps] AS egp
 	WHERE  1 = 1			
			{0}	-- Search			";

        /// <summary>
        /// {1} must hold a complete ORDER BY clause or be empty, since the template supplies no
        /// keyword.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Emp_No] AS Emp_No
 , [Date] AS Date
 , [DateStandard] AS DateStandard
 , [NewGrp_No] AS NewGrp_No
 , [DayCount] AS DayCount
 	FROM [dbo].[EmpGrps] AS egp
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// ROW_NUMBER() needs an ORDER BY inside OVER, so {1} must be a full ORDER BY clause; {2}
        /// filters the numbered rows, for example WHERE tmp.RowNumber BETWEEN 11 AND 20 for the
        /// second page of ten, and RowNumber itself is not returned.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Date] AS Date
 , tmp.[DateStandard] AS DateStandard
 , tmp.[NewGrp_No] AS NewGrp_No
 , tmp.[DayCount] AS DayCount
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Emp_No] AS Emp_No
 ,[Date] AS Date
 ,[DateStandard] AS DateStandard
 ,[NewGrp_No] AS NewGrp_No
 ,[DayCount] AS DayCount
 			FROM [dbo].[EmpGrps] AS egp
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
        /// <summary>
        /// The inner joins drop EmpGrps rows lacking a matching employee, section or group; since
        /// Employee also has Emp_No, filter text here needs the egp prefix, which BuildFilterClause
        /// adds from its tableName argument.
        /// </summary>
        protected const string CommandSelectExtended = @" SELECT		
   egp.[Id] AS Id
 , egp.[Emp_No] AS Emp_No
 , egp.[Date] AS Date
 , egp.[DateStandard] AS DateStandard
 , egp.[NewGrp_No] AS NewGrp_No
 , egp.[DayCount] AS DayCount
 , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily
 , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName
 , e.[Sec_No]  AS  Sec_No
 , s.[Title]  AS  SectionTitle
 , g.[Title]  AS  GroupTitle
 	FROM [dbo].[EmpGrps] AS egp
 	INNER JOIN [dbo].[Employee] AS e ON egp.[Emp_No]
 			= e.[Emp_No]
 	INNER JOIN [dbo].[Sections] AS s ON e.[Sec_No]
 			= s.[Sec_No]
 	INNER JOIN [dbo].[Groups] AS g ON egp.[Grp_No]
 			= g.[Grp_No]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Same paging shape as CommandSelectWithPaging, with the joined columns carried through
        /// the derived table tmp so the outer query can return them.
        /// </summary>
        protected const string CommandSelectExtendedWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Date] AS Date
 , tmp.[DateStandard] AS DateStandard
 , tmp.[NewGrp_No] AS NewGrp_No
 , tmp.[DayCount] AS DayCount
 , tmp.NameFamily
 , tmp.FamilyName
 , tmp.Sec_No
 , tmp.SectionTitle
 , tmp.GroupTitle
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 , egp.[Id] AS Id
 , egp.[Emp_No] AS Emp_No
 , egp.[Date] AS Date
 , egp.[DateStandard] AS DateStandard
 , egp.[NewGrp_No] AS NewGrp_No
 , egp.[DayCount] AS DayCount
 , ( e.[Name] + ' ' + e.[Family] )  AS  NameFamily
 , ( e.[Family] + ' ' + e.[Name] )  AS  FamilyName
 , e.[Sec_No]  AS  Sec_No
 , s.[Title]  AS  SectionTitle
 , g.[Title]  AS  GroupTitle
 			FROM [dbo].[EmpGrps] AS egp
 	INNER JOIN [dbo].[Employee] AS e ON egp.[Emp_No]
 			= e.[Emp_No]
 	INNER JOIN [dbo].[Sections] AS s ON e.[Sec_No]
 			= s.[Sec_No]
 	INNER JOIN [dbo].[Groups] AS g ON egp.[Grp_No]
 			= g.[Grp_No]
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        #endregion


        /// <summary>
        /// Id is not supplied; the parameter names equal the column names, so an object with
        /// matching property names can be passed to Dapper.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[EmpGrps]
 (
   [Emp_No]
 , [Date]
 , [DateStandard]
 , [NewGrp_No]
 , [DayCount]
 )
 VALUES
 (
   @Emp_No
 , @Date
 , @DateStandard
 , @NewGrp_No
 , @DayCount
 )";

        protected const string CommandUpdate = @" UPDATE		[dbo].[EmpGrps]
 SET 
   [Date] = @Date
 , [DateStandard] = @DateStandard
 , [NewGrp_No] = @NewGrp_No
 , [DayCount] = @DayCount
 WHERE [Id]= @Id";

        /// <summary>
        /// {0} must be a non-empty comma-separated list of Ids, because an empty IN () is invalid
        /// SQL.
        /// </summary>
        protected const string CommandDelete = @" DELETE FROM		[dbo].[EmpGrps]
 WHERE [Id] IN ({0}) ";

        #endregion

        #region Procedures

        /// <summary>
        /// These are stored procedure names, not SQL text, so they are called by name rather than
        /// formatted.
        /// </summary>
        protected const string CommandGetEmployeeGroupsInInterval = @"dalnoro_emp_GetGroupAfterEmpDate";
        protected const string CommandGetEmployeeGroupsStatictics = @"dalnoro_emp_GetChangeGroupsStatistics";

        #endregion

        #endregion

    }
}
