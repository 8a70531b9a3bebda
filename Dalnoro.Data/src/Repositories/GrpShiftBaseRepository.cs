/*
 * Holds the SQL text and column names for the GrpShift table, where each row keeps one group's
 * values for one year and month in day columns D1 to D31 plus a Days column. Derived repositories
 * fill the {0} and {1} slots of the command templates with a search clause from
 * BuildSearchCondition and a sort clause built from SortColumnNames, then run the text through the
 * shared connection factory. Date filters are turned into Persian-calendar year and month keys,
 * because the Year and Month columns are compared and written as Persian calendar values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public abstract class GrpShiftBaseRepository
    {
        /// <summary>
        /// Supplies open connections and the command timeout to every query the derived
        /// repositories run.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Fills SortColumnNames once per type, before any repository can use it, so the map is
        /// complete and never changes afterwards.
        /// </summary>
        static GrpShiftBaseRepository()
        {
            var gSort = new Dictionary<GrpShiftSortEnumeration, string>();
            gSort.Add(GrpShiftSortEnumeration.Grp_No, "[Grp_No]");
            gSort.Add(GrpShiftSortEnumeration.Year, "[Year]");
            gSort.Add(GrpShiftSortEnumeration.Month, "[Month]");
            SortColumnNames = gSort;
        }

        protected GrpShiftBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }


        internal const string ColumnId = "Id";


        internal const string ColumnGroupNo = "Grp_No";


        internal const string ColumnYear = "Year";


        internal const string ColumnMonth = "Month";


        /// <summary>
        /// D1 through D31 hold one value per day of the month, so a date's day number picks the
        /// column, as CommandUpdateSpecificDate does with D{0}.
        /// </summary>
        internal const string ColumnDay1 = "D1";


        internal const string ColumnDay2 = "D2";


        internal const string ColumnDay3 = "D3";


        internal const string ColumnDay4 = "D4";


        internal const string ColumnDay5 = "D5";


        internal const string ColumnDay6 = "D6";


        internal const string ColumnDay7 = "D7";


        internal const string ColumnDay8 = "D8";


        internal const string ColumnDay9 = "D9";


        internal const string ColumnDay10 = "D10";


        internal const string ColumnDay11 = "D11";


        internal const string ColumnDay12 = "D12";


        internal const string ColumnDay13 = "D13";


        internal const string ColumnDay14 = "D14";


        internal const string ColumnDay15 = "D15";


        internal const string ColumnDay16 = "D16";


        internal const string ColumnDay17 = "D17";


        internal const string ColumnDay18 = "D18";


        internal const string ColumnDay19 = "D19";


        internal const string ColumnDay20 = "D20";


        internal const string ColumnDay21 = "D21";


        internal const string ColumnDay22 = "D22";


        internal const string ColumnDay23 = "D23";


        internal const string ColumnDay24 = "D24";


        internal const string ColumnDay25 = "D25";


        internal const string ColumnDay26 = "D26";


        internal const string ColumnDay27 = "D27";


        internal const string ColumnDay28 = "D28";


        internal const string ColumnDay29 = "D29";


        internal const string ColumnDay30 = "D30";


        internal const string ColumnDay31 = "D31";


        internal const string ColumnDays = "Days";


        /// <summary>
        /// Each aliased form brackets the column and names the result after it, matching the select
        /// list in CommandSelect.
        /// </summary>
        internal const string AliasedColumnId = "[Id] AS Id";


        internal const string AliasedColumnGroupNo = "[Grp_No] AS Grp_No";


        internal const string AliasedColumnYear = "[Year] AS Year";


        internal const string AliasedColumnMonth = "[Month] AS Month";


        internal const string AliasedColumnDay1 = "[D1] AS D1";


        internal const string AliasedColumnDay2 = "[D2] AS D2";


        internal const string AliasedColumnDay3 = "[D3] AS D3";


        internal const string AliasedColumnDay4 = "[D4] AS D4";


        internal const string AliasedColumnDay5 = "[D5] AS D5";


        internal const string AliasedColumnDay6 = "[D6] AS D6";


        internal const string AliasedColumnDay7 = "[D7] AS D7";


        internal const string AliasedColumnDay8 = "[D8] AS D8";


        internal const string AliasedColumnDay9 = "[D9] AS D9";


        internal const string AliasedColumnDay10 = "[D10] AS D10";


        internal const string AliasedColumnDay11 = "[D11] AS D11";


        internal const string AliasedColumnDay12 = "[D12] AS D12";


        internal const string AliasedColumnDay13 = "[D13] AS D13";


        internal const string AliasedColumnDay14 = "[D14] AS D14";


        internal const string AliasedColumnDay15 = "[D15] AS D15";


        internal const string AliasedColumnDay16 = "[D16] AS D16";


        internal const string AliasedColumnDay17 = "[D17] AS D17";


        internal const string AliasedColumnDay18 = "[D18] AS D18";


        internal const string AliasedColumnDay19 = "[D19] AS D19";


        internal const string AliasedColumnDay20 = "[D20] AS D20";


        internal const string AliasedColumnDay21 = "[D21] AS D21";


        internal const string AliasedColumnDay22 = "[D22] AS D22";


        internal const string AliasedColumnDay23 = "[D23] AS D23";


        internal const string AliasedColumnDay24 = "[D24] AS D24";


        internal const string AliasedColumnDay25 = "[D25] AS D25";


        internal const string AliasedColumnDay26 = "[D26] AS D26";


        internal const string AliasedColumnDay27 = "[D27] AS D27";


        internal const string AliasedColumnDay28 = "[D28] AS D28";


        internal const string AliasedColumnDay29 = "[D29] AS D29";


        internal const string AliasedColumnDay30 = "[D30] AS D30";


        internal const string AliasedColumnDay31 = "[D31] AS D31";


        internal const string AliasedColumnDays = "[Days] AS Days";



        /// <summary>
        /// The {0} slot takes the output of BuildSearchCondition, which starts with " AND " so it
        /// can follow WHERE 1 = 1 directly, and an empty string leaves every row counted.
        /// </summary>
        protected const string CommandSelectCount =
			@" SELECT		 COUNT(1) 
	FROM [dbo].[GrpShift] AS gs
 	WHERE  1 = 1			
			{0}	-- Search			";

		/// <summary>
		/// The aliases give each column its own name so results can be mapped by name; {0} takes
		/// the search clause and {1} the sort clause, and both may be empty.
		/// </summary>
		protected const string CommandSelect =
			@" SELECT		
   [Id] AS Id
 , [Grp_No] AS Grp_No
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
	FROM [dbo].[GrpShift] AS gs
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Id is not in the column list, so the database supplies it, and the @ names must match
        /// the properties of the object passed as parameters.
        /// </summary>
        protected const string CommandInsert =
			@" INSERT INTO 		[dbo].[GrpShift]
 (
   [Grp_No]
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
 @Grp_No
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
        /// Rows are found by group, year and month together, so those three values act as the key
        /// and are never changed here, while every day column and Days is overwritten.
        /// </summary>
        protected const string CommandUpdate =
			@" UPDATE		[dbo].[GrpShift]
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
   [Grp_No] = @Grp_No
  AND [Year] = @Year
  AND [Month] = @Month";

        protected const string CommandUpdateSpecificDate =
			@" UPDATE		[dbo].[GrpShift] 
 	SET			D{0} = @ColumnValue 									
 WHERE 
   [Grp_No] IN @Grp_No
  AND [Year] = @Year
  AND [Month] = @Month 
 	SELECT		@@ROWCOUNT; 												";


        /// <summary>
        /// Maps each sort option to its bracketed column, and only these three columns can be
        /// sorted on.
        /// </summary>
        internal static readonly Dictionary<GrpShiftSortEnumeration, string> SortColumnNames;

        /// <summary>
        /// Builds the extra WHERE text for CommandSelect or CommandSelectCount, with tableAlias as
        /// the prefix of each column; a null filter or one with no set values gives an empty
        /// string, which matches all rows.
        /// </summary>
        internal static string BuildSearchCondition(GrpShiftFilter searchInfo, string tableAlias)
        {
            StringBuilder sb = new StringBuilder();

            if (searchInfo != null)
            {
				// Only the parameter name is written into the text, so the caller must bind a
				// value named GroupNumbers, which SearchGrpShift does by passing the filter
				// itself.
				if (CollectionHelper.IsCollectionNotNullOrEmpty(searchInfo.GroupNumbers))
                    _ = sb.Append($" AND {tableAlias}" + ".[Grp_No] IN  @GroupNumbers");
                if (searchInfo.DateFrom != null)
                {
                    var StartDate = (DateTime)searchInfo.DateFrom;
                    PersianDateTime pStartDate = new PersianDateTime(StartDate);
                    // Folds year and month into one sortable number, for example Persian 1402
                    // month 5 gives 140205, and since months stay below 100 the key orders months
                    // correctly across year boundaries.
                    var startkey = (pStartDate.Year * 100) + pStartDate.Month;
                    // The same fold is applied to the stored Year and Month columns, so the range
                    // test also works when the range spans several years.
                    _ = sb.Append($" AND {tableAlias}" + $".[Year] * 100 + {tableAlias}" + $".[Month] >= {startkey}");
                }

                if (searchInfo.DateTo != null)
                {
                    var EndDate = (DateTime)searchInfo.DateTo;
                    PersianDateTime pEndDate = new PersianDateTime(EndDate);
                    var endkey = (pEndDate.Year * 100) + pEndDate.Month;
                    // The end month is included, because the test is less than or equal.
                    _ = sb.Append($" AND {tableAlias}" + $".[Year] * 100 + {tableAlias}" + $".[Month] <= {endkey}");
                }

            }

            return sb.ToString();
        }

    }
}
