/*
 * Holds the SQL text and helpers that derived repositories use to read and write rows of
 * [dbo].[Visitors]. BuildSearchCondition turns a VisitorFilter into " AND ..." clauses, which a
 * caller formats into placeholder {0} of CommandSelect, CommandSelectWithPaging or CommandCount.
 * The "WHERE 1 = 1" in each template lets those clauses be appended with no leading check. Sort
 * text goes into {1}, and SortExpressions maps a sort choice to a column under the vst alias that
 * all three templates use. Both static helpers rewrite text fields on the object passed in, so
 * parameter values read from that object carry the rewrite only if read after the call.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Data.Assets;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Text;
using System.Linq;


namespace Dalnoro.Data.Shared
{
	public abstract class VisitorBaseRepository
	{
		/// <summary>
		/// Shared with derived classes for opening connections; the constructor stores it without a
		/// null check.
		/// </summary>
		protected readonly IConnectionFactory _connectionFactory;

		#region Constructors
		protected VisitorBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}
		#endregion //Constructors

		#region SortExpressions
		/// <summary>
		/// Holds only two entries, and each carries the vst alias, so the text fits only inside
		/// templates that alias [dbo].[Visitors] as vst. In the paging template this holds because
		/// {1} sits in the inner query.
		/// </summary>
		internal static readonly Dictionary<VisitorSortEnumeration, string> SortExpressions = new Dictionary<VisitorSortEnumeration, string>()
			{
				{ VisitorSortEnumeration.VisitCardNumber, "vst.[Visit_Card_No]" },
				{ VisitorSortEnumeration.Id, "vst.[Id]" }
			};
		#endregion //SortExpressions

		#region Columns
		/// <summary>
		/// Bare column names with no brackets or table alias, matching the AS names used in the
		/// select templates.
		/// </summary>
		internal const string IdColumn = "Id";
		internal const string IssueDateColumn = "IssueDate";
		internal const string VisitCardNoColumn = "Visit_Card_No";
		internal const string EmpNoColumn = "Emp_No";
		internal const string SecNoColumn = "Sec_No";
		internal const string MehmanCardNoColumn = "Mehman_Card_No";
		internal const string VisitDateColumn = "VisitDate";
		internal const string TitleColumn = "Title";
		internal const string AttendantColumn = "Attendant";
		internal const string VisitDurationColumn = "VisitDuration";
		internal const string ShowToManagerColumn = "ShowToManager";
		internal const string RestCodeColumn = "RestCode";
		internal const string TermNoColumn = "TermNo";
		internal const string NofFishColumn = "NofFish";
		internal const string MealCodeColumn = "MealCode";
		internal const string TermNo2Column = "TermNo2";
		internal const string NofFish2Column = "NofFish2";
		internal const string MealCode2Column = "MealCode2";
		internal const string DeliveredColumn = "Delivered";
		internal const string CommentColumn = "Comment";
		#endregion //Columns

		#region SelectItems
		/// <summary>
		/// Bracketed column plus an alias of the same name, with no table prefix, so these suit
		/// only queries where the column name is unambiguous.
		/// </summary>
		internal const string IdSelectItem = "[Id] AS Id";
		internal const string IssueDateSelectItem = "[IssueDate] AS IssueDate";
		internal const string VisitCardNoSelectItem = "[Visit_Card_No] AS Visit_Card_No";
		internal const string EmpNoSelectItem = "[Emp_No] AS Emp_No";
		internal const string SecNoSelectItem = "[Sec_No] AS Sec_No";
		internal const string MehmanCardNoSelectItem = "[Mehman_Card_No] AS Mehman_Card_No";
		internal const string VisitDateSelectItem = "[VisitDate] AS VisitDate";
		internal const string TitleSelectItem = "[Title] AS Title";
		internal const string AttendantSelectItem = "[Attendant] AS Attendant";
		internal const string VisitDurationSelectItem = "[VisitDuration] AS VisitDuration";
		internal const string ShowToManagerSelectItem = "[ShowToManager] AS ShowToManager";
		internal const string RestCodeSelectItem = "[RestCode] AS RestCode";
		internal const string TermNoSelectItem = "[TermNo] AS TermNo";
		internal const string NofFishSelectItem = "[NofFish] AS NofFish";
		internal const string MealCodeSelectItem = "[MealCode] AS MealCode";
		internal const string TermNo2SelectItem = "[TermNo2] AS TermNo2";
		internal const string NofFish2SelectItem = "[NofFish2] AS NofFish2";
		internal const string MealCode2SelectItem = "[MealCode2] AS MealCode2";
		internal const string DeliveredSelectItem = "[Delivered] AS Delivered";
		internal const string CommentSelectItem = "[Comment] AS Comment";
		#endregion //SelectItems

		#region BuildSearchCondition
		/// <summary>
		/// Returns an empty string when filter is null or sets no criteria. Each clause starts with
		/// " AND ", so the result drops in after "WHERE 1 = 1". tableName must be the alias used in
		/// the template, "vst" for those below. Dates and LIKE values are emitted as named
		/// parameters the caller must bind. List values are inlined through ToSqlValue.
		/// </summary>
		internal static string BuildSearchCondition(VisitorFilter filter, string tableName)
		{
			var sb = new StringBuilder();
			if (filter != null)
			{
				// Rewrites TitleLike on the caller's filter before the emptiness check further
				// down, so the bound @TitleLike must be read from the filter after this call.
				filter.TitleLike = filter.TitleLike.PersianCharsToUnicode();
				if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.Ids))
				{
					// Each id is rendered by ToSqlValue and joined with ", ", producing one IN
					// list. An empty or null collection adds no clause rather than an empty IN ().
					var ids = string.Join(", ", filter.Ids.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[Id] IN  ( {ids} )");
				}
				// Casting both sides to DATE drops the time of day, so the range is inclusive by
				// whole day. With From and To on the same day, rows at any hour of that day match.
				if (filter.IssueDateFrom != null)
					sb.Append($" AND CAST({tableName}.[IssueDate] AS DATE) >= CAST(@IssueDateFrom AS DATE)");
				if (filter.IssueDateTo != null)
					sb.Append($" AND CAST({tableName}.[IssueDate] AS DATE) <= CAST(@IssueDateTo AS DATE)");
				if (CollectionHelper.IsCollectionNotNullOrEmpty<long>(filter.VisitCardNumbers))
				{
					var serials = string.Join(", ", filter.VisitCardNumbers.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[Visit_Card_No] IN  ( {serials} )");
				}
				// Contains match: the parameter is cast to NVARCHAR(20) so it can be concatenated
				// between two '%' wildcards.
				if (filter.VisitCardNumberLike != null)
					sb.Append($" AND {tableName}.[Visit_Card_No] LIKE  N'%' + CAST(@VisitCardNumberLike AS NVARCHAR(20)) + N'%'");
				if (CollectionHelper.IsCollectionNotNullOrEmpty<long>(filter.EmployeeNumbers))
				{
					var empNos = string.Join(", ", filter.EmployeeNumbers.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[Emp_No] IN  ( {empNos} )");
				}
				// Prefix match only, with the wildcard after the parameter. A whitespace-only
				// value adds no clause.
				if (!string.IsNullOrWhiteSpace(filter.TitleLike))
					sb.Append($" AND {tableName}.[Title] LIKE  @TitleLike + N'%'");
				if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.MealCodes))
				{
					var mealCodes = string.Join(", ", filter.MealCodes.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[MealCode] IN  ( {mealCodes} )");
				}
				if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.RestCodes))
				{
					var restCodes = string.Join(", ", filter.RestCodes.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[RestCode] IN  ( {restCodes} )");
				}
				if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.TermCodes))
				{
					var termNos = string.Join(", ", filter.TermCodes.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[TermNo] IN  ( {termNos} )");
				}
				// true emits "IS NULL", false emits "IS NOT NULL"; the spaces inside the ternary
				// keep IS, NOT and NULL as separate words.
				if (filter.VisitDateIsNull != null)
					sb.Append($" AND {tableName}.[VisitDate] IS{((bool)filter.VisitDateIsNull ? " " : " NOT ")}NULL ");
				if (filter.VisitDateFrom != null)
					sb.Append($" AND CAST({tableName}.[VisitDate] AS DATE) >= CAST(@VisitDateFrom AS DATE)");
				if (filter.VisitDateTo != null)
					sb.Append($" AND CAST({tableName}.[VisitDate] AS DATE) <= CAST(@VisitDateTo AS DATE)");
				// A row counts as delivered when NofFish (NULL read as 0) equals Delivered, or
				// when VisitDate falls before today by the server clock. For example, NofFish 3
				// and Delivered 3 is delivered. NofFish 3 and Delivered 1 with VisitDate yesterday
				// is delivered. The same row dated today is not. If Delivered and VisitDate are
				// both NULL, the inner OR is UNKNOWN and so is its NOT, so such a row matches
				// neither branch.
				if (filter.IsDelivered != null)
				{
					if ((bool)filter.IsDelivered)
					{
						sb.Append($" AND (ISNULL({tableName}.[NofFish], 0) = {tableName}.[Delivered] OR CAST({tableName}.[VisitDate] AS DATE) < CAST(GETDATE() AS DATE))");
					}
					else
					{
						sb.Append($" AND NOT (ISNULL({tableName}.[NofFish], 0) = {tableName}.[Delivered] OR CAST({tableName}.[VisitDate] AS DATE) < CAST(GETDATE() AS DATE))");
					}
				}
				if (CollectionHelper.IsCollectionNotNullOrEmpty<long>(filter.Mehman_Card_No))
				{
					var mehmanCardNos = string.Join(", ", filter.Mehman_Card_No.Select(x => x.ToSqlValue()));
					sb.Append($" AND {tableName}.[Mehman_Card_No] IN  ( {mehmanCardNos} )");
				}
			}
			return sb.ToString();
		}
		#endregion //BuildSearchCondition

		#region AddVisitorParameters
		/// <summary>
		/// Only rewrites Title and Comment in place through PersianCharsToUnicode; it must run
		/// before the visitor's values are bound to CommandInsert or CommandUpdate for the stored
		/// text to take the rewritten form.
		/// </summary>
		internal static void AddVisitorParameters(Visitor visitor)
		{
			visitor.Title = visitor.Title.PersianCharsToUnicode();
			visitor.Comment = visitor.Comment.PersianCharsToUnicode();
		}
		#endregion //AddVisitorParameters

		#region CommandSelect
		/// <summary>
		/// Formatted with {0} as the BuildSearchCondition output and {1} as a full ORDER BY clause
		/// or empty text. Both are inserted ahead of the trailing "--" SQL comments, so they are
		/// not commented out.
		/// </summary>
		protected const string CommandSelect =
			" SELECT		\n"
			+ "   vst.[Id] AS Id\n"
			+ " , vst.[IssueDate] AS IssueDate\n"
			+ " , vst.[Visit_Card_No] AS Visit_Card_No\n"
			+ " , vst.[Emp_No] AS Emp_No\n"
			+ " , vst.[Sec_No] AS Sec_No\n"
			+ " , vst.[Mehman_Card_No] AS Mehman_Card_No\n"
			+ " , vst.[VisitDate] AS VisitDate\n"
			+ " , vst.[Title] AS Title\n"
			+ " , vst.[Attendant] AS Attendant\n"
			+ " , vst.[VisitDuration] AS VisitDuration\n"
			+ " , vst.[ShowToManager] AS ShowToManager\n"
			+ " , vst.[RestCode] AS RestCode\n"
			+ " , vst.[TermNo] AS TermNo\n"
			+ " , vst.[NofFish] AS NofFish\n"
			+ " , vst.[MealCode] AS MealCode\n"
			+ " , vst.[TermNo2] AS TermNo2\n"
			+ " , vst.[NofFish2] AS NofFish2\n"
			+ " , vst.[MealCode2] AS MealCode2\n"
			+ " , vst.[Delivered] AS Delivered\n"
			+ " , vst.[Comment] AS Comment\n"
			+ "   	FROM [dbo].[Visitors] AS vst\n"
			+ " 	WHERE  1 = 1			\n"
			+ " 	{0}	-- Search			\n"
			+ "  {1}	-- Order By			";
		#endregion //CommandSelect
	
		#region CommandSelectWithPaging
		/// <summary>
		/// {1} goes inside ROW_NUMBER() OVER, which requires an ORDER BY, so here it cannot be
		/// empty. {2} is applied to the outer tmp rows, where RowNumber is available for a range
		/// filter. RowNumber is not in the outer select list, and the outer query has no ORDER BY
		/// of its own unless {2} adds one.
		/// </summary>
		protected const string CommandSelectWithPaging =
			" SELECT 		\n"
			+ "   tmp.[Id] AS Id\n"
			+ " , tmp.[IssueDate] AS IssueDate\n"
			+ " , tmp.[Visit_Card_No] AS Visit_Card_No\n"
			+ " , tmp.[Emp_No] AS Emp_No\n"
			+ " , tmp.[Sec_No] AS Sec_No\n"
			+ " , tmp.[Mehman_Card_No] AS Mehman_Card_No\n"
			+ " , tmp.[VisitDate] AS VisitDate\n"
			+ " , tmp.[Title] AS Title\n"
			+ " , tmp.[Attendant] AS Attendant\n"
			+ " , tmp.[VisitDuration] AS VisitDuration\n"
			+ " , tmp.[ShowToManager] AS ShowToManager\n"
			+ " , tmp.[RestCode] AS RestCode\n"
			+ " , tmp.[TermNo] AS TermNo\n"
			+ " , tmp.[NofFish] AS NofFish\n"
			+ " , tmp.[MealCode] AS MealCode\n"
			+ " , tmp.[TermNo2] AS TermNo2\n"
			+ " , tmp.[NofFish2] AS NofFish2\n"
			+ " , tmp.[MealCode2] AS MealCode2\n"
			+ " , tmp.[Delivered] AS Delivered\n"
			+ " , tmp.[Comment] AS Comment\n"
			+ "  FROM			\n"
			+ " 		(			\n"
			+ " 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  \n"
			+ " ,vst.[Id] AS Id\n"
			+ " ,vst.[IssueDate] AS IssueDate\n"
			+ " ,vst.[Visit_Card_No] AS Visit_Card_No\n"
			+ " ,vst.[Emp_No] AS Emp_No\n"
			+ " ,vst.[Sec_No] AS Sec_No\n"
			+ " ,vst.[Mehman_Card_No] AS Mehman_Card_No\n"
			+ " ,vst.[VisitDate] AS VisitDate\n"
			+ " ,vst.[Title] AS Title\n"
			+ " ,vst.[Attendant] AS Attendant\n"
			+ " ,vst.[VisitDuration] AS VisitDuration\n"
			+ " ,vst.[ShowToManager] AS ShowToManager\n"
			+ " ,vst.[RestCode] AS RestCode\n"
			+ " ,vst.[TermNo] AS TermNo\n"
			+ " ,vst.[NofFish] AS NofFish\n"
			+ " ,vst.[MealCode] AS MealCode\n"
			+ " ,vst.[TermNo2] AS TermNo2\n"
			+ " ,vst.[NofFish2] AS NofFish2\n"
			+ " ,vst.[MealCode2] AS MealCode2\n"
			+ " ,vst.[Delivered] AS Delivered\n"
			+ " ,vst.[Comment] AS Comment\n"
			+ " 			FROM [dbo].[Visitors] AS vst\n"
			+ " 			WHERE  1 = 1			\n"
			+ " 			{0}	-- Search			\n"
			+ " 		) tmp						\n"
			+ "  {2}	-- Paging					";
		#endregion //CommandSelectWithPaging

		#region CommandCount
		/// <summary>
		/// Takes the same {0} search text as the select templates, so a count matches the rows a
		/// select with that filter would return, before paging.
		/// </summary>
		internal const string CommandCount =
			" SELECT		 COUNT(1) \n"
			+ " 	FROM [dbo].[Visitors] AS vst\n"
			+ " 	WHERE  1 = 1			\n"
			+ " 	{0}	-- Search			";
		#endregion //CommandCount

		#region CommandInsert
		/// <summary>
		/// No Id column is listed, so the database must supply it, and the statement does not
		/// return the new Id. Parameter names equal the column names.
		/// </summary>
		protected const string CommandInsert =
			" INSERT INTO 		[dbo].[Visitors]\n"
			+ " (\n"
			+ "   [IssueDate]\n"
			+ " , [Visit_Card_No]\n"
			+ " , [Emp_No]\n"
			+ " , [Sec_No]\n"
			+ " , [Mehman_Card_No]\n"
			+ " , [VisitDate]\n"
			+ " , [Title]\n"
			+ " , [Attendant]\n"
			+ " , [VisitDuration]\n"
			+ " , [ShowToManager]\n"
			+ " , [RestCode]\n"
			+ " , [TermNo]\n"
			+ " , [NofFish]\n"
			+ " , [MealCode]\n"
			+ " , [TermNo2]\n"
			+ " , [NofFish2]\n"
			+ " , [MealCode2]\n"
			+ " , [Delivered]\n"
			+ " , [Comment]\n"
			+ " )\n"
			+ " VALUES\n"
			+ " (\n"
			+ "   @IssueDate\n"
			+ " , @Visit_Card_No\n"
			+ " , @Emp_No\n"
			+ " , @Sec_No\n"
			+ " , @Mehman_Card_No\n"
			+ " , @VisitDate\n"
			+ " , @Title\n"
			+ " , @Attendant\n"
			+ " , @VisitDuration\n"
			+ " , @ShowToManager\n"
			+ " , @RestCode\n"
			+ " , @TermNo\n"
			+ " , @NofFish\n"
			+ " , @MealCode\n"
			+ " , @TermNo2\n"
			+ " , @NofFish2\n"
			+ " , @MealCode2\n"
			+ " , @Delivered\n"
			+ " , @Comment\n"
			+ " )";
		#endregion //CommandInsert

		#region CommandUpdate
		protected const string CommandUpdate =
			" UPDATE		[dbo].[Visitors]\n"
			+ " SET \n"
			+ "    [IssueDate] = @IssueDate\n"
			+ "   ,[Visit_Card_No] = @Visit_Card_No\n"
			+ "   ,[Emp_No] = @Emp_No\n"
			+ "   ,[Sec_No] = @Sec_No\n"
			+ "   ,[Mehman_Card_No] = @Mehman_Card_No\n"
			+ "   ,[VisitDate] = @VisitDate\n"
			+ "   ,[Title] = @Title\n"
			+ "   ,[Attendant] = @Attendant\n"
			+ "   ,[VisitDuration] = @VisitDuration\n"
			+ "   ,[ShowToManager] = @ShowToManager\n"
			+ "   ,[RestCode] = @RestCode\n"
			+ "   ,[TermNo] = @TermNo\n"
			+ "   ,[NofFish] = @NofFish\n"
			+ "   ,[MealCode] = @MealCode\n"
			+ "   ,[TermNo2] = @TermNo2\n"
			+ "   ,[NofFish2] = @NofFish2\n"
			+ "   ,[MealCode2] = @MealCode2\n"
			+ "   ,[Delivered] = @Delivered\n"
			+ "   ,[Comment] = @Comment\n"
			+ " WHERE [Id] = @Id";

		#endregion //CommandUpdate

		#region CommandDelete
		protected const string CommandDelete =
			" DELETE FROM		[dbo].[Visitors]\n"
			+ " WHERE [Id] = @Id";
		#endregion //CommandDelete

	}
}
