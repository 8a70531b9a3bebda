/*
 * Provides the shared SQL text and filter logic for visit card repositories: column names, SELECT
 * templates with and without paging, join fragments, a count query and two UPDATE statements. The
 * templates carry positional placeholders: {0} for the search fragment, {1} for the ordering
 * clause and {2} for the paging clause. BuildSearchCondition turns a VisitCardFilter into a string
 * of " AND ..." conditions that fits after "WHERE 1 = 1" in every template. Some conditions refer
 * to named parameters (@VisitDateFrom, @VisitDateTo, @TitleLike, @VisitCardNumberLike), which the
 * executing code must bind. PrepareVisitCardParameters trims a card's text fields before it is
 * written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dapper;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Base class for repositories that share these queries; derived classes get the connection
    /// factory through the protected constructor.
    /// </summary>
    public abstract class VisitCardBaseRepository
    {
        /// <summary>
        /// Set once in the constructor and shared by derived classes to open database connections.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected VisitCardBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        #region Constants |
        /// <summary>
        /// Bare column names, matching the aliases the SELECT templates give their result columns,
        /// so mapped rows and these names line up.
        /// </summary>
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
        internal const string CommentColumn = "Comment";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string ScnColumn = "SCN";
        internal const string SectionTitleColumn = "SectionTitle";
        internal const string DeliveredSectionTitleColumn = "DeliveredSectionTitle";
        internal const string DeliveredSectionNumberColumn = "DeliveredSectionNumber";
        internal const string DeliveryNameColumn = "DeliveryName";
        internal const string DeliveryFamilyColumn = "DeliveryFamily";

        /// <summary>
        /// Bracketed column plus alias. SectionTitleSelectExpression reads [Title] but aliases it
        /// SectionTitle, matching how the templates expose the section table's Title.
        /// </summary>
        internal const string VisitCardNoSelectExpression = "[Visit_Card_No] AS Visit_Card_No";
        internal const string EmpNoSelectExpression = "[Emp_No] AS Emp_No";
        internal const string SecNoSelectExpression = "[Sec_No] AS Sec_No";
        internal const string MehmanCardNoSelectExpression = "[Mehman_Card_No] AS Mehman_Card_No";
        internal const string VisitDateSelectExpression = "[VisitDate] AS VisitDate";
        internal const string TitleSelectExpression = "[Title] AS Title";
        internal const string AttendantSelectExpression = "[Attendant] AS Attendant";
        internal const string VisitDurationSelectExpression = "[VisitDuration] AS VisitDuration";
        internal const string ShowToManagerSelectExpression = "[ShowToManager] AS ShowToManager";
        internal const string RestCodeSelectExpression = "[RestCode] AS RestCode";
        internal const string TermNoSelectExpression = "[TermNo] AS TermNo";
        internal const string NofFishSelectExpression = "[NofFish] AS NofFish";
        internal const string MealCodeSelectExpression = "[MealCode] AS MealCode";
        internal const string TermNo2SelectExpression = "[TermNo2] AS TermNo2";
        internal const string NofFish2SelectExpression = "[NofFish2] AS NofFish2";
        internal const string MealCode2SelectExpression = "[MealCode2] AS MealCode2";
        internal const string CommentSelectExpression = "[Comment] AS Comment";
        internal const string BranchCodeSelectExpression = "[BranchCode] AS BranchCode";
        internal const string ScnSelectExpression = "[SCN] AS SCN";
        internal const string SectionTitleSelectExpression = "[Title] AS SectionTitle";

        /// <summary>
        /// Plain visit card query with each card's section title. The LEFT OUTER JOIN on vcd.Sec_No
        /// keeps cards with no matching section, and their SectionTitle is NULL. "WHERE 1 = 1" lets
        /// {0} be empty or a run of conditions that each begin with AND. {1} is placed after the
        /// search, so it must be a complete ORDER BY clause or empty.
        /// </summary>
        protected const string CommandSelect=
		@" SELECT		
   vcd.[Visit_Card_No] AS Visit_Card_No
 , vcd.[Emp_No] AS Emp_No
 , vcd.[Sec_No] AS Sec_No
 , vcd.[Mehman_Card_No] AS Mehman_Card_No
 , vcd.[VisitDate] AS VisitDate
 , vcd.[Title] AS Title
 , vcd.[Attendant] AS Attendant
 , vcd.[VisitDuration] AS VisitDuration
 , vcd.[ShowToManager] AS ShowToManager
 , vcd.[RestCode] AS RestCode
 , vcd.[TermNo] AS TermNo
 , vcd.[NofFish] AS NofFish
 , vcd.[MealCode] AS MealCode
 , vcd.[TermNo2] AS TermNo2
 , vcd.[NofFish2] AS NofFish2
 , vcd.[MealCode2] AS MealCode2
 , vcd.[Comment] AS Comment
 , vcd.[BranchCode] AS BranchCode
 , vcd.[SCN] AS SCN
 , s.[Title] AS SectionTitle
   	FROM [dbo].[VisitCards] AS vcd
 LEFT OUTER JOIN [dbo].[Sections] AS s ON vcd.[Sec_No]
 			= s.[Sec_No]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Paged variant. The inner query numbers filtered rows with ROW_NUMBER() OVER ({1}), so
        /// {1} must be an ordering valid inside OVER, such as "ORDER BY vcd.[Visit_Card_No]". {2}
        /// then filters the outer rows on tmp.RowNumber. Search fragments must use the alias vcd,
        /// because they sit inside the inner query.
        /// </summary>
        protected const string CommandSelectWithPaging=
		@" SELECT 		
   tmp.[Visit_Card_No] AS Visit_Card_No
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Sec_No] AS Sec_No
 , tmp.[Mehman_Card_No] AS Mehman_Card_No
 , tmp.[VisitDate] AS VisitDate
 , tmp.[Title] AS Title
 , tmp.[Attendant] AS Attendant
 , tmp.[VisitDuration] AS VisitDuration
 , tmp.[ShowToManager] AS ShowToManager
 , tmp.[RestCode] AS RestCode
 , tmp.[TermNo] AS TermNo
 , tmp.[NofFish] AS NofFish
 , tmp.[MealCode] AS MealCode
 , tmp.[TermNo2] AS TermNo2
 , tmp.[NofFish2] AS NofFish2
 , tmp.[MealCode2] AS MealCode2
 , tmp.[Comment] AS Comment
 , tmp.[BranchCode] AS BranchCode
 , tmp.[SCN] AS SCN
 , tmp.[Title] AS SectionTitle
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,vcd.[Visit_Card_No] AS Visit_Card_No
 ,vcd.[Emp_No] AS Emp_No
 ,vcd.[Sec_No] AS Sec_No
 ,vcd.[Mehman_Card_No] AS Mehman_Card_No
 ,vcd.[VisitDate] AS VisitDate
 ,vcd.[Title] AS Title
 ,vcd.[Attendant] AS Attendant
 ,vcd.[VisitDuration] AS VisitDuration
 ,vcd.[ShowToManager] AS ShowToManager
 ,vcd.[RestCode] AS RestCode
 ,vcd.[TermNo] AS TermNo
 ,vcd.[NofFish] AS NofFish
 ,vcd.[MealCode] AS MealCode
 ,vcd.[TermNo2] AS TermNo2
 ,vcd.[NofFish2] AS NofFish2
 ,vcd.[MealCode2] AS MealCode2
 ,vcd.[Comment] AS Comment
 ,vcd.[BranchCode] AS BranchCode
 ,vcd.[SCN] AS SCN
 ,s.[Title] AS SectionTitle
 			FROM [dbo].[VisitCards] AS vcd
 LEFT OUTER JOIN [dbo].[Sections] AS s ON vcd.[Sec_No]
 			= s.[Sec_No]
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
        /// <summary>
        /// Extended query with delivery details. e joins on the card's Emp_No and supplies
        /// DeliveryName and DeliveryFamily. e2 joins on Mehman_Card_No. The section comes from e2's
        /// Sec_No, not from vcd.Sec_No. For example, a card with Mehman_Card_No 40 reports employee
        /// 40's section as DeliveredSectionNumber and that section's title as
        /// DeliveredSectionTitle.
        /// </summary>
        protected const string CommandSelectExtended=
		@" SELECT		
   vcd.[Visit_Card_No] AS Visit_Card_No
 , vcd.[Emp_No] AS Emp_No
 , vcd.[Sec_No] AS Sec_No
 , vcd.[Mehman_Card_No] AS Mehman_Card_No
 , vcd.[VisitDate] AS VisitDate
 , vcd.[Title] AS Title
 , vcd.[Attendant] AS Attendant
 , vcd.[VisitDuration] AS VisitDuration
 , vcd.[ShowToManager] AS ShowToManager
 , vcd.[RestCode] AS RestCode
 , vcd.[TermNo] AS TermNo
 , vcd.[NofFish] AS NofFish
 , vcd.[MealCode] AS MealCode
 , vcd.[TermNo2] AS TermNo2
 , vcd.[NofFish2] AS NofFish2
 , vcd.[MealCode2] AS MealCode2
 , vcd.[Comment] AS Comment
 , vcd.[BranchCode] AS BranchCode
 , vcd.[SCN] AS SCN
 , s.[Title] AS DeliveredSectionTitle
 , e2.[Sec_No] AS DeliveredSectionNumber
 , e.[Name] AS DeliveryName
 , e.[Family] AS DeliveryFamily
	FROM [dbo].[VisitCards] AS vcd
 LEFT OUTER JOIN [dbo].[Employee] AS e ON vcd.[Emp_No]
 			= e.[Emp_No]
 LEFT OUTER JOIN[dbo].[Employee] AS e2 ON vcd.[Mehman_Card_No]
 			= e2.[Emp_No]
 LEFT OUTER JOIN [dbo].[Sections] AS s ON e2.[Sec_No]
 			= s.[Sec_No]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";
        /// <summary>
        /// Paged form of the extended query. It uses the same {0}/{1}/{2} contract as the plain
        /// paged template. The outer select reads the four delivery columns by the aliases the
        /// inner query gave them.
        /// </summary>
        protected const string CommandSelectExtendedWithPaging=
		@" SELECT 		
   tmp.[Visit_Card_No] AS Visit_Card_No
 , tmp.[Emp_No] AS Emp_No
 , tmp.[Sec_No] AS Sec_No
 , tmp.[Mehman_Card_No] AS Mehman_Card_No
 , tmp.[VisitDate] AS VisitDate
 , tmp.[Title] AS Title
 , tmp.[Attendant] AS Attendant
 , tmp.[VisitDuration] AS VisitDuration
 , tmp.[ShowToManager] AS ShowToManager
 , tmp.[RestCode] AS RestCode
 , tmp.[TermNo] AS TermNo
 , tmp.[NofFish] AS NofFish
 , tmp.[MealCode] AS MealCode
 , tmp.[TermNo2] AS TermNo2
 , tmp.[NofFish2] AS NofFish2
 , tmp.[MealCode2] AS MealCode2
 , tmp.[Comment] AS Comment
 , tmp.[BranchCode] AS BranchCode
 , tmp.[SCN] AS SCN
 , tmp.DeliveredSectionTitle
 , tmp.DeliveredSectionNumber
 , tmp.DeliveryName
 , tmp.DeliveryFamily
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,vcd.[Visit_Card_No] AS Visit_Card_No
 ,vcd.[Emp_No] AS Emp_No
 ,vcd.[Sec_No] AS Sec_No
 ,vcd.[Mehman_Card_No] AS Mehman_Card_No
 ,vcd.[VisitDate] AS VisitDate
 ,vcd.[Title] AS Title
 ,vcd.[Attendant] AS Attendant
 ,vcd.[VisitDuration] AS VisitDuration
 ,vcd.[ShowToManager] AS ShowToManager
 ,vcd.[RestCode] AS RestCode
 ,vcd.[TermNo] AS TermNo
 ,vcd.[NofFish] AS NofFish
 ,vcd.[MealCode] AS MealCode
 ,vcd.[TermNo2] AS TermNo2
 ,vcd.[NofFish2] AS NofFish2
 ,vcd.[MealCode2] AS MealCode2
 ,vcd.[Comment] AS Comment
 ,vcd.[BranchCode] AS BranchCode
 ,vcd.[SCN] AS SCN
 , s.[Title] AS DeliveredSectionTitle
 , e2.[Sec_No] AS DeliveredSectionNumber
 , e.[Name] AS DeliveryName
 , e.[Family] AS DeliveryFamily
	FROM [dbo].[VisitCards] AS vcd
 LEFT OUTER JOIN [dbo].[Employee] AS e ON vcd.[Emp_No]
 			= e.[Emp_No]
 LEFT OUTER JOIN[dbo].[Employee] AS e2 ON vcd.[Mehman_Card_No]
 			= e2.[Emp_No]
 LEFT OUTER JOIN [dbo].[Sections] AS s ON e2.[Sec_No]
 			= s.[Sec_No]
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";
        /// <summary>
        /// Join fragments that reuse the aliases e, e2 and s from the templates, so conditions
        /// built for one fit the other. CommandJoinSection refers to e2, so it only works after
        /// CommandJoinEmployeeReciever is present.
        /// </summary>
        protected const string CommandJoinEmployeeDelivery=
		@" LEFT OUTER JOIN [dbo].[Employee] AS e ON vcd.[Emp_No]
 			= e.[Emp_No]";
        protected const string CommandJoinEmployeeReciever=
		@" LEFT OUTER JOIN[dbo].[Employee] AS e2 ON vcd.[Mehman_Card_No]
 			= e2.[Emp_No]";
        protected const string CommandJoinSection=
		@" LEFT OUTER JOIN [dbo].[Sections] AS s ON e2.[Sec_No]
 			= s.[Sec_No]";
        /// <summary>
        /// Joins the section on the card's own Sec_No, also as alias s. It and CommandJoinSection
        /// both declare s, so a query can contain only one of them.
        /// </summary>
        protected const string CommandJoinSectionWithVisitCard=
		@" LEFT OUTER JOIN [dbo].[Sections] AS s ON vcd.[Sec_No]
 			= s.[Sec_No]";
        /// <summary>
        /// Counts matching cards from vcd alone, with no joins. A search fragment placed in {0}
        /// must therefore refer only to vcd columns. Fragments from BuildSearchCondition with
        /// currentTable "vcd" meet this.
        /// </summary>
        internal const string CommandCountVisitCards=
		@" SELECT		 COUNT(1) 
 	FROM [dbo].[VisitCards] AS vcd
 	WHERE  1 = 1			
 	{0}	-- Search			";
        /// <summary>
        /// Rewrites every editable column of one card, matched by Visit_Card_No, which is also
        /// assigned its own value. BranchCode and SCN are left untouched. Parameters are bound by
        /// name, so the bound object needs a member for each @ name.
        /// </summary>
        protected const string CommandUpdate=
		@" UPDATE		[dbo].[VisitCards]
 SET 
    [Visit_Card_No] = @Visit_Card_No
   ,[Emp_No] = @Emp_No
   ,[Sec_No] = @Sec_No
   ,[Mehman_Card_No] = @Mehman_Card_No
   ,[VisitDate] = @VisitDate
   ,[Title] = @Title
   ,[Attendant] = @Attendant
   ,[VisitDuration] = @VisitDuration
   ,[ShowToManager] = @ShowToManager
   ,[RestCode] = @RestCode
   ,[TermNo] = @TermNo
   ,[NofFish] = @NofFish
   ,[MealCode] = @MealCode
   ,[TermNo2] = @TermNo2
   ,[NofFish2] = @NofFish2
   ,[MealCode2] = @MealCode2
   ,[Comment] = @Comment
 WHERE [Visit_Card_No] = @Visit_Card_No";
        protected const string CommandUpdateSCN=
		@" UPDATE		[dbo].[VisitCards]
 SET 
    [SCN] = @SCN
 WHERE [Visit_Card_No] = @Visit_Card_No";
        #endregion
        /// <summary>
        /// Maps a sort option to a qualified column expression for building ordering clauses. Only
        /// VisitCardNumber has an entry.
        /// </summary>
        internal static readonly Dictionary<VisitCardSortEnumeration, string> SortColumnMap =
            new Dictionary<VisitCardSortEnumeration, string>
            {
                { VisitCardSortEnumeration.VisitCardNumber, "vcd.[Visit_Card_No]" }
            };
        /// <summary>
        /// Returns an empty string for a null filter. Otherwise it appends one " AND ..." condition
        /// for each filter member that is set, prefixing columns with currentTable. Numeric lists
        /// are written inline as literal IN lists; for example, VisitCardNumbers {5, 12} with "vcd"
        /// gives " AND vcd.[Visit_Card_No] IN  ( 5, 12 )". The result always ends with the branch
        /// condition.
        /// </summary>
        internal static string BuildSearchCondition(VisitCardFilter visitCardFilter, string currentTable)
        {
            if (null == visitCardFilter)
                return string.Empty;
            var resultCommand = new StringBuilder();
            // Null or empty collections add nothing, which also avoids an empty "IN ( )" that SQL
            // Server would reject.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardFilter.VisitCardNumbers))
            {
                const string seperator = ", ";
                var inValueArray = visitCardFilter.VisitCardNumbers.Select(item => item.ToString()).ToArray();
                var inValue = string.Join(seperator, inValueArray);
                resultCommand.Append($" AND {currentTable}.[Visit_Card_No] IN  ( {inValue} )");
            }
            if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardFilter.EmployeeNumbers))
            {
                const string seperator = ", ";
                var inValueArray = visitCardFilter.EmployeeNumbers.Select(item => item.ToString()).ToArray();
                var inValue = string.Join(seperator, inValueArray);
                resultCommand.Append($" AND {currentTable}.[Emp_No] IN  ( {inValue} )");
            }
            if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardFilter.MealCodes))
            {
                const string seperator = ", ";
                var inValueArray = visitCardFilter.MealCodes.Select(item => item.ToString()).ToArray();
                var inValue = string.Join(seperator, inValueArray);
                resultCommand.Append($" AND {currentTable}.[MealCode] IN  ( {inValue} )");
            }
            if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardFilter.RestCodes))
            {
                const string seperator = ", ";
                var inValueArray = visitCardFilter.RestCodes.Select(item => item.ToString()).ToArray();
                var inValue = string.Join(seperator, inValueArray);
                resultCommand.Append($" AND {currentTable}.[RestCode] IN  ( {inValue} )");
            }
            if (CollectionHelper.IsCollectionNotNullOrEmpty(visitCardFilter.TermCodes))
            {
                const string seperator = ", ";
                var inValueArray = visitCardFilter.TermCodes.Select(item => item.ToString()).ToArray();
                var inValue = string.Join(seperator, inValueArray);
                resultCommand.Append($" AND {currentTable}.[TermNo] IN  ( {inValue} )");
            }
            // True gives "IS NULL", false gives "IS NOT NULL", and null leaves the visit date
            // unfiltered.
            if (null != visitCardFilter.VisitDateIsNull)
            {
                resultCommand.Append($" AND {currentTable}.[VisitDate] IS {(visitCardFilter.VisitDateIsNull.Value ? string.Empty : "NOT ")}NULL ");
            }
            // The inner test holds when NofFish is NULL or 0, or the visit date is before today;
            // true keeps those rows and false wraps the test in NOT. Example: NofFish 3 with a
            // visit tomorrow fails the inner test, so it matches IsDelivered false. With NofFish
            // non-zero and VisitDate NULL, the test is UNKNOWN, so the row matches neither
            // setting.
            if (null != visitCardFilter.IsDelivered)
            {
                resultCommand.Append($" AND {(visitCardFilter.IsDelivered.Value ? string.Empty : "NOT ")}(ISNULL({currentTable}.[NofFish], 0) = 0 OR CAST({currentTable}.[VisitDate] AS DATE) < CAST(GETDATE() AS DATE))");
            }
            // Both bounds compare dates only and are inclusive, so a visit at 23:00 on the
            // VisitDateTo day still matches. @VisitDateFrom and @VisitDateTo must be bound.
            if (null != visitCardFilter.VisitDateFrom)
                resultCommand.Append(" AND CAST(" + currentTable + ".[VisitDate] AS DATE) >= CAST(@VisitDateFrom AS DATE)");
            if (null != visitCardFilter.VisitDateTo)
                resultCommand.Append(" AND CAST(" + currentTable + ".[VisitDate] AS DATE) <= CAST(@VisitDateTo AS DATE)");
            // Substring match on the title with the bound @TitleLike trimmed on the server.
            // Whitespace-only input adds no condition.
            if (string.IsNullOrWhiteSpace(visitCardFilter.TitleLike) == false)
                resultCommand.Append(" AND " + currentTable + ".[Title] LIKE  N'%' + LTRIM(RTRIM(@TitleLike)) + N'%'");
            // Matches the card number as text, so a value of 12 matches cards 12, 112 and 1203.
            // The parameter is cast to NVARCHAR(20) before the wildcards are concatenated.
            if (null != visitCardFilter.VisitCardNumberLike)
                resultCommand.Append(" AND " + currentTable + ".[Visit_Card_No] LIKE  N'%' + CAST(@VisitCardNumberLike AS NVARCHAR(20)) + N'%'");
            // Only a positive MehmanCard filters, and its value is written inline. Zero or
            // negative values mean no restriction.
            if (visitCardFilter.MehmanCard > 0)
                resultCommand.Append(" AND " + currentTable + ".[Mehman_Card_No] =  " + visitCardFilter.MehmanCard);
            // This condition is added for every non-null filter and evaluates to BranchCode
            // itself. A filter left at BranchCode 0 therefore returns only rows whose BranchCode
            // is 0.
            resultCommand.Append(" AND " + currentTable + ".[BranchCode] =  " + (visitCardFilter.BranchCode != 0 ? visitCardFilter.BranchCode : 0));
            return resultCommand.ToString();
        }

        /// <summary>
        /// Trims Title and Comment in place, changing the caller's object before it is bound to an
        /// insert or update. Both must be non-null, because Trim on a null string throws
        /// NullReferenceException.
        /// </summary>
        internal static void PrepareVisitCardParameters(VisitCard item)
        {
            item.Title = item.Title.Trim();
            item.Comment = item.Comment.Trim();
        }
    }
}
