/*
 * Builds the SQL text used to read and write rows of the [dbo].[Calen] table, where each row holds
 * one year and month with a column per day (D1 to D31), plus Days and BranchCode. The constant
 * commands are composite format strings: derived repositories fill {0} with the filter fragment
 * from BuildFilterClause and {1} with an ORDER BY text, and substitute the day number into
 * CommandUpdateSpecificDate. The static SortColumnMap lets callers turn a sort enumeration value
 * into a bracketed column name. The filter fragment names @Ids and @BranchCodes, so the filter
 * object itself has to be passed as the query parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalnoro.Common;
using MD.PersianDateTime;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
	/// <summary>
	/// Derived classes share the connection factory passed in, plus the static SQL text and helpers
	/// below.
	/// </summary>
	public abstract class CalenBaseRepository
	{
		protected readonly IConnectionFactory _connectionFactory;
		/// <summary>
		/// Filled once by the static constructor and only read afterwards, so every instance shares
		/// it.
		/// </summary>
		internal static readonly Dictionary<CalenSortEnumeration, string> SortColumnMap;


		#region Field Definitions

		#region Primary Keys
		internal const string ColumnId = "Id";
		#endregion Primary Keys

		#region Regular
		internal const string ColumnYear = "Year";
		internal const string ColumnMonth = "Month";
		internal const string ColumnD1 = "D1";
		internal const string ColumnD2 = "D2";
		internal const string ColumnD3 = "D3";
		internal const string ColumnD4 = "D4";
		internal const string ColumnD5 = "D5";
		internal const string ColumnD6 = "D6";
		internal const string ColumnD7 = "D7";
		internal const string ColumnD8 = "D8";
		internal const string ColumnD9 = "D9";
		internal const string ColumnD10 = "D10";
		internal const string ColumnD11 = "D11";
		internal const string ColumnD12 = "D12";
		internal const string ColumnD13 = "D13";
		internal const string ColumnD14 = "D14";
		internal const string ColumnD15 = "D15";
		internal const string ColumnD16 = "D16";
		internal const string ColumnD17 = "D17";
		internal const string ColumnD18 = "D18";
		internal const string ColumnD19 = "D19";
		internal const string ColumnD20 = "D20";
		internal const string ColumnD21 = "D21";
		internal const string ColumnD22 = "D22";
		internal const string ColumnD23 = "D23";
		internal const string ColumnD24 = "D24";
		internal const string ColumnD25 = "D25";
		internal const string ColumnD26 = "D26";
		internal const string ColumnD27 = "D27";
		internal const string ColumnD28 = "D28";
		internal const string ColumnD29 = "D29";
		internal const string ColumnD30 = "D30";
		internal const string ColumnD31 = "D31";
		internal const string ColumnDays = "Days";
		internal const string ColumnBranchCode = "BranchCode";
		#endregion Regular

		#region With Alias
		/// <summary>
		/// Each entry pairs a bracketed column with an alias of the same name, so result columns
		/// keep the plain names.
		/// </summary>
		internal const string SelectId = @"[Id] AS Id";
		internal const string SelectYear = @"[Year] AS Year";
		internal const string SelectMonth = @"[Month] AS Month";
		internal const string SelectD1 = @"[D1] AS D1";
		internal const string SelectD2 = @"[D2] AS D2";
		internal const string SelectD3 = @"[D3] AS D3";
		internal const string SelectD4 = @"[D4] AS D4";
		internal const string SelectD5 = @"[D5] AS D5";
		internal const string SelectD6 = @"[D6] AS D6";
		internal const string SelectD7 = @"[D7] AS D7";
		internal const string SelectD8 = @"[D8] AS D8";
		internal const string SelectD9 = @"[D9] AS D9";
		internal const string SelectD10 = @"[D10] AS D10";
		internal const string SelectD11 = @"[D11] AS D11";
		internal const string SelectD12 = @"[D12] AS D12";
		internal const string SelectD13 = @"[D13] AS D13";
		internal const string SelectD14 = @"[D14] AS D14";
		internal const string SelectD15 = @"[D15] AS D15";
		internal const string SelectD16 = @"[D16] AS D16";
		internal const string SelectD17 = @"[D17] AS D17";
		internal const string SelectD18 = @"[D18] AS D18";
		internal const string SelectD19 = @"[D19] AS D19";
		internal const string SelectD20 = @"[D20] AS D20";
		internal const string SelectD21 = @"[D21] AS D21";
		internal const string SelectD22 = @"[D22] AS D22";
		internal const string SelectD23 = @"[D23] AS D23";
		internal const string SelectD24 = @"[D24] AS D24";
		internal const string SelectD25 = @"[D25] AS D25";
		internal const string SelectD26 = @"[D26] AS D26";
		internal const string SelectD27 = @"[D27] AS D27";
		internal const string SelectD28 = @"[D28] AS D28";
		internal const string SelectD29 = @"[D29] AS D29";
		internal const string SelectD30 = @"[D30] AS D30";
		internal const string SelectD31 = @"[D31] AS D31";
		internal const string SelectDays = @"[Days] AS Days";
		internal const string SelectBranchCode = @"[BranchCode] AS BranchCode";
		#endregion With Alias
		#endregion Field Definitions

		#region Command Definitions

		#region Regular
		/// <summary>
		/// "WHERE 1 = 1" lets the {0} fragment be empty or a run of clauses that each begin with "
		/// AND " without special cases.
		/// </summary>
		protected const string CommandSelectCount = @" SELECT		  COUNT(1) 
	FROM [dbo].[Calen] AS cl
 	WHERE  1 = 1			
			{0}	-- Search			";

		/// <summary>
		/// {0} takes the filter fragment, whose clauses use the "cl" alias, so the alias must stay
		/// in the FROM clause; {1} takes the ordering text, which may be empty.
		/// </summary>
		protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Year] AS Year
 , [Month] AS Month
 , [D1] AS D1
 , [D2] AS D2
 , [D3] AS D3
 , [D4] AS D4
 , [D5] AS D5
 , [D6] AS D6
 , [D7] AS D7
 , [D8] AS D8
 , [D9] AS D9
 , [D10] AS D10
 , [D11] AS D11
 , [D12] AS D12
 , [D13] AS D13
 , [D14] AS D14
 , [D15] AS D15
 , [D16] AS D16
 , [D17] AS D17
 , [D18] AS D18
 , [D19] AS D19
 , [D20] AS D20
 , [D21] AS D21
 , [D22] AS D22
 , [D23] AS D23
 , [D24] AS D24
 , [D25] AS D25
 , [D26] AS D26
 , [D27] AS D27
 , [D28] AS D28
 , [D29] AS D29
 , [D30] AS D30
 , [D31] AS D31
 , [Days] AS Days
 , [BranchCode] AS BranchCode
	FROM [dbo].[Calen] AS cl
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

		/// <summary>
		/// Id and BranchCode are not in the column list, so each row inserts only Year, Month, the
		/// 31 day values and Days, bound by name from the parameter object.
		/// </summary>
		protected const string CommandInsert = @" INSERT INTO 		[dbo].[Calen]
 ( 
   [Year]
 , [Month]
 , [D1]
 , [D2]
 , [D3]
 , [D4]
 , [D5]
 , [D6]
 , [D7]
 , [D8]
 , [D9]
 , [D10]
 , [D11]
 , [D12]
 , [D13]
 , [D14]
 , [D15]
 , [D16]
 , [D17]
 , [D18]
 , [D19]
 , [D20]
 , [D21]
 , [D22]
 , [D23]
 , [D24]
 , [D25]
 , [D26]
 , [D27]
 , [D28]
 , [D29]
 , [D30]
 , [D31]
 , [Days]
 )
 VALUES
 (
   @Year
 , @Month
 , @D1
 , @D2
 , @D3
 , @D4
 , @D5
 , @D6
 , @D7
 , @D8
 , @D9
 , @D10
 , @D11
 , @D12
 , @D13
 , @D14
 , @D15
 , @D16
 , @D17
 , @D18
 , @D19
 , @D20
 , @D21
 , @D22
 , @D23
 , @D24
 , @D25
 , @D26
 , @D27
 , @D28
 , @D29
 , @D30
 , @D31
 , @Days
 )";

		/// <summary>
		/// Rows are matched by Year and Month alone, so every row sharing that pair receives the
		/// same day values; Id and BranchCode are left unchanged.
		/// </summary>
		protected const string CommandUpdate = @" UPDATE		[dbo].[Calen]
 SET 
   [D1] = @D1
 , [D2] = @D2
 , [D3] = @D3
 , [D4] = @D4
 , [D5] = @D5
 , [D6] = @D6
 , [D7] = @D7
 , [D8] = @D8
 , [D9] = @D9
 , [D10] = @D10
 , [D11] = @D11
 , [D12] = @D12
 , [D13] = @D13
 , [D14] = @D14
 , [D15] = @D15
 , [D16] = @D16
 , [D17] = @D17
 , [D18] = @D18
 , [D19] = @D19
 , [D20] = @D20
 , [D21] = @D21
 , [D22] = @D22
 , [D23] = @D23
 , [D24] = @D24
 , [D25] = @D25
 , [D26] = @D26
 , [D27] = @D27
 , [D28] = @D28
 , [D29] = @D29
 , [D30] = @D30
 , [D31] = @D31
 , [Days] = @Days
 WHERE 
   [Year] = @Year
  AND [Month] = @Month";

		protected const string CommandUpdateSpecificDate = @" UPDATE		[dbo].[Calen] 
 	SET			D{0} = @ColumnValue 		
 WHERE												
   [Year] = @Year
  AND [Month] = @Month 
 	SELECT		@@ROWCOUNT; 				";
		#endregion Regular

		#endregion Command Definitions

		/// <summary>
		/// The factory is stored for derived classes, which open a connection from it for each
		/// call.
		/// </summary>
		protected CalenBaseRepository(IConnectionFactory connectionFactory)
		{
			_connectionFactory = connectionFactory;
		}

		/// <summary>
		/// Only Id, Year and Month can be sorted on, and each maps to its bracketed column name.
		/// </summary>
		static CalenBaseRepository()
		{
			#region Dictionary Builders
			Dictionary<CalenSortEnumeration, string> createDictionary = new Dictionary<CalenSortEnumeration, string>();
			createDictionary.Add(CalenSortEnumeration.Id, @"[Id]");
			createDictionary.Add(CalenSortEnumeration.Year, @"[Year]");
			createDictionary.Add(CalenSortEnumeration.Month, @"[Month]");
			SortColumnMap = createDictionary;
			#endregion Dictionary Builders
		}

		#region Query Builder Methods
		/// <summary>
		/// Returns an empty string when filter is null or sets nothing, otherwise one " AND ..."
		/// clause per set criterion, all prefixed with providedTableAlias.
		/// </summary>
		internal static string BuildFilterClause(CalenFilter filter, string providedTableAlias)
		{
			StringBuilder whereClause = new StringBuilder();
			if (filter != null)
			{
				// Only the text "IN @Ids" is written here; the list values come from the parameter
				// object, whose list Dapper expands into the IN list.
				if (filter.Ids.IsCollectionNotNullOrEmpty())
					whereClause.Append(" AND " + providedTableAlias + ".[Id] IN  @Ids");
				if (filter.BranchCodes.IsCollectionNotNullOrEmpty())
					whereClause.Append(" AND " + providedTableAlias + ".[BranchCode] IN  @BranchCodes");
				if (filter.DateFrom != null)
				{
					// The date is turned into a Persian year and month, which are packed as year *
					// 100 + month; a date in month 7 of year 1402 gives 140207, so any row with
					// Year * 100 + Month of 140207 or more passes, and the day is ignored.
					var beginPersianDateTime = ((DateTime)filter.DateFrom).ToPersianDateTime();
					int beginYearMonthPersian = beginPersianDateTime.Year * 100 + beginPersianDateTime.Month;
					whereClause.Append(" AND " + providedTableAlias + ".[Year] * 100 + " + providedTableAlias + ".[Month] >= " + beginYearMonthPersian);
				}
				if (filter.DateTo != null)
				{
					var endPersianDateTime = ((DateTime)filter.DateTo).ToPersianDateTime();
					int endYearMonthPersian = endPersianDateTime.Year * 100 + endPersianDateTime.Month;
					// The same packing sets the upper bound, so the whole month containing DateTo
					// is kept; the two clauses together keep an inclusive range of months.
					whereClause.Append(" AND " + providedTableAlias + ".[Year] * 100 + " + providedTableAlias + ".[Month] <= " + endYearMonthPersian);
				}
			}

			// This text is dropped into the {0} slot of the select or count command.
			return whereClause.ToString();
		}
		#endregion Query Builder Methods

	}
}
