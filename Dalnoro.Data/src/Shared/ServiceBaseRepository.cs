/*
 * Holds the SQL text and shared helpers for reading and writing rows of the dbo.Service table. The
 * query templates carry placeholders: {0} takes the AND-prefixed filter fragment from
 * BuildWhereClause, {1} an ordering clause, and {2} in the paged template a paging condition.
 * Derived repositories fill these with string.Format and pass the values as separate parameters.
 * The static constructor fills SortColumnMap once, before any member is used. The normalizing
 * helpers rewrite Title on the caller's own object before it is matched or written.
 */
using Holders;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using System.Text;

namespace Dalnoro.Data.Shared
{
	public abstract class ServiceBaseRepository
	{
		#region .: Fields & Constructors :.
		protected readonly IConnectionFactory _connectionFactory;

		#region SortDic
		/// <summary>
		/// Maps a sort choice to the bracketed column used in ORDER BY; it holds entries for
		/// ServiceNumber and Title only.
		/// </summary>
		internal static readonly Dictionary<ServiceSortEnumeration, string> SortColumnMap;

		internal const string ReachTimeColumn = "ServiceReachTime";
		internal const string NumberColumn = "ServiceNumber";
		internal const string TitleColumn = "Title";
		internal const string BranchCodeColumn = "BranchCode";
		#endregion SortDic

		#region CommandText Constants
		internal const string ReachTimeSelectColumn = "[ServiceReachTime] AS ServiceReachTime";
		internal const string NumberSelectColumn = "[ServiceNumber] AS ServiceNumber";
		internal const string TitleSelectColumn = "[Title] AS Title";
		internal const string BranchCodeSelectColumn = "[BranchCode] AS BranchCode";

		/// <summary>
		/// WHERE 1 = 1 lets every filter fragment begin with AND, so an empty {0} still gives valid
		/// SQL; the trailing -- text after each placeholder is an SQL comment that the server
		/// ignores.
		/// </summary>
		protected const string CommandSelect = " SELECT\t\t\n   "
							 + NumberSelectColumn + "\n , "
							 + ReachTimeSelectColumn + "\n , "
							 + TitleSelectColumn + "\n , "
							 + BranchCodeSelectColumn + "\n"
							 + "\tFROM [dbo].[Service] AS rv\n "
							 + "\tWHERE  1 = 1\t\t\t\n "
							 + "\t{0}\t-- Search\t\t\t\n "
							 + " {1}\t-- Order By\t\t\t";

		/// <summary>
		/// {0} is placed straight into the IN list as comma-separated text, and only rows with a
		/// ServiceReachTime above zero come back.
		/// </summary>
		protected const string CommandSelectWithReachTime = " SELECT\t\t\n   "
							 + NumberSelectColumn + "\n , "
							 + ReachTimeSelectColumn + "\n"
							 + "\tFROM\t[dbo].[Service] AS rv\n "
							 + "\tWHERE\t[ServiceNumber] IN ({0})\n "
							 + "\tAND\t[ServiceReachTime] > 0";

		/// <summary>
		/// The inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}), so here {1} must
		/// be a whole ORDER BY clause; {2} follows the derived table tmp, so a paging condition
		/// there can refer to RowNumber.
		/// </summary>
		protected const string CommandSelectWithPaging = " SELECT \t\t\n   "
							 + "tmp.[ServiceNumber] AS ServiceNumber\n , tmp.[ServiceReachTime] AS ServiceReachTime\n , tmp.[Title] AS Title\n , tmp.[BranchCode] AS BranchCode\n"
							 + "  FROM\t\t\t\n \t\t(\t\t\t\n \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n ,[ServiceNumber] AS ServiceNumber\n ,[ServiceReachTime] AS ServiceReachTime\n ,[Title] AS Title\n ,[BranchCode] AS BranchCode\n"
							 + " \t\t\tFROM [dbo].[Service] AS rv\n "
							 + "\t\t\tWHERE  1 = 1\t\t\t\n "
							 + "\t\t\t{0}\t-- Search\t\t\t\n "
							 + "\t\t) tmp\t\t\t\t\t\t\n "
							 + " {2}\t-- Paging\t\t\t\t\t";

		/// <summary>
		/// It uses the same WHERE shape as CommandSelect, so one fragment from BuildWhereClause
		/// fits both and the count matches the unpaged search.
		/// </summary>
		internal const string CommandCount = " SELECT\t\t COUNT(1) \n"
							 + "\tFROM [dbo].[Service] AS rv\n "
							 + "\tWHERE  1 = 1\t\t\t\n "
							 + "\t{0}\t-- Search\t\t\t";

		/// <summary>
		/// Parameter names match NewService property names, so an entity can be passed directly as
		/// the parameter object; Update keys on ServiceNumber and leaves it unchanged.
		/// </summary>
		protected const string CommandInsert = " INSERT INTO \t\t[dbo].[Service]\n (\n   [ServiceNumber]\n , [ServiceReachTime]\n , [Title]\n , [BranchCode]\n )\n VALUES\n (\n   @ServiceNumber\n , @ServiceReachTime\n , @Title\n , @BranchCode\n )";
		protected const string CommandUpdate = " UPDATE\t\t[dbo].[Service]\n SET \n  [ServiceReachTime] = @ServiceReachTime\n ,[Title] = @Title\n ,[BranchCode] = @BranchCode\n WHERE [ServiceNumber] = @ServiceNumber";
		protected const string CommandDelete = " DELETE FROM\t\t[dbo].[Service]\n WHERE [ServiceNumber] = @ServiceNumber";

		#endregion CommandText Constants

		protected ServiceBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}

		static ServiceBaseRepository()
		{
			var dic = new Dictionary<ServiceSortEnumeration, string>();
			dic.Add(ServiceSortEnumeration.ServiceNumber, "[ServiceNumber]");
			dic.Add(ServiceSortEnumeration.Title, "[Title]");
			SortColumnMap = dic;
		}
		#endregion .: Fields & Constructors :.

		#region .: Privates .:

		internal static string BuildWhereClause(ServiceFilter searchCriteria, string alias)
		{
			var result = new StringBuilder();
			if (searchCriteria != null)
			{
				// This rewrites Title on the caller's filter, so the value later bound from that
				// filter is the normalized one.
				searchCriteria.Title = searchCriteria.Title.PersianCharsToUnicode();
				if (CollectionHelper.IsCollectionNotNullOrEmpty(searchCriteria.ServiceNumbers))
				{
					result.Append(" AND " + alias + ".[ServiceNumber] IN  @ServiceNumbers");
				}
				if (CollectionHelper.IsCollectionNotNullOrEmpty(searchCriteria.BranchCodes))
				{
					result.Append(" AND " + alias + ".[BranchCode] IN  @BranchCodes");
				}
				// A non-null ServiceNumberLike is used even when empty, while Title is skipped
				// when empty; no wildcards are added, so any % must already be in the value.
				if (searchCriteria.ServiceNumberLike != null)
				{
					result.Append(" AND " + alias + ".[ServiceNumber] LIKE  @ServiceNumberLike");
				}
				if (!string.IsNullOrEmpty(searchCriteria.Title))
				{
					result.Append(" AND " + alias + ".[Title] LIKE  @Title");
				}
			}
			return result.ToString();
		}
		/// <summary>
		/// This changes the passed entity in place, so the caller sees the normalized Title after
		/// Insert or Update.
		/// </summary>
		internal static void NormalizeService(NewService service)
		{
			service.Title = service.Title.PersianCharsToUnicode();
		}
		#endregion .: Privates .:
	}
}
