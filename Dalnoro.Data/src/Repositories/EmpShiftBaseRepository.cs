/*
 * Holds the shared pieces for reading and writing the [dbo].[EmpShift] table, where each row is
 * keyed by employee number, year and month and has one column per day, D1 to D31, plus Days. It
 * keeps a connection factory for derived repositories, a map from sort keys to bracketed column
 * names, column-name and select-expression constants, and SQL command templates with string-format
 * placeholders. BuildFilterClause turns a filter into a predicate fragment that fits the {0} slot
 * after "WHERE 1 = 1" in the count, select and paged-select templates. Because all three use the
 * same slot, one filter string can feed both a count and a page query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts;
using FilterDefinition = Dalnoro.SharedConcepts.FilterDefinition;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract, so it is only used through derived repositories, which reach the shared constants
    /// and the connection factory.
    /// </summary>
    public abstract class EmpShiftBaseRepository
    {
        #region Constructor

        /// <summary>
        /// Kept for derived classes to open connections; nothing in this base class uses it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected EmpShiftBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion

        #region Sorting

        /// <summary>
        /// Only three sort keys are mapped. Any enumeration value not added here is absent, so an
        /// indexer lookup for it would throw KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<FilterDefinition.EmpShiftSortEnumeration, string> SortColumnMap;

        /// <summary>
        /// Runs once, before the type is first used, so the map is filled before any caller can
        /// read SortColumnMap.
        /// </summary>
        static EmpShiftBaseRepository()
        {
            var dictionary = new Dictionary<FilterDefinition.EmpShiftSortEnumeration, string>();
            dictionary.Add(FilterDefinition.EmpShiftSortEnumeration.EmployeeNumber, "[Emp_No]");

            dictionary.Add(FilterDefinition.EmpShiftSortEnumeration.Year, "[Year]");

            dictionary.Add(FilterDefinition.EmpShiftSortEnumeration.Month, "[Month]");

            // The field is assigned only after all entries are added, so readers never see a
            // partly built map.
            SortColumnMap = dictionary;
        }

        #endregion

        #region Columns

        /// <summary>
        /// Bare names that match the AS aliases in the select templates.
        /// </summary>
        internal const string IdColumn = "Id";
        internal const string EmpNoColumn = "Emp_No";
        internal const string YearColumn = "Year";
        internal const string MonthColumn = "Month";
        internal const string Day1Column = "D1";
        internal const string Day2Column = "D2";
        internal const string Day3Column = "D3";
        internal const string Day4Column = "D4";
        internal const string Day5Column = "D5";
        internal const string Day6Column = "D6";
        internal const string Day7Column = "D7";
        internal const string Day8Column = "D8";
        internal const string Day9Column = "D9";
        internal const string Day10Column = "D10";
        internal const string Day11Column = "D11";
        internal const string Day12Column = "D12";
        internal const string Day13Column = "D13";
        internal const string Day14Column = "D14";
        internal const string Day15Column = "D15";
        internal const string Day16Column = "D16";
        internal const string Day17Column = "D17";
        internal const string Day18Column = "D18";
        internal const string Day19Column = "D19";
        internal const string Day20Column = "D20";
        internal const string Day21Column = "D21";
        internal const string Day22Column = "D22";
        internal const string Day23Column = "D23";
        internal const string Day24Column = "D24";
        internal const string Day25Column = "D25";
        internal const string Day26Column = "D26";
        internal const string Day27Column = "D27";
        internal const string Day28Column = "D28";
        internal const string Day29Column = "D29";
        internal const string Day30Column = "D30";
        internal const string Day31Column = "D31";
        /// <summary>
        /// Days sits outside the D1 to D31 run and is selected, inserted and updated alongside
        /// them.
        /// </summary>
        internal const string DaysColumn = "Days";

        /// <summary>
        /// Each expression repeats one line of CommandSelect, with the bracketed column aliased to
        /// its bare name.
        /// </summary>
        internal const string IdSelectExpression = "[Id] AS Id";
        internal const string EmpNoSelectExpression = "[Emp_No] AS Emp_No";
        internal const string YearSelectExpression = "[Year] AS Year";
        internal const string MonthSelectExpression = "[Month] AS Month";
        internal const string Day1SelectExpression = "[D1] AS D1";
        internal const string Day2SelectExpression = "[D2] AS D2";
        internal const string Day3SelectExpression = "[D3] AS D3";
        internal const string Day4SelectExpression = "[D4] AS D4";
        internal const string Day5SelectExpression = "[D5] AS D5";
        internal const string Day6SelectExpression = "[D6] AS D6";
        internal const string Day7SelectExpression = "[D7] AS D7";
        internal const string Day8SelectExpression = "[D8] AS D8";
        internal const string Day9SelectExpression = "[D9] AS D9";
        internal const string Day10SelectExpression = "[D10] AS D10";
        internal const string Day11SelectExpression = "[D11] AS D11";
        internal const string Day12SelectExpression = "[D12] AS D12";
        internal const string Day13SelectExpression = "[D13] AS D13";
        internal const string Day14SelectExpression = "[D14] AS D14";
        internal const string Day15SelectExpression = "[D15] AS D15";
        internal const string Day16SelectExpression = "[D16] AS D16";
        internal const string Day17SelectExpression = "[D17] AS D17";
        internal const string Day18SelectExpression = "[D18] AS D18";
        internal const string Day19SelectExpression = "[D19] AS D19";
        internal const string Day20SelectExpression = "[D20] AS D20";
        internal const string Day21SelectExpression = "[D21] AS D21";
        internal const string Day22SelectExpression = "[D22] AS D22";
        internal const string Day23SelectExpression = "[D23] AS D23";
        internal const string Day24SelectExpression = "[D24] AS D24";
        internal const string Day25SelectExpression = "[D25] AS D25";
        internal const string Day26SelectExpression = "[D26] AS D26";
        internal const string Day27SelectExpression = "[D27] AS D27";
        internal const string Day28SelectExpression = "[D28] AS D28";
        internal const string Day29SelectExpression = "[D29] AS D29";
        internal const string Day30SelectExpression = "[D30] AS D30";
        internal const string Day31SelectExpression = "[D31] AS D31";
        internal const string DaysSelectExpression = "[Days] AS Days";

        #endregion

        #region Constant

        /// <summary>
        /// {0} is the search fragment. It is placed after "WHERE 1 = 1", so it may start with " AND ".
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[EmpShift] AS gs
 	WHERE  1 = 1			
			{0}	-- Search			";

        /// <summary>
        /// {0} takes the filter fragment and {1} the full order text, such as "ORDER BY [Year]".
        /// Both may be empty strings, which gives all rows in no set order.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Emp_No] AS Emp_No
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
	FROM [dbo].[EmpShift] AS gs
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// {1} is the full OVER clause content, such as "ORDER BY [Year]". It sets the RowNumber
        /// order that paging relies on. {2} is the paging condition on tmp.RowNumber. {0} follows
        /// "WHERE 1 = 1", as in the plain select.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Year] AS Year
 , tmp.[Month] AS Month
 , tmp.[D1] AS D1
 , tmp.[D2] AS D2
 , tmp.[D3] AS D3
 , tmp.[D4] AS D4
 , tmp.[D5] AS D5
 , tmp.[D6] AS D6
 , tmp.[D7] AS D7
 , tmp.[D8] AS D8
 , tmp.[D9] AS D9
 , tmp.[D10] AS D10
 , tmp.[D11] AS D11
 , tmp.[D12] AS D12
 , tmp.[D13] AS D13
 , tmp.[D14] AS D14
 , tmp.[D15] AS D15
 , tmp.[D16] AS D16
 , tmp.[D17] AS D17
 , tmp.[D18] AS D18
 , tmp.[D19] AS D19
 , tmp.[D20] AS D20
 , tmp.[D21] AS D21
 , tmp.[D22] AS D22
 , tmp.[D23] AS D23
 , tmp.[D24] AS D24
 , tmp.[D25] AS D25
 , tmp.[D26] AS D26
 , tmp.[D27] AS D27
 , tmp.[D28] AS D28
 , tmp.[D29] AS D29
 , tmp.[D30] AS D30
 , tmp.[D31] AS D31
 , tmp.[Days] AS Days
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 , [Id] AS Id
 , [Emp_No] AS Emp_No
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
			FROM [dbo].[EmpShift] AS gs
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// [Id] is left out, so the database supplies it. The 35 parameters are named after their
        /// columns: Emp_No, Year, Month, D1 to D31 and Days.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[EmpShift]
 (
   [Emp_No]
 , [Year]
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
 @Emp_No
 , @Year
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
        /// Rewrites every day column and Days for the rows matching employee, year and month. The
        /// key columns and Id are never changed, and if several rows share the key, all of them are
        /// updated.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[EmpShift]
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
   [Emp_No] = @Emp_No
  AND [Year] = @Year
  AND [Month] = @Month";

        protected const string CommandUpdateSpecificDate = @" UPDATE		[dbo].[EmpShift] 
 	SET			D{0} = @ColumnValue 									
 WHERE 
   [Emp_No] IN @Emp_No
  AND [Year] = @Year
  AND [Month] = @Month 
 	SELECT		@@ROWCOUNT; 												";

        #endregion

        #region SerachPredicate

        /// <summary>
        /// Returns an empty string for a null filter or a filter with no criteria set. Otherwise
        /// each condition starts with " AND " and is qualified with alias, which must match the
        /// table alias "gs" used in the templates.
        /// </summary>
        internal static string BuildFilterClause(FilterDefinition.EmpShiftFilter filter
            , string alias)
        {
            var searchPredicateBuilder = new StringBuilder();
            if (filter != null)
            {
                if (filter.EmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
                    // Numbers are written straight into the SQL text. For [12, 45] this gives "12,
                    // 45", and the fragment becomes " AND gs.[Emp_No] IN  (12, 45)".
                    var joinedEmployeeNumbers = String.Join(", ", filter.EmployeeNumbers.Select(i => i.ToString()));
                    searchPredicateBuilder.Append(" AND " + alias + ".[Emp_No] IN  (" + joinedEmployeeNumbers + ")");
                }
                if (filter.DateFrom.HasValue)
                {
                    var date = filter.DateFrom.Value;
                    // The DateTime is converted to the Persian calendar before comparing. The
                    // comparison therefore only holds if the table stores Persian year and month
                    // values.
                    var shamsiDate = new PersianDateTime(date);
                    // Year * 100 + Month gives a number that sorts like the month it stands for,
                    // because a month is at most 12 and never reaches 100. For example, 1402/7
                    // becomes 140207, and 1402/12 is 140212, which is less than 1403/1 at 140301.
                    var convertedDate = (shamsiDate.Year * 100) + shamsiDate.Month;
                    // The column side is built with the same formula, so both sides compare on
                    // equal terms. The lower bound is inclusive, and the day part of DateFrom is
                    // ignored.
                    searchPredicateBuilder.Append(" AND " + alias + ".[Year] * 100 + " + alias + ".[Month] >= " + convertedDate);
                }
                if (filter.DateTo.HasValue)
                {
                    var date = filter.DateTo.Value;
                    var shamsiDate = new PersianDateTime(date);
                    var convertedDate = (shamsiDate.Year * 100) + shamsiDate.Month;
                    // The upper bound is also inclusive at month level. Any DateTo inside a month
                    // admits that whole month.
                    searchPredicateBuilder.Append(" AND " + alias + ".[Year] * 100 + " + alias + ".[Month] <= " + convertedDate);
                }
            }
            // An empty result leaves "WHERE 1 = 1" alone in the template, so the query matches
            // every row.
            return searchPredicateBuilder.ToString();
        }

        #endregion
    }
}
