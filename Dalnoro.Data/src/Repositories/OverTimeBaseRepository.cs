/*
 * Holds the SQL text and column metadata for the [dbo].[OverTime] table, shared by derived
 * repositories. The command constants are composite format strings: in the select and count
 * queries, {0} takes the search fragment made by BuildSearchCondition, {1} an ordering clause and
 * {2} a paging clause. The insert, update and delete commands take value placeholders instead. The
 * static constructor fills SortColumnMap once, before any static member is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract base that keeps the connection factory and shared SQL for derived repositories; it
    /// runs no queries itself.
    /// </summary>
    public abstract class OverTimeBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Stores the factory as given, with no null check.
        /// </summary>
        protected OverTimeBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region Static

        /// <summary>
        /// Runs once per AppDomain before first use of the type; because SortColumnMap is static
        /// readonly, this is the only place it can be assigned. Only these four sort values get
        /// entries.
        /// </summary>
        static OverTimeBaseRepository()
        {
            // Dictionary.Add throws on a repeated key, so each enum value must appear only once
            // here.
            var dic = new Dictionary<OverTimeSortEnumeration, string>();
            dic.Add(OverTimeSortEnumeration.Id, "[Id]");
            dic.Add(OverTimeSortEnumeration.EmployeeNumber, "[Emp_No]");
            dic.Add(OverTimeSortEnumeration.IssueDate, "[IssueDate]");
            dic.Add(OverTimeSortEnumeration.OverDate, "[OverDate]");
            SortColumnMap = dic;
        }

        #endregion

        #region Column Names

        /// <summary>
        /// Bare column names, without brackets, matching the names used in the SQL below.
        /// </summary>
        internal const string IdColumn = ("Id");
        internal const string EmpNoColumn = ("Emp_No");
        internal const string OverDateColumn = ("OverDate");
        internal const string OverDateStandardColumn = ("OverDateStandard");
        internal const string StartTimeColumn = ("StartTime");
        internal const string AddedDayColumn = ("AddedDay");
        internal const string EndTimeColumn = ("EndTime");
        internal const string EndAddedDayColumn = ("EndAddedDay");
        internal const string MojazColumn = ("Mojaz");
        internal const string EzReasonIdColumn = ("EzReasonId");
        internal const string IssueDateColumn = ("IssueDate");
        internal const string UserIdColumn = ("UserId");
        internal const string LastModifyDateColumn = ("LastModifyDate");
        internal const string DescriptionColumn = ("Description");

        /// <summary>
        /// Each select item pairs a bracketed column with an alias equal to its own name, the same
        /// form used in CommandSelect.
        /// </summary>
        internal const string IdSelectItem = ("[Id] AS Id");
        internal const string EmpNoSelectItem = ("[Emp_No] AS Emp_No");
        internal const string OverDateSelectItem = ("[OverDate] AS OverDate");
        internal const string OverDateStandardSelectItem = ("[OverDateStandard] AS OverDateStandard");
        internal const string StartTimeSelectItem = ("[StartTime] AS StartTime");
        internal const string AddedDaySelectItem = ("[AddedDay] AS AddedDay");
        internal const string EndTimeSelectItem = ("[EndTime] AS EndTime");
        internal const string EndAddedDaySelectItem = ("[EndAddedDay] AS EndAddedDay");
        internal const string MojazSelectItem = ("[Mojaz] AS Mojaz");
        internal const string EzReasonIdSelectItem = ("[EzReasonId] AS EzReasonId");
        internal const string IssueDateSelectItem = ("[IssueDate] AS IssueDate");
        internal const string UserIdSelectItem = ("[UserId] AS UserId");
        internal const string LastModifyDateSelectItem = ("[LastModifyDate] AS LastModifyDate");
        internal const string DescriptionSelectItem = ("[Description] AS Description");

        #endregion

        #region Dictionary Names

        /// <summary>
        /// Values are bracketed names with no alias prefix, ready to be placed into ORDER BY text.
        /// </summary>
        internal static readonly Dictionary<OverTimeSortEnumeration, string> SortColumnMap;

        #endregion

        #region Commands

        /// <summary>
        /// "WHERE 1 = 1" lets {0} be empty or start with " AND". Each placeholder shares its line
        /// with a trailing "--" SQL comment, so the text inserted there must be one line; otherwise
        /// anything after a newline would become live SQL.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Emp_No] AS Emp_No
 , [OverDate] AS OverDate
 , [OverDateStandard] AS OverDateStandard
 , [StartTime] AS StartTime
 , [AddedDay] AS AddedDay
 , [EndTime] AS EndTime
 , [EndAddedDay] AS EndAddedDay
 , [Mojaz] AS Mojaz
 , [EzReasonId] AS EzReasonId
 , [IssueDate] AS IssueDate
 , [UserId] AS UserId
 , [LastModifyDate] AS LastModifyDate
 , [Description] AS Description
	FROM [dbo].[OverTime] AS ovt
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// The inner query numbers the filtered rows by {1}. ROW_NUMBER() OVER requires an ORDER
        /// BY, so {1} cannot be empty here. {2} then filters the outer rows on tmp.RowNumber, for
        /// example rows 11 to 20 for page 2 of size 10. RowNumber itself is not returned.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[OverDate] AS OverDate
 , tmp.[OverDateStandard] AS OverDateStandard
 , tmp.[StartTime] AS StartTime
 , tmp.[AddedDay] AS AddedDay
 , tmp.[EndTime] AS EndTime
 , tmp.[EndAddedDay] AS EndAddedDay
 , tmp.[Mojaz] AS Mojaz
 , tmp.[EzReasonId] AS EzReasonId
 , tmp.[IssueDate] AS IssueDate
 , tmp.[UserId] AS UserId
 , tmp.[LastModifyDate] AS LastModifyDate
 , tmp.[Description] AS Description
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Emp_No] AS Emp_No
 ,[OverDate] AS OverDate
 ,[OverDateStandard] AS OverDateStandard
 ,[StartTime] AS StartTime
 ,[AddedDay] AS AddedDay
 ,[EndTime] AS EndTime
 ,[EndAddedDay] AS EndAddedDay
 ,[Mojaz] AS Mojaz
 ,[EzReasonId] AS EzReasonId
 ,[IssueDate] AS IssueDate
 ,[UserId] AS UserId
 ,[LastModifyDate] AS LastModifyDate
 ,[Description] AS Description
 			FROM [dbo].[OverTime] AS ovt
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Returns only seven columns, leaving out Id, OverDateStandard, EzReasonId, IssueDate,
        /// UserId, LastModifyDate and Description.
        /// </summary>
        protected const string CommandSelectSummary = @" SELECT		
   [Emp_No] AS Emp_No
 , [OverDate] AS OverDate
 , [StartTime] AS StartTime
 , [AddedDay] AS AddedDay
 , [EndTime] AS EndTime
 , [EndAddedDay] AS EndAddedDay
 , [Mojaz] AS Mojaz
	FROM [dbo].[OverTime] AS ovt
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Same paging shape as CommandSelectSummaryWithPaging's full-column counterpart, limited
        /// to the summary columns.
        /// </summary>
        protected const string CommandSelectSummaryWithPaging = @" SELECT 		
   tmp.[Emp_No] AS Emp_No
 , tmp.[OverDate] AS OverDate
 , tmp.[StartTime] AS StartTime
 , tmp.[AddedDay] AS AddedDay
 , tmp.[EndTime] AS EndTime
 , tmp.[EndAddedDay] AS EndAddedDay
 , tmp.[Mojaz] AS Mojaz
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Emp_No] AS Emp_No
 ,[OverDate] AS OverDate
 ,[StartTime] AS StartTime
 ,[AddedDay] AS AddedDay
 ,[EndTime] AS EndTime
 ,[EndAddedDay] AS EndAddedDay
 ,[Mojaz] AS Mojaz
 			FROM [dbo].[OverTime] AS ovt
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Takes only the search fragment, with no ordering. With the same {0}, it counts the rows
        /// the select commands would page through.
        /// </summary>
        internal const string CommandCount = (@" SELECT		 COUNT(1) 
	FROM [dbo].[OverTime] AS ovt
 	WHERE  1 = 1			
 	{0}	-- Search			");

        /// <summary>
        /// Thirteen placeholders follow the column list in order; Id is not written. The values are
        /// inserted as raw text, so the caller must pass SQL literals or parameter names.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[OverTime]
 (
   [Emp_No]
 , [OverDate]
 , [OverDateStandard]
 , [StartTime]
 , [AddedDay]
 , [EndTime]
 , [EndAddedDay]
 , [Mojaz]
 , [EzReasonId]
 , [IssueDate]
 , [UserId]
 , [LastModifyDate]
 , [Description]
 )
 VALUES 
 (
   {0}
 , {1}
 , {2}
 , {3}
 , {4}
 , {5}
 , {6}
 , {7}
 , {8}
 , {9}
 , {10}
 , {11}
 , {12}
 )";

        /// <summary>
        /// Placeholders 0 to 12 follow the same order as in CommandInsert, and {13} is the Id of
        /// the row to change.
        /// </summary>
        protected const string CommandUpdateWithId = @" UPDATE		[dbo].[OverTime]
 SET 
    [Emp_No] = {0}
   ,[OverDate] = {1}
   ,[OverDateStandard] = {2}
   ,[StartTime] = {3}
   ,[AddedDay] = {4}
   ,[EndTime] = {5}
   ,[EndAddedDay] = {6}
   ,[Mojaz] = {7}
   ,[EzReasonId] = {8}
   ,[IssueDate] = {9}
   ,[UserId] = {10}
   ,[LastModifyDate] = {11}
   ,[Description] = {12}
 WHERE [Id] = {13}";

        /// <summary>
        /// Finds the row by Emp_No and OverDate, so those two columns and OverDateStandard are left
        /// unchanged.
        /// </summary>
        protected const string CommandUpdateWithKey = @" UPDATE		[dbo].[OverTime]
 SET 
    [StartTime] = {0}
   ,[AddedDay] = {1}
   ,[EndTime] = {2}
   ,[EndAddedDay] = {3}
   ,[Mojaz] = {4}
   ,[EzReasonId] = {5}
   ,[IssueDate] = {6}
   ,[UserId] = {7}
   ,[LastModifyDate] = {8}
   ,[Description] = {9}
 WHERE 
   [Emp_No] = {10}
   AND [OverDate] = {11}";

        /// <summary>
        /// {0} is inserted inside IN ( ), so it must be a comma-separated list of at least one id.
        /// </summary>
        protected const string CommandDeleteWithId = @" DELETE FROM		[dbo].[OverTime]
 WHERE [Id] IN ({0})";

        /// <summary>
        /// Uses the same Emp_No and OverDate key as CommandUpdateWithKey.
        /// </summary>
        protected const string CommandDeleteWithKey = @" DELETE FROM		[dbo].[OverTime]
 WHERE 
   [Emp_No] = {0}
   AND [OverDate] = {1}";

        #endregion

        #region Procedures

        protected const string CommandProcedureOverTimeSelectByKey = "dalnoro_ovt_SelectByKey";

        #endregion

        /// <summary>
        /// Joins two values with '%'; for example, formatting it with 12 and "x" gives "12%x".
        /// </summary>
        protected const string OverTimeDictionaryKey = "{0}%{1}";

        /// <summary>
        /// Builds the text for the {0} placeholder. A null filter, or one with nothing set, gives
        /// an empty string and so no filtering. Each condition starts with " AND " and uses the
        /// alias passed in, which must match the query's table alias ("ovt" in the commands above).
        /// For example, Ids {3, 7} with alias "ovt" gives " AND ovt.[Id] IN  ( 3, 7 )".
        /// </summary>
        internal static string BuildSearchCondition(OverTimeFilter filter, string alias)
        {
            var builder = (new StringBuilder());
            if (filter != null)
            {
                // Null or empty lists are skipped, so they never produce an empty IN ( ).
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
                {
                    // Ids are written into the SQL as text through ToString, not as parameters.
                    var ids = String.Join(", ", (filter.Ids).Select(id => id.ToString()));
                    builder.Append(String.Concat(" AND ", alias, ".[Id] IN  ( ", ids, " )"));
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmployeeNumbers))
                {
                    var employees = String.Join(", ", (filter.EmployeeNumbers).Select(empNo => empNo.ToString()));
                    builder.Append(String.Concat(" AND ", alias, ".[Emp_No] IN  ( ", employees, " )"));
                }

                // Date bounds are emitted as named parameters, not values, so the caller must bind
                // @OverDateFrom, @OverDateTo, @IssueDateFrom and @IssueDateTo whenever the
                // matching filter field is set. Both bounds are inclusive.
                if (filter.OverDateFrom != null)
                    builder.Append(String.Concat(" AND ", alias, ".[OverDate] >= @OverDateFrom"));
                if (filter.OverDateTo != null)
                    builder.Append(String.Concat(" AND ", alias, ".[OverDate] <= @OverDateTo"));
                if (filter.IssueDateFrom != null)
                    builder.Append(String.Concat(" AND ", alias, ".[IssueDate] >= @IssueDateFrom"));
                if (filter.IssueDateTo != null)
                    builder.Append(String.Concat(" AND ", alias, ".[IssueDate] <= @IssueDateTo"));
                // Reason ids are inlined into an IN list the same way as Ids and EmployeeNumbers.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EzReasonIds))
                {
                    var reasons = String.Join(", ", (filter.EzReasonIds).Select(reasonId => reasonId.ToString()));
                    builder.Append(String.Concat(" AND ", alias, ".[EzReasonId] IN  ( ", reasons, " )"));
                }
            }
            // All conditions sit on one line, as the trailing "--" comments in the commands
            // require.
            return builder.ToString();
        }
    }
}
