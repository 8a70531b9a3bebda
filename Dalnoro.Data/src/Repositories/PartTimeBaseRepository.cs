/*
 * Holds the SQL text, column names and sort map for the PartTime table, for repositories that
 * derive from this class. The command constants are composite format strings with numbered slots
 * that must be filled before execution. BuildFilterClause yields the " AND ..." fragment that fits
 * the {0} search slot of CommandSelect and CommandSelectCount. SortColumnNames maps sort values to
 * bracketed column names for ORDER BY text. The static constructor fills that map once, before any
 * member of the class is first used.
 */
namespace Dalnoro.Data.Repositories
{
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Text;
	using Dapper;
	using Dalnoro.Common;
	using Dalnoro.Data.Assets;
	using SharedConcepts;
	using FilterDefinition = SharedConcepts.FilterDefinition;
	using System.ComponentModel.DataAnnotations;
	using MD.PersianDateTime;

	public abstract class PartTimeBaseRepository
	{
		#region Fields

		/// <summary>
		/// Kept as passed to the constructor, with no null check, for derived classes to open
		/// connections.
		/// </summary>
		protected readonly IConnectionFactory _connectionFactory;

		/// <summary>
		/// Only Id, Year and Month have entries; any other sort value has no column here.
		/// </summary>
		internal static readonly Dictionary<FilterDefinition.PartTimeSortEnumeration, string> SortColumnNames;

		#endregion

		#region Constructors

		protected PartTimeBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}

		#endregion

		static PartTimeBaseRepository()
		{
		    // Dictionary.Add throws on a repeated key, so each sort value can be added only once.
		    var sortDictionary = new Dictionary<FilterDefinition.PartTimeSortEnumeration, string>();
			sortDictionary.Add(FilterDefinition.PartTimeSortEnumeration.Id, "[Id]");
			sortDictionary.Add(FilterDefinition.PartTimeSortEnumeration.Year, "[Year]");
			sortDictionary.Add(FilterDefinition.PartTimeSortEnumeration.Month, "[Month]");

		    PartTimeBaseRepository.SortColumnNames = sortDictionary;
		}

		#region Columns

		/// <summary>
		/// Plain names without brackets; each Aliased constant below pairs the bracketed column
		/// with the same name as its alias, so result columns come back under these plain names.
		/// </summary>
		internal const string ColumnId = "Id";
		internal const string ColumnEmpNo = "Emp_No";
		internal const string ColumnYear = "Year";
		internal const string ColumnMonth = "Month";
		internal const string ColumnMovazaf = "Movazaf";
		internal const string ColumnSabet = "Sabet";
		internal const string ColumnHozoor = "Hozoor";
		internal const string ColumnRMam = "R_Mam";
		internal const string ColumnRMor = "R_Mor";
		internal const string ColumnRBh = "R_Bh";
		internal const string ColumnSMam = "S_Mam";
		internal const string ColumnSMor = "S_Mor";
		internal const string ColumnSBh = "S_Bh";
		internal const string ColumnBreakfast = "Breakfast";
		internal const string ColumnLunch = "Lunch";
		internal const string ColumnDiner = "Diner";
		internal const string ColumnKarkard = "Karkard";
		internal const string ColumnR2TMam = "R2T_Mam";
		internal const string ColumnR2TMor = "R2T_Mor";
		internal const string ColumnEzafeT = "Ezafe_T";
		internal const string ColumnMazad = "Mazad";

		internal const string AliasedId = "[Id] AS Id";
		internal const string AliasedEmpNo = "[Emp_No] AS Emp_No";
		internal const string AliasedYear = "[Year] AS Year";
		internal const string AliasedMonth = "[Month] AS Month";
		internal const string AliasedMovazaf = "[Movazaf] AS Movazaf";
		internal const string AliasedSabet = "[Sabet] AS Sabet";
		internal const string AliasedHozoor = "[Hozoor] AS Hozoor";
		internal const string AliasedRMam = "[R_Mam] AS R_Mam";
		internal const string AliasedRMor = "[R_Mor] AS R_Mor";
		internal const string AliasedRBh = "[R_Bh] AS R_Bh";
		internal const string AliasedSMam = "[S_Mam] AS S_Mam";
		internal const string AliasedSMor = "[S_Mor] AS S_Mor";
		internal const string AliasedSBh = "[S_Bh] AS S_Bh";
		internal const string AliasedBreakfast = "[Breakfast] AS Breakfast";
		internal const string AliasedLunch = "[Lunch] AS Lunch";
		internal const string AliasedDiner = "[Diner] AS Diner";
		internal const string AliasedKarkard = "[Karkard] AS Karkard";
		internal const string AliasedR2TMam = "[R2T_Mam] AS R2T_Mam";
		internal const string AliasedR2TMor = "[R2T_Mor] AS R2T_Mor";
		internal const string AliasedEzafeT = "[Ezafe_T] AS Ezafe_T";
		internal const string AliasedMazad = "[Mazad] AS Mazad";

