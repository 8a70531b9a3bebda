/*
 * Holds the SQL text and helpers that derived repositories use to query, count, check and insert
 * rows of dbo.LogDataFile. The command strings are composite-format templates. The select, paged
 * select and count each take a search clause at {0}, which BuildSearchClause builds as " AND ..."
 * fragments placed after the fixed "WHERE 1 = 1". Some filter values are written into the SQL as
 * literals, while others refer to Dapper parameters (@ApplicationIds, @IoDateFrom, @IoDateTo),
 * which the caller must bind under those names. The static constructor fills SortColumnNames once,
 * before any member of the class is used.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
	public abstract class LogDataFileBaseRepository
	{
		#region Fields
		/// <summary>
		/// Set by derived classes through the constructor; no member shown here opens a connection
		/// with it.
		/// </summary>
		protected readonly IConnectionFactory _connectionFactory;
		/// <summary>
		/// Maps each sortable enumeration value to its bracketed column. Only the three keys added
		/// in the static constructor exist, so an indexer lookup with any other value throws
		/// KeyNotFoundException.
		/// </summary>
		internal static readonly Dictionary<LogDataFileSortEnumeration, string> SortColumnNames;
		#endregion

		#region Column names
		internal const string IdColumn = "Id";
		internal const string UserIdColumn = "UserId";
		internal const string ApplicationIdColumn = "ApplicationId";
		internal const string UsernameColumn = "Username";
		internal const string AddictionInformationColumn = "AddictionInformation";
		internal const string EditDateColumn = "EditDate";
		internal const string EditTimeColumn = "EditTime";
		internal const string IoDateColumn = "IoDate";
		internal const string EmpNoColumn = "Emp_No";
		internal const string OldTimeColumn = "OldTime";
		internal const string NewTimeColumn = "NewTime";
		internal const string OldDurationColumn = "OldDuration";
		internal const string NewDurationColumn = "NewDuration";
		internal const string OldStatusColumn = "OldStatus";
		internal const string NewStatusColumn = "NewStatus";
		internal const string OldPrevDayColumn = "OldPrevDay";
		internal const string NewPrevDayColumn = "NewPrevDay";
		#endregion

		#region Column aliases
		/// <summary>
		/// Each alias equals its column name, so result sets keep the table's own names.
		/// </summary>
		internal const string IdAliasColumn = "[Id] AS Id";
		internal const string UserIdAliasColumn = "[UserId] AS UserId";
		internal const string ApplicationIdAliasColumn = "[ApplicationId] AS ApplicationId";
		internal const string UsernameAliasColumn = "[Username] AS Username";
		internal const string AddictionInformationAliasColumn = "[AddictionInformation] AS AddictionInformation";
		internal const string EditDateAliasColumn = "[EditDate] AS EditDate";
		internal const string EditTimeAliasColumn = "[EditTime] AS EditTime";
		internal const string IoDateAliasColumn = "[IoDate] AS IoDate";
		internal const string EmpNoAliasColumn = "[Emp_No] AS Emp_No";
		internal const string OldTimeAliasColumn = "[OldTime] AS OldTime";
		internal const string NewTimeAliasColumn = "[NewTime] AS NewTime";
		internal const string OldDurationAliasColumn = "[OldDuration] AS OldDuration";
		internal const string NewDurationAliasColumn = "[NewDuration] AS NewDuration";
		internal const string OldStatusAliasColumn = "[OldStatus] AS OldStatus";
		internal const string NewStatusAliasColumn = "[NewStatus] AS NewStatus";
		internal const string OldPrevDayAliasColumn = "[OldPrevDay] AS OldPrevDay";
		internal const string NewPrevDayAliasColumn = "[NewPrevDay] AS NewPrevDay";
		#endregion

		#region Constructors
		protected LogDataFileBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}
		#endregion

		#region Commands
		#region Check 
		#region Check for insert
		/// <summary>
		/// string.Format fills {0} with Emp_No, {1} with IoDate and {2} with OldTime as raw SQL
		/// text, so the caller must pass literals already quoted where needed. The query yields 1
		/// when any row matches all three and 0 otherwise; with ANSI_NULLS on, a NULL passed for
		/// OldTime never compares equal.
		/// </summary>
		protected const string CommandCheckForInsert = @" SELECT	CASE WHEN EXISTS(SELECT *
	FROM [dbo].[LogDataFile] AS ldf
 	WHERE  	
 [Emp_No] = {0}
 AND [IoDate] = {1}
 AND [OldTime] = {2}) THEN 1 ELSE 0 END";
		#endregion
		#endregion
		
		#region Select
		#region Normal Select
		/// <summary>
		/// {0} is the search clause, which may be empty because "WHERE 1 = 1" always stands. {1} is
		/// a whole ORDER BY clause or empty. The search clause must be built with the table alias
		/// "ldf" to match this FROM.
		/// </summary>
		protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [UserId] AS UserId
 , [ApplicationId] AS ApplicationId
 , [Username] AS Username
 , [AddictionInformation] AS AddictionInformation
 , [EditDate] AS EditDate
 , [EditTime] AS EditTime
 , [IoDate] AS IoDate
 , [Emp_No] AS Emp_No
 , [OldTime] AS OldTime
 , [NewTime] AS NewTime
 , [OldDuration] AS OldDuration
 , [NewDuration] AS NewDuration
 , [OldStatus] AS OldStatus
 , [NewStatus] AS NewStatus
 , [OldPrevDay] AS OldPrevDay
 , [NewPrevDay] AS NewPrevDay
	FROM [dbo].[LogDataFile] AS ldf
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";
		#endregion
		#region Select with paging
		/// <summary>
		/// The inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}), so {1} must be
		/// an ORDER BY clause such as "ORDER BY [IoDate]". The outer list leaves RowNumber out, but
		/// {2} can still refer to it to cut out one page; for page 3 with 20 rows per page that is
		/// RowNumber 41 to 60. The search clause {0} sits inside the inner query and uses the alias
		/// ldf.
		/// </summary>
		protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[UserId] AS UserId
 , tmp.[ApplicationId] AS ApplicationId
 , tmp.[Username] AS Username
 , tmp.[AddictionInformation] AS AddictionInformation
 , tmp.[EditDate] AS EditDate
 , tmp.[EditTime] AS EditTime
 , tmp.[IoDate] AS IoDate
 , tmp.[Emp_No] AS Emp_No
 , tmp.[OldTime] AS OldTime
 , tmp.[NewTime] AS NewTime
 , tmp.[OldDuration] AS OldDuration
 , tmp.[NewDuration] AS NewDuration
 , tmp.[OldStatus] AS OldStatus
 , tmp.[NewStatus] AS NewStatus
 , tmp.[OldPrevDay] AS OldPrevDay
 , tmp.[NewPrevDay] AS NewPrevDay
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[UserId] AS UserId
 ,[ApplicationId] AS ApplicationId
 ,[Username] AS Username
 ,[AddictionInformation] AS AddictionInformation
 ,[EditDate] AS EditDate
 ,[EditTime] AS EditTime
 ,[IoDate] AS IoDate
 ,[Emp_No] AS Emp_No
 ,[OldTime] AS OldTime
 ,[NewTime] AS NewTime
 ,[OldDuration] AS OldDuration
 ,[NewDuration] AS NewDuration
 ,[OldStatus] AS OldStatus
 ,[NewStatus] AS NewStatus
 ,[OldPrevDay] AS OldPrevDay
 ,[NewPrevDay] AS NewPrevDay
 			FROM [dbo].[LogDataFile] AS ldf
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
		#endregion
		#endregion
		
		#region Count
		#region Normal Count
		/// <summary>
		/// Takes the same search clause as the selects, so the total matches the filtered rows that
		/// paging walks through.
		/// </summary>
		internal const string CommandCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[LogDataFile] AS ldf
 	WHERE  1 = 1			
 	{0}	-- Search			";
		#endregion
		#endregion
		
		#region Insert
		/// <summary>
		/// Placeholders {0} to {15} follow the column list in order, so {7} is Emp_No and {15} is
		/// NewPrevDay. Id is not listed, so the database supplies it.
		/// </summary>
		protected const string CommandInsert = @" INSERT INTO 		[dbo].[LogDataFile]
 (
   [UserId]
 , [ApplicationId]
 , [Username]
 , [AddictionInformation]
 , [EditDate]
 , [EditTime]
 , [IoDate]
 , [Emp_No]
 , [OldTime]
 , [NewTime]
 , [OldDuration]
 , [NewDuration]
 , [OldStatus]
 , [NewStatus]
 , [OldPrevDay]
 , [NewPrevDay]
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
 , {13}
 , {14}
 , {15}
 )";
		#endregion
		#endregion
		
		#region BuildSearchClause
		/// <summary>
		/// Returns an empty string for a null filter or one with no criteria set, which leaves
		/// "WHERE 1 = 1" as the whole condition. Every criterion adds an independent " AND
		/// tableName.[Column] ..." fragment, so the order of the checks does not change the result.
		/// tableName must be the alias used in the target command.
		/// </summary>
		internal static string BuildSearchClause(LogDataFileFilter filter, string tableName)
		{
			var sb = new StringBuilder();

			if (filter != null)
			{
				// Ids and EmployeeNumbers are written inline without quotes, using ToString. For
				// example, Ids 3 and 7 give " AND ldf.[Id] IN  ( 3, 7 )".
				if (filter.Ids?.ToList().IsCollectionNotNullOrEmpty() == true)
				{
					var values = string.Join(", ", filter.Ids?.ToList().Select(id => id.ToString()));
					sb.Append($" AND {tableName}.[Id] IN  ( {values} )");
				}
				if (filter.EmployeeNumbers?.ToList().IsCollectionNotNullOrEmpty() == true)
				{
					var values = string.Join(", ", filter.EmployeeNumbers?.ToList().Select(id => id.ToString()));
					sb.Append($" AND {tableName}.[Emp_No] IN  ( {values} )");
				}
				if (filter.UserIds?.ToList().IsCollectionNotNullOrEmpty() == true)
				{
					// UserIds are wrapped in single quotes, so each value becomes a SQL string
					// literal.
					var values = string.Join(", ", filter.UserIds?.ToList().Select(id => "'" + id.ToString() + "'"));
					sb.Append($" AND {tableName}.[UserId] IN  ( {values} )");
				}
				// ApplicationIds are not inlined. Dapper expands the enumerable bound to
				// @ApplicationIds into an IN list, so the parameter object must carry that list.
				if (filter.ApplicationIds?.ToList().IsCollectionNotNullOrEmpty() == true)
					sb.Append(" AND " + tableName + ".[ApplicationId] IN @ApplicationIds");
				// Both date bounds are inclusive, and each bound is applied only when it has a
				// value.
				if (filter.IoDateFrom.HasValue)
					sb.Append(" AND " + tableName + ".[IoDate] >= @IoDateFrom");
				if (filter.IoDateTo.HasValue)
					sb.Append(" AND " + tableName + ".[IoDate] <= @IoDateTo");
				// Each NullStatus flag works the same way: true adds IS NULL, false adds IS NOT
				// NULL, and no value adds no condition. The blocks below repeat this pattern for
				// each tracked column.
				if (filter.OldTimeNullStatus.HasValue)
				{
					if (filter.OldTimeNullStatus == true)
						sb.Append(" AND " + tableName + ".[OldTime] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[OldTime]  IS NOT NULL ");
				}

				if (filter.NewTimeNullStatus.HasValue)
				{
					if (filter.NewTimeNullStatus == true)
						sb.Append(" AND " + tableName + ".[NewTime] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[NewTime]  IS NOT NULL ");
				}

				if (filter.OldStatusNullStatus.HasValue)
				{
					if (filter.OldStatusNullStatus == true)
						sb.Append(" AND " + tableName + ".[OldStatus] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[OldStatus]  IS NOT NULL ");
				}

				if (filter.NewStatusNullStatus.HasValue)
				{
					if (filter.NewStatusNullStatus == true)
						sb.Append(" AND " + tableName + ".[NewStatus] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[NewStatus]  IS NOT NULL ");
				}

				if (filter.OldDurationNullStatus.HasValue)
				{
					if (filter.OldDurationNullStatus == true)
						sb.Append(" AND " + tableName + ".[OldDuration] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[OldDuration]  IS NOT NULL ");
				}

				if (filter.NewDurationNullStatus.HasValue)
				{
					if (filter.NewDurationNullStatus == true)
						sb.Append(" AND " + tableName + ".[NewDuration] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[NewDuration]  IS NOT NULL ");
				}

				if (filter.OldPrevDayNullStatus.HasValue)
				{
					if (filter.OldPrevDayNullStatus == true)
						sb.Append(" AND " + tableName + ".[OldPrevDay] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[OldPrevDay]  IS NOT NULL ");
				}

				if (filter.NewPrevDayNullStatus.HasValue)
				{
					if (filter.NewPrevDayNullStatus == true)
						sb.Append(" AND " + tableName + ".[NewPrevDay] IS NULL ");
					else
						sb.Append(" AND " + tableName + ".[NewPrevDay]  IS NOT NULL ");
				}
			}

			return sb.ToString();
		}
		#endregion
		
		#region InitializeSortExpressions
		/// <summary>
		/// Runs once, before the first use of the type. Only Id, IoDate and EmployeeNumber get sort
		/// columns.
		/// </summary>
		static LogDataFileBaseRepository()
		{
			var sortExpressions = new Dictionary<LogDataFileSortEnumeration, string>();
			sortExpressions.Add(LogDataFileSortEnumeration.Id, "[Id]");
			sortExpressions.Add(LogDataFileSortEnumeration.IoDate, "[IoDate]");
			sortExpressions.Add(LogDataFileSortEnumeration.EmployeeNumber, "[Emp_No]");
			SortColumnNames = sortExpressions;
		}
		#endregion
		
		#region Additional helper functions

		/// <summary>
		/// Trims both strings in place on the DTO the caller passed in. A null AddictionInformation
		/// or Username throws NullReferenceException at Trim.
		/// </summary>
		internal static void PrepareNewLogDataFile(NewLogDataFile newDto)
		{
			newDto.AddictionInformation = newDto.AddictionInformation.Trim();
			newDto.Username = newDto.Username.Trim();
		}
		#endregion
	}
}
