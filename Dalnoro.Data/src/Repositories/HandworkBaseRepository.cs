/*
 * Holds the SQL text, column-name constants, sort-column map and filter builder that derived
 * repositories use to read and write rows of the dbo.Handwork table. The select and count
 * templates have numbered slots: {0} takes the search text, {1} the ordering and {2} the paging
 * clause. BuildFilterClause produces the text for {0}, so the same filter can feed the plain
 * select, the paged select and the count. Update and delete find a row by the triple Emp_No, Year
 * and Month rather than by Id. SortColumnMap is filled once by the static constructor and is
 * read-only after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract, and its only instance constructor is protected, so it is used only through
    /// subclasses that supply the connection factory and run the commands.
    /// </summary>
    public abstract class HandworkBaseRepository
    {
        /// <summary>
        /// Kept for subclasses to open connections. Nothing in this class reads it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;
        
        #region CommandText
		
        /// <summary>
        /// WHERE 1 = 1 lets every filter fragment begin with " AND ", so an empty {0} still gives
        /// valid SQL that matches all rows. The table is aliased hdw, so a filter for this text
        /// must be built with that alias. {1} is placed as written and must be a full ORDER BY
        /// clause or empty.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Id] AS Id
 , [Emp_No] AS Emp_No
 , [Year] AS Year
 , [Month] AS Month
 , [UserId] AS UserId
 , [ApplicationId] AS ApplicationId
 , [LastModifyDate] AS LastModifyDate
 , [Nakhles] AS Nakhles
 , [Adi] AS Adi
 , [Abs_Days] AS Abs_Days
 , [R_Bim] AS R_Bim
 , [R_Bh] AS R_Bh
 , [R_Esth] AS R_Esth
 , [R_Mam1] AS R_Mam1
 , [R_Mam2] AS R_Mam2
 , [R_Mam3] AS R_Mam3
 , [R_Mam4] AS R_Mam4
 , [R_Mam5] AS R_Mam5
 , [R_Mam6] AS R_Mam6
 , [Kasr_Abs] AS Kasr_Abs
 , [Kasr_Bh] AS Kasr_Bh
 , [Kasr_Bim] AS Kasr_Bim
 , [Kasr_Esth] AS Kasr_Esth
 , [S_Abs] AS S_Abs
 , [S_Bh] AS S_Bh
 , [S_Esth] AS S_Esth
 , [Peldavia_Prsnt] AS Peldavia_Prsnt
 , [Nowbat] AS Nowbat
 , [Shabkari] AS Shabkari
 , [Ezafe1] AS Ezafe1
 , [Holiday_W] AS Holiday_W
 , [Ez_Janbaz] AS Ez_Janbaz
 , [Breakfast] AS Breakfast
 , [Lunch] AS Lunch
 , [Dinner] AS Dinner
 , [Service] AS Service
 , [Timer1] AS Timer1
 , [Timer2] AS Timer2
 , [Timer3] AS Timer3
 , [Timer4] AS Timer4
 , [Timer5] AS Timer5
 , [Timer6] AS Timer6
 , [Timer7] AS Timer7
 , [Timer8] AS Timer8
 , [Timer9] AS Timer9
 , [Counter1] AS Counter1
 , [Counter2] AS Counter2
 , [Counter3] AS Counter3
 , [Counter4] AS Counter4
 , [Counter5] AS Counter5
 , [Counter6] AS Counter6
 , [Counter7] AS Counter7
 , [Counter8] AS Counter8
 , [Counter9] AS Counter9
	FROM [dbo].[Handwork] AS hdw
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// The inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}), so {1} must be a
        /// complete ORDER BY clause; without it SQL Server rejects ROW_NUMBER. {2} follows the
        /// derived table tmp and is expected to limit tmp.RowNumber. For example, RowNumber 41 to
        /// 60 is the third page of 20. RowNumber is not in the outer column list, so it is not
        /// returned to the reader.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Year] AS Year
 , tmp.[Month] AS Month
 , tmp.[UserId] AS UserId
 , tmp.[ApplicationId] AS ApplicationId
 , tmp.[LastModifyDate] AS LastModifyDate
 , tmp.[Nakhles] AS Nakhles
 , tmp.[Adi] AS Adi
 , tmp.[Abs_Days] AS Abs_Days
 , tmp.[R_Bim] AS R_Bim
 , tmp.[R_Bh] AS R_Bh
 , tmp.[R_Esth] AS R_Esth
 , tmp.[R_Mam1] AS R_Mam1
 , tmp.[R_Mam2] AS R_Mam2
 , tmp.[R_Mam3] AS R_Mam3
 , tmp.[R_Mam4] AS R_Mam4
 , tmp.[R_Mam5] AS R_Mam5
 , tmp.[R_Mam6] AS R_Mam6
 , tmp.[Kasr_Abs] AS Kasr_Abs
 , tmp.[Kasr_Bh] AS Kasr_Bh
 , tmp.[Kasr_Bim] AS Kasr_Bim
 , tmp.[Kasr_Esth] AS Kasr_Esth
 , tmp.[S_Abs] AS S_Abs
 , tmp.[S_Bh] AS S_Bh
 , tmp.[S_Esth] AS S_Esth
 , tmp.[Peldavia_Prsnt] AS Peldavia_Prsnt
 , tmp.[Nowbat] AS Nowbat
 , tmp.[Shabkari] AS Shabkari
 , tmp.[Ezafe1] AS Ezafe1
 , tmp.[Holiday_W] AS Holiday_W
 , tmp.[Ez_Janbaz] AS Ez_Janbaz
 , tmp.[Breakfast] AS Breakfast
 , tmp.[Lunch] AS Lunch
 , tmp.[Dinner] AS Dinner
 , tmp.[Service] AS Service
 , tmp.[Timer1] AS Timer1
 , tmp.[Timer2] AS Timer2
 , tmp.[Timer3] AS Timer3
 , tmp.[Timer4] AS Timer4
 , tmp.[Timer5] AS Timer5
 , tmp.[Timer6] AS Timer6
 , tmp.[Timer7] AS Timer7
 , tmp.[Timer8] AS Timer8
 , tmp.[Timer9] AS Timer9
 , tmp.[Counter1] AS Counter1
 , tmp.[Counter2] AS Counter2
 , tmp.[Counter3] AS Counter3
 , tmp.[Counter4] AS Counter4
 , tmp.[Counter5] AS Counter5
 , tmp.[Counter6] AS Counter6
 , tmp.[Counter7] AS Counter7
 , tmp.[Counter8] AS Counter8
 , tmp.[Counter9] AS Counter9
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Emp_No] AS Emp_No
 ,[Year] AS Year
 ,[Month] AS Month
 ,[UserId] AS UserId
 ,[ApplicationId] AS ApplicationId
 ,[LastModifyDate] AS LastModifyDate
 ,[Nakhles] AS Nakhles
 ,[Adi] AS Adi
 ,[Abs_Days] AS Abs_Days
 ,[R_Bim] AS R_Bim
 ,[R_Bh] AS R_Bh
 ,[R_Esth] AS R_Esth
 ,[R_Mam1] AS R_Mam1
 ,[R_Mam2] AS R_Mam2
 ,[R_Mam3] AS R_Mam3
 ,[R_Mam4] AS R_Mam4
 ,[R_Mam5] AS R_Mam5
 ,[R_Mam6] AS R_Mam6
 ,[Kasr_Abs] AS Kasr_Abs
 ,[Kasr_Bh] AS Kasr_Bh
 ,[Kasr_Bim] AS Kasr_Bim
 ,[Kasr_Esth] AS Kasr_Esth
 ,[S_Abs] AS S_Abs
 ,[S_Bh] AS S_Bh
 ,[S_Esth] AS S_Esth
 ,[Peldavia_Prsnt] AS Peldavia_Prsnt
 ,[Nowbat] AS Nowbat
 ,[Shabkari] AS Shabkari
 ,[Ezafe1] AS Ezafe1
 ,[Holiday_W] AS Holiday_W
 ,[Ez_Janbaz] AS Ez_Janbaz
 ,[Breakfast] AS Breakfast
 ,[Lunch] AS Lunch
 ,[Dinner] AS Dinner
 ,[Service] AS Service
 ,[Timer1] AS Timer1
 ,[Timer2] AS Timer2
 ,[Timer3] AS Timer3
 ,[Timer4] AS Timer4
 ,[Timer5] AS Timer5
 ,[Timer6] AS Timer6
 ,[Timer7] AS Timer7
 ,[Timer8] AS Timer8
 ,[Timer9] AS Timer9
 ,[Counter1] AS Counter1
 ,[Counter2] AS Counter2
 ,[Counter3] AS Counter3
 ,[Counter4] AS Counter4
 ,[Counter5] AS Counter5
 ,[Counter6] AS Counter6
 ,[Counter7] AS Counter7
 ,[Counter8] AS Counter8
 ,[Counter9] AS Counter9
 			FROM [dbo].[Handwork] AS hdw
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Uses the same {0} slot and the same hdw alias as the select templates. Giving it the
        /// same filter text makes the total match the set of rows that the paged query pages
        /// through.
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[Handwork] AS hdw
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// Id is left out of the column list, so its value comes from the database side. Every
        /// other column takes an @ parameter of the same name, and the caller must bind all of
        /// them.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[Handwork]
 (
   [Emp_No]
 , [Year]
 , [Month]
 , [UserId]
 , [ApplicationId]
 , [LastModifyDate]
 , [Nakhles]
 , [Adi]
 , [Abs_Days]
 , [R_Bim]
 , [R_Bh]
 , [R_Esth]
 , [R_Mam1]
 , [R_Mam2]
 , [R_Mam3]
 , [R_Mam4]
 , [R_Mam5]
 , [R_Mam6]
 , [Kasr_Abs]
 , [Kasr_Bh]
 , [Kasr_Bim]
 , [Kasr_Esth]
 , [S_Abs]
 , [S_Bh]
 , [S_Esth]
 , [Peldavia_Prsnt]
 , [Nowbat]
 , [Shabkari]
 , [Ezafe1]
 , [Holiday_W]
 , [Ez_Janbaz]
 , [Breakfast]
 , [Lunch]
 , [Dinner]
 , [Service]
 , [Timer1]
 , [Timer2]
 , [Timer3]
 , [Timer4]
 , [Timer5]
 , [Timer6]
 , [Timer7]
 , [Timer8]
 , [Timer9]
 , [Counter1]
 , [Counter2]
 , [Counter3]
 , [Counter4]
 , [Counter5]
 , [Counter6]
 , [Counter7]
 , [Counter8]
 , [Counter9]
 )
 VALUES
 (
   @Emp_No
 , @Year
 , @Month
 , @UserId
 , @ApplicationId
 , @LastModifyDate
 , @Nakhles
 , @Adi
 , @Abs_Days
 , @R_Bim
 , @R_Bh
 , @R_Esth
 , @R_Mam1
 , @R_Mam2
 , @R_Mam3
 , @R_Mam4
 , @R_Mam5
 , @R_Mam6
 , @Kasr_Abs
 , @Kasr_Bh
 , @Kasr_Bim
 , @Kasr_Esth
 , @S_Abs
 , @S_Bh
 , @S_Esth
 , @Peldavia_Prsnt
 , @Nowbat
 , @Shabkari
 , @Ezafe1
 , @Holiday_W
 , @Ez_Janbaz
 , @Breakfast
 , @Lunch
 , @Dinner
 , @Service
 , @Timer1
 , @Timer2
 , @Timer3
 , @Timer4
 , @Timer5
 , @Timer6
 , @Timer7
 , @Timer8
 , @Timer9
 , @Counter1
 , @Counter2
 , @Counter3
 , @Counter4
 , @Counter5
 , @Counter6
 , @Counter7
 , @Counter8
 , @Counter9
 )";

        /// <summary>
        /// Sets every column except Id and the three key columns, so a row's key cannot be changed
        /// through this command. Any row that matches Emp_No, Year and Month is overwritten in
        /// full. If no row matches, zero rows are affected and no error is raised by the statement
        /// itself.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[Handwork]
 SET 
   [UserId] = @UserId
 , [ApplicationId] = @ApplicationId
 , [LastModifyDate] = @LastModifyDate
 , [Nakhles] = @Nakhles
 , [Adi] = @Adi
 , [Abs_Days] = @Abs_Days
 , [R_Bim] = @R_Bim
 , [R_Bh] = @R_Bh
 , [R_Esth] = @R_Esth
 , [R_Mam1] = @R_Mam1
 , [R_Mam2] = @R_Mam2
 , [R_Mam3] = @R_Mam3
 , [R_Mam4] = @R_Mam4
 , [R_Mam5] = @R_Mam5
 , [R_Mam6] = @R_Mam6
 , [Kasr_Abs] = @Kasr_Abs
 , [Kasr_Bh] = @Kasr_Bh
 , [Kasr_Bim] = @Kasr_Bim
 , [Kasr_Esth] = @Kasr_Esth
 , [S_Abs] = @S_Abs
 , [S_Bh] = @S_Bh
 , [S_Esth] = @S_Esth
 , [Peldavia_Prsnt] = @Peldavia_Prsnt
 , [Nowbat] = @Nowbat
 , [Shabkari] = @Shabkari
 , [Ezafe1] = @Ezafe1
 , [Holiday_W] = @Holiday_W
 , [Ez_Janbaz] = @Ez_Janbaz
 , [Breakfast] = @Breakfast
 , [Lunch] = @Lunch
 , [Dinner] = @Dinner
 , [Service] = @Service
 , [Timer1] = @Timer1
 , [Timer2] = @Timer2
 , [Timer3] = @Timer3
 , [Timer4] = @Timer4
 , [Timer5] = @Timer5
 , [Timer6] = @Timer6
 , [Timer7] = @Timer7
 , [Timer8] = @Timer8
 , [Timer9] = @Timer9
 , [Counter1] = @Counter1
 , [Counter2] = @Counter2
 , [Counter3] = @Counter3
 , [Counter4] = @Counter4
 , [Counter5] = @Counter5
 , [Counter6] = @Counter6
 , [Counter7] = @Counter7
 , [Counter8] = @Counter8
 , [Counter9] = @Counter9
 WHERE 
   [Emp_No] = @Emp_No
 AND [Year] = @Year
 AND [Month] = @Month";

        /// <summary>
        /// Uses the same three-column key as the update. It removes every row with that employee,
        /// year and month, and removes nothing if none match.
        /// </summary>
        protected const string CommandDelete = @" DELETE FROM		[dbo].[Handwork]
 WHERE 
   [Emp_No] = @Emp_No
 AND [Year] = @Year
 AND [Month] = @Month";

        /// <summary>
        /// A stored procedure name, not SQL text, so it has to be executed as a procedure call and
        /// not formatted like the templates above.
        /// </summary>
        protected const string CommandProcedureHandworkSelectByKey = "dalnoro_hw_SelectByKey";

        #endregion CommandText

        #region Column Name

		
        /// <summary>
        /// Plain column names that match the aliases in the select lists. Use them to read fields
        /// from a result row by name.
        /// </summary>
        internal const string IdColumn = "Id";

        internal const string EmpNoColumn = "Emp_No";
        internal const string YearColumn = "Year";
        internal const string MonthColumn = "Month";
        internal const string UserIdColumn = "UserId";
        internal const string ApplicationIdColumn = "ApplicationId";
        internal const string LastModifyDateColumn = "LastModifyDate";
        internal const string NakhlesColumn = "Nakhles";
        internal const string AdiColumn = "Adi";
        internal const string AbsDaysColumn = "Abs_Days";
        internal const string RBimColumn = "R_Bim";
        internal const string RBhColumn = "R_Bh";
        internal const string REsthColumn = "R_Esth";
        internal const string RMam1Column = "R_Mam1";
        internal const string RMam2Column = "R_Mam2";
        internal const string RMam3Column = "R_Mam3";
        internal const string RMam4Column = "R_Mam4";
        internal const string RMam5Column = "R_Mam5";
        internal const string RMam6Column = "R_Mam6";
        internal const string KasrAbsColumn = "Kasr_Abs";
        internal const string KasrBhColumn = "Kasr_Bh";
        internal const string KasrBimColumn = "Kasr_Bim";
        internal const string KasrEsthColumn = "Kasr_Esth";
        internal const string SAbsColumn = "S_Abs";
        internal const string SBhColumn = "S_Bh";
        internal const string SEsthColumn = "S_Esth";
        internal const string PeldaviaPrsntColumn = "Peldavia_Prsnt";
        internal const string NowbatColumn = "Nowbat";
        internal const string ShabkariColumn = "Shabkari";
        internal const string Ezafe1Column = "Ezafe1";
        internal const string HolidayWColumn = "Holiday_W";
        internal const string EzJanbazColumn = "Ez_Janbaz";
        internal const string BreakfastColumn = "Breakfast";
        internal const string LunchColumn = "Lunch";
        internal const string DinnerColumn = "Dinner";
        internal const string ServiceColumn = "Service";
        internal const string Timer1Column = "Timer1";
        internal const string Timer2Column = "Timer2";
        internal const string Timer3Column = "Timer3";
        internal const string Timer4Column = "Timer4";
        internal const string Timer5Column = "Timer5";
        internal const string Timer6Column = "Timer6";
        internal const string Timer7Column = "Timer7";
        internal const string Timer8Column = "Timer8";
        internal const string Timer9Column = "Timer9";
        internal const string Counter1Column = "Counter1";
        internal const string Counter2Column = "Counter2";
        internal const string Counter3Column = "Counter3";
        internal const string Counter4Column = "Counter4";
        internal const string Counter5Column = "Counter5";
        internal const string Counter6Column = "Counter6";
        internal const string Counter7Column = "Counter7";
        internal const string Counter8Column = "Counter8";
        internal const string Counter9Column = "Counter9";
 
        #endregion Column Name

        #region Select Column Name

        /// <summary>
        /// Each entry is the bracketed column plus its alias, exactly as it appears in
        /// CommandSelect. Use them to assemble a narrower select list that still yields the same
        /// result column names.
        /// </summary>
        internal const string SelectIdColumn = "[Id] AS Id";
        internal const string SelectEmpNoColumn = "[Emp_No] AS Emp_No";
        internal const string SelectYearColumn = "[Year] AS Year";
        internal const string SelectMonthColumn = "[Month] AS Month";
        internal const string SelectUserIdColumn = "[UserId] AS UserId";
        internal const string SelectApplicationIdColumn = "[ApplicationId] AS ApplicationId";
        internal const string SelectLastModifyDateColumn = "[LastModifyDate] AS LastModifyDate";
        internal const string SelectNakhlesColumn = "[Nakhles] AS Nakhles";
        internal const string SelectAdiColumn = "[Adi] AS Adi";
        internal const string SelectAbsDaysColumn = "[Abs_Days] AS Abs_Days";
        internal const string SelectRBimColumn = "[R_Bim] AS R_Bim";
        internal const string SelectRBhColumn = "[R_Bh] AS R_Bh";
        internal const string SelectREsthColumn = "[R_Esth] AS R_Esth";
        internal const string SelectRMam1Column = "[R_Mam1] AS R_Mam1";
        internal const string SelectRMam2Column = "[R_Mam2] AS R_Mam2";
        internal const string SelectRMam3Column = "[R_Mam3] AS R_Mam3";
        internal const string SelectRMam4Column = "[R_Mam4] AS R_Mam4";
        internal const string SelectRMam5Column = "[R_Mam5] AS R_Mam5";
        internal const string SelectRMam6Column = "[R_Mam6] AS R_Mam6";
        internal const string SelectKasrAbsColumn = "[Kasr_Abs] AS Kasr_Abs";
        internal const string SelectKasrBhColumn = "[Kasr_Bh] AS Kasr_Bh";
        internal const string SelectKasrBimColumn = "[Kasr_Bim] AS Kasr_Bim";
        internal const string SelectKasrEsthColumn = "[Kasr_Esth] AS Kasr_Esth";
        internal const string SelectSAbsColumn = "[S_Abs] AS S_Abs";
        internal const string SelectSBhColumn = "[S_Bh] AS S_Bh";
        internal const string SelectSEsthColumn = "[S_Esth] AS S_Esth";
        internal const string SelectPeldaviaPrsntColumn = "[Peldavia_Prsnt] AS Peldavia_Prsnt";
        internal const string SelectNowbatColumn = "[Nowbat] AS Nowbat";
        internal const string SelectShabkariColumn = "[Shabkari] AS Shabkari";
        internal const string SelectEzafe1Column = "[Ezafe1] AS Ezafe1";
        internal const string SelectHolidayWColumn = "[Holiday_W] AS Holiday_W";
        internal const string SelectEzJanbazColumn = "[Ez_Janbaz] AS Ez_Janbaz";
        internal const string SelectBreakfastColumn = "[Breakfast] AS Breakfast";
        internal const string SelectLunchColumn = "[Lunch] AS Lunch";
        internal const string SelectDinnerColumn = "[Dinner] AS Dinner";
        internal const string SelectServiceColumn = "[Service] AS Service";
        internal const string SelectTimer1Column = "[Timer1] AS Timer1";
        internal const string SelectTimer2Column = "[Timer2] AS Timer2";
        internal const string SelectTimer3Column = "[Timer3] AS Timer3";
        internal const string SelectTimer4Column = "[Timer4] AS Timer4";
        internal const string SelectTimer5Column = "[Timer5] AS Timer5";
        internal const string SelectTimer6Column = "[Timer6] AS Timer6";
        internal const string SelectTimer7Column = "[Timer7] AS Timer7";
        internal const string SelectTimer8Column = "[Timer8] AS Timer8";
        internal const string SelectTimer9Column = "[Timer9] AS Timer9";
        internal const string SelectCounter1Column = "[Counter1] AS Counter1";
        internal const string SelectCounter2Column = "[Counter2] AS Counter2";
        internal const string SelectCounter3Column = "[Counter3] AS Counter3";
        internal const string SelectCounter4Column = "[Counter4] AS Counter4";
        internal const string SelectCounter5Column = "[Counter5] AS Counter5";
        internal const string SelectCounter6Column = "[Counter6] AS Counter6";
        internal const string SelectCounter7Column = "[Counter7] AS Counter7";
        internal const string SelectCounter8Column = "[Counter8] AS Counter8";
        internal const string SelectCounter9Column = "[Counter9] AS Counter9";

        #endregion Select Column Name

        /// <summary>
        /// Maps a sort option to a bracketed, unqualified column name for use in an ORDER BY
        /// clause. Only EmployeeNumber, Id, Month and Year are present. Reading any other value
        /// through the indexer throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<HandworkSortEnumeration, string> SortColumnMap;

        #region Constructor

        /// <summary>
        /// Stores the factory as given; no null check is made here.
        /// </summary>
        protected HandworkBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// Runs once, before the first use of the type. The map is filled in a local and assigned
        /// afterwards, so code reading SortColumnMap never sees it half-built. Dictionary.Add
        /// throws on a repeated key, so adding the same enum value twice would make type
        /// initialisation fail.
        /// </summary>
        static HandworkBaseRepository()
        {
            var tmpMap = new Dictionary<HandworkSortEnumeration, string>();

            tmpMap.Add(HandworkSortEnumeration.EmployeeNumber, "[Emp_No]");
            tmpMap.Add(HandworkSortEnumeration.Id, "[Id]");
            tmpMap.Add(HandworkSortEnumeration.Month, "[Month]");
            tmpMap.Add(HandworkSortEnumeration.Year, "[Year]");

            SortColumnMap = tmpMap;
        }

        #endregion Constructor

        /// <summary>
        /// Builds the text for the {0} slot as a run of " AND ..." fragments that are joined by
        /// AND, so a row must satisfy every condition that is set. alias is put in front of each
        /// column and must match the alias in the template, for example hdw. A null filter or a
        /// filter with nothing set returns an empty string.
        /// </summary>
        internal static string BuildFilterClause(HandworkFilter filter, string alias)
        {
            var builder = new StringBuilder();

            if (filter != null)
            {
                // Checks the list through CollectionHelper, so both a null list and an empty list
                // add no condition.
                if (CollectionHelper.IsCollectionNotNullOrEmpty<long>(filter.EmployeeNumbers))
                {
                    // The numbers are written into the SQL as decimal text. For example, {12, 34}
                    // with alias hdw gives " AND hdw.[Emp_No] IN  ( 12, 34 )".
                    var empNos = string.Join(", ", filter.EmployeeNumbers.Select(empNo => empNo.ToString()));
                    builder.Append(string.Concat(" AND ", alias, ".[Emp_No] IN  ( ", empNos, " )"));
                }

                if (filter.EmployeeNumberLike.HasValue)
                {
                    // Like the list above, the value is written into the SQL text rather than
                    // passed as a parameter. No wildcard characters are added here.
                    builder.Append(string.Concat(" AND ", alias, ".[Emp_No] LIKE  ", filter.EmployeeNumberLike.Value.ToString()));
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty<int>(filter.Ids))
                {
                    // No values are written into the text here. The caller must bind a parameter
                    // named Ids that carries the list when the command runs.
                    builder.Append(string.Concat(" AND ", alias, ".[Id] IN  @Ids"));
                }

                if (filter.YearMonthFrom.HasValue)
                {
                    // Year and month are combined into one number, Year * 100 + Month. For
                    // example, Year 2023 and Month 7 give 202307. YearMonthFrom must use the same
                    // form, and the bound is inclusive: a From of 202307 keeps that month.
                    builder.Append(string.Concat(" AND ", alias, ".[Year] * 100 + ", alias, ".[Month] >= ", filter.YearMonthFrom.Value.ToString()));
                }

                if (filter.YearMonthTo.HasValue)
                {
                    // The upper bound is also inclusive and uses the same form. If From is greater
                    // than To, no row can satisfy both conditions and the result is empty.
                    builder.Append(string.Concat(" AND ", alias, ".[Year] * 100 + ", alias, ".[Month] <= ", filter.YearMonthTo.Value.ToString()));
                }
            }

            // Returns an empty string when no condition was added. The template's WHERE 1 = 1 then
            // stands alone and matches all rows.
            return builder.ToString();
        }
    }
}