		#endregion

		#region Constants

		/// <summary>
		/// WHERE 1 = 1 lets the {0} slot take an empty string or a fragment starting with " AND"
		/// without further changes to the SQL.
		/// </summary>
		protected const string CommandSelectCount = " SELECT\t\t COUNT(1) \n\tFROM [dbo].[PartTime] AS pt\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t";

		/// <summary>
		/// {0} takes the filter fragment and {1} the ORDER BY text; the select list matches the
		/// Aliased constants in order. The filter fragment must use the pt alias.
		/// </summary>
		protected const string CommandSelect = " SELECT\t\t\n   [Id] AS Id\n , [Emp_No] AS Emp_No\n , [Year] AS Year\n , [Month] AS Month\n , [Movazaf] AS Movazaf\n , [Sabet] AS Sabet\n , [Hozoor] AS Hozoor\n , [R_Mam] AS R_Mam\n , [R_Mor] AS R_Mor\n , [R_Bh] AS R_Bh\n , [S_Mam] AS S_Mam\n , [S_Mor] AS S_Mor\n , [S_Bh] AS S_Bh\n , [Breakfast] AS Breakfast\n , [Lunch] AS Lunch\n , [Diner] AS Diner\n , [Karkard] AS Karkard\n , [R2T_Mam] AS R2T_Mam\n , [R2T_Mor] AS R2T_Mor\n , [Ezafe_T] AS Ezafe_T\n , [Mazad] AS Mazad\n \tFROM [dbo].[PartTime] AS pt\n \tWHERE  1 = 1\t\t\t\n \t{0}\t-- Search\t\t\t\n  {1}\t-- Order By\t\t\t";
		/// <summary>
		/// Twenty slots, {0} to {19}, in the order of the listed columns; Id is not among them.
		/// </summary>
		protected const string CommandInsert = " INSERT INTO \t\t[dbo].[PartTime]\n (\n   [Emp_No]\n , [Year]\n , [Month]\n , [Movazaf]\n , [Sabet]\n , [Hozoor]\n , [R_Mam]\n , [R_Mor]\n , [R_Bh]\n , [S_Mam]\n , [S_Mor]\n , [S_Bh]\n , [Breakfast]\n , [Lunch]\n , [Diner]\n , [Karkard]\n , [R2T_Mam]\n , [R2T_Mor]\n , [Ezafe_T]\n , [Mazad]\n )\n VALUES\n (\n   {0}\n , {1}\n , {2}\n , {3}\n , {4}\n , {5}\n , {6}\n , {7}\n , {8}\n , {9}\n , {10}\n , {11}\n , {12}\n , {13}\n , {14}\n , {15}\n , {16}\n , {17}\n , {18}\n , {19}\n )";
		/// <summary>
		/// Rows are found by Emp_No, Year and Month, not by Id, so slots {17}, {18} and {19} must
		/// hold that key while {0} to {16} hold the new values.
		/// </summary>
		protected const string CommandUpdate = " UPDATE\t\t[dbo].[PartTime]\n SET \n   [Movazaf] = {0}\n , [Sabet] = {1}\n , [Hozoor] = {2}\n , [R_Mam] = {3}\n , [R_Mor] = {4}\n , [R_Bh] = {5}\n , [S_Mam] = {6}\n , [S_Mor] = {7}\n , [S_Bh] = {8}\n , [Breakfast] = {9}\n , [Lunch] = {10}\n , [Diner] = {11}\n , [Karkard] = {12}\n , [R2T_Mam] = {13}\n , [R2T_Mor] = {14}\n , [Ezafe_T] = {15}\n , [Mazad] = {16}\n WHERE [Emp_No]= {17}\n\t\tAND [Year]= {18}\n\t\tAND [Month]= {19}";
		/// <summary>
		/// Deletes every row that matches the Emp_No, Year and Month key.
		/// </summary>
		protected const string CommandDelete = " DELETE FROM\t\t[dbo].[PartTime]\n WHERE [Emp_No]= {0}\n\t\tAND [Year]= {1}\n\t\tAND [Month]= {2}";

		/// <summary>
		/// {0}.{1} is the alias and column to group by, cast to BIGINT; {2} is a comma list of
		/// employee numbers; {3} and {4} are inclusive year*100+month bounds. Time columns are
		/// summed as minutes through dbo.Time2Min, while R_Mam and R_Mor are summed as stored.
		/// </summary>
		protected const string PartTimeSummaryCommand =
			"\tSELECT\t\n\t\tCAST({0}.{1} AS BIGINT)\t\t\t\tAS GroupingFiled\t\n\t\t, pt.[Year]\t\t\t\t\t\t\tAS [Year]\t\t\t\n\t\t, pt.[Month]\t\t\t\t\t\tAS [Month]\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[Hozoor]))\tAS Hozoor\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[Karkard]))\tAS Karkard\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[S_Mam]))\t\tAS S_Mam\t\t\t\n\t\t, SUM(dbo.Time2Min(pt.[S_Mor]))\t\tAS S_Mor\t\t\t\n\t\t, SUM(pt.[R_Mam])\t\t\t\t\tAS R_Mam\t\t\t\n\t\t, SUM(pt.[R_Mor])\t\t\t\t\tAS R_Mor\t\t\t\n\t FROM \t[PartTime] pt\t\t\t\t\t\t\t\t\t\t\n\t\t\t\tINNER JOIN Employee e\tON pt.Emp_No = e.Emp_No\t\n\t\t\t\tINNER JOIN Sections  s\tON e.Sec_No = s.Sec_No\t\n\t WHERE\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t\tpt.Emp_No IN ({2})\t\t\t\t\t\t\t\t\t\n\t\t\tAND  pt.[Year] * 100 + pt.[Month] >= {3}\t\t\t\n\t\t\tAND  pt.[Year] * 100 + pt.[Month] <= {4}\t\t\t\n\t GROUP BY\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t{0}.{1}\t\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t, pt.[Year]\t\t\t\t\t\t\t\t\t\t\t\t\n\t\t, pt.[Month]\t\t\t\t\t\t\t\t\t\t\t";

		#endregion

		#region Stored Procedures

		/// <summary>
		/// Name of a stored procedure, passed as the command text and not as SQL.
		/// </summary>
		protected const string CommandProcedurePartTimeSelectByKey = "dalnoro_pt_SelectByKey";

		#endregion
		
		#region Protected Methods

		/// <summary>
		/// Returns an empty string for a null filter or one with no criteria. Otherwise each set
		/// criterion adds one " AND" condition, prefixed with tableAlias exactly as given.
		/// </summary>
		internal static string BuildFilterClause(FilterDefinition.PartTimeFilter filter, string tableAlias)
		{
			var sb = new StringBuilder();
			if (filter != null)
			{
				// Id
				if (filter.Ids.IsCollectionNotNullOrEmpty())
				{
					// Only the parameter name goes into the SQL, so the caller must supply an Ids
					// parameter; Dapper expands a list parameter used after IN into one parameter
					// per element.
					sb.Append(" AND " + tableAlias + ".[Id] IN  @Ids");
				}

				// Emp_No
				if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
				{
					// Employee numbers are written straight into the SQL; for example, {12, 15}
					// with alias pt gives " AND pt.[Emp_No] IN  ( 12, 15 )".
					sb.Append(" AND " + tableAlias + ".[Emp_No] IN  ( " + string.Join(", ", filter.EmployeeNumbers.Select(i => i.ToString())) + " )");
				}

				// Year and month
				if (filter.YearMonthFrom != null)
				{
					// Year and month are combined as year*100+month, so year 1402, month 7 becomes
					// 140207 and falls within bounds 140201 to 140212.
					sb.Append(" AND " + tableAlias + ".[Year] * 100 + " + tableAlias + ".[Month] >= " + filter.YearMonthFrom.Value);
				}

				if (filter.YearMonthTo != null)
				{
					sb.Append(" AND " + tableAlias + ".[Year] * 100 + " + tableAlias + ".[Month] <= " + filter.YearMonthTo.Value);
				}
			}

			return sb.ToString();
		}

		#endregion
	}
}
