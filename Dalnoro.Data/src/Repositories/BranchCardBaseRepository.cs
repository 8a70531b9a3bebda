/*
 * Holds the SQL text and filter building used to read, count, page, update and insert rows of the
 * BranchCards table through Dapper. Each SELECT template has format holes: {0} takes the
 * AND-conditions from GetSearchClause, {1} takes the ordering, and {2} takes a paging condition on
 * RowNumber. The join templates add Cards (alias c) and CardTypes (alias ct), so conditions on
 * cards and card types can apply. SortColumnMap is built once by the static constructor and turns
 * a sort choice into a bracketed column name for the ordering hole.
 */
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    public abstract class BranchCardBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;
        /// <summary>
        /// Seven sort values have an entry, each pointing to a bracketed column name ready to go
        /// straight into an ORDER BY; a sort value without an entry has no column here.
        /// </summary>
        internal static readonly Dictionary<BranchCardSortEnumeration, string> SortColumnMap;

        internal const string IdColumn = "Id";
        internal const string CardNoColumn = "Card_No";
        internal const string BranchCodeColumn = "BranchCode";
        internal const string TitleColumn = "Title";
        internal const string SubTitleColumn = "Sub_Title";
        internal const string OneTitleColumn = "OneTitle";
        internal const string RepActiveColumn = "Rep_Active";
        internal const string SysActiveColumn = "Sys_Active";
        internal const string ReportOrderColumn = "ReportOrder";
        internal const string RsTypeColumn = "R_S_Type";
        internal const string WfLimitValueColumn = "WF_LimitValue";


        /// <summary>
        /// Each column is aliased to its own name, so the result column names match the names
        /// Dapper uses to fill the result objects.
        /// </summary>
        internal const string IdSelectItem = "[Id] AS Id";
        internal const string CardNoSelectItem = "[Card_No] AS Card_No";
        internal const string BranchCodeSelectItem = "[BranchCode] AS BranchCode";
        internal const string TitleSelectItem = "[Title] AS Title";
        internal const string SubTitleSelectItem = "[Sub_Title] AS Sub_Title";
        internal const string OneTitleSelectItem = "[OneTitle] AS OneTitle";
        internal const string RepActiveSelectItem = "[Rep_Active] AS Rep_Active";
        internal const string SysActiveSelectItem = "[Sys_Active] AS Sys_Active";
        internal const string ReportOrderSelectItem = "[ReportOrder] AS ReportOrder";
        internal const string RsTypeSelectItem = "[R_S_Type] AS R_S_Type";
        internal const string WfLimitValueSelectItem = "[WF_LimitValue] AS WF_LimitValue";

        /// <summary>
        /// The condition WHERE 1 = 1 lets every search fragment start with " AND ", and an empty
        /// {0} still leaves a valid query.
        /// </summary>
        protected const string CommandSelect =
            @" SELECT		
   [Id] AS Id
 , [Card_No] AS Card_No
 , [BranchCode] AS BranchCode
 , [Title] AS Title
 , [Sub_Title] AS Sub_Title
 , [OneTitle] AS OneTitle
 , [Rep_Active] AS Rep_Active
 , [Sys_Active] AS Sys_Active
 , [ReportOrder] AS ReportOrder
 , [R_S_Type] AS R_S_Type
 , [WF_LimitValue] AS WF_LimitValue
		FROM [dbo].[BranchCards] AS bc
		WHERE  1 = 1			
		{0}	-- Search			
	 {1}	-- Order By			";

        /// <summary>
        /// ROW_NUMBER() OVER ({1}) needs a full ORDER BY clause in {1}, for example "ORDER BY
        /// [Title]". {2} then filters the outer query on tmp.RowNumber. RowNumber itself is left
        /// out of the outer column list.
        /// </summary>
        protected const string CommandSelectWithPaging =
            @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Card_No] AS Card_No
 , tmp.[BranchCode] AS BranchCode
 , tmp.[Title] AS Title
 , tmp.[Sub_Title] AS Sub_Title
 , tmp.[OneTitle] AS OneTitle
 , tmp.[Rep_Active] AS Rep_Active
 , tmp.[Sys_Active] AS Sys_Active
 , tmp.[ReportOrder] AS ReportOrder
 , tmp.[R_S_Type] AS R_S_Type
 , tmp.[WF_LimitValue] AS WF_LimitValue
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Id] AS Id
 ,[Card_No] AS Card_No
 ,[BranchCode] AS BranchCode
 ,[Title] AS Title
 ,[Sub_Title] AS Sub_Title
 ,[OneTitle] AS OneTitle
 ,[Rep_Active] AS Rep_Active
 ,[Sys_Active] AS Sys_Active
 ,[ReportOrder] AS ReportOrder
 ,[R_S_Type] AS R_S_Type
 ,[WF_LimitValue] AS WF_LimitValue
 			FROM [dbo].[BranchCards] AS bc
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// The INNER JOINs drop any branch card whose Card_No has no row in Cards, or whose card
        /// type has no row in CardTypes. Columns carry the bc. prefix because Card_No also exists
        /// in Cards and would otherwise be ambiguous.
        /// </summary>
        protected const string CommandSelectWithJoin =
            @" SELECT		
   bc.[Id] AS Id
 , bc.[Card_No] AS Card_No
 , bc.[BranchCode] AS BranchCode
 , bc.[Title] AS Title
 , bc.[Sub_Title] AS Sub_Title
 , bc.[OneTitle] AS OneTitle
 , bc.[Rep_Active] AS Rep_Active
 , bc.[Sys_Active] AS Sys_Active
 , bc.[ReportOrder] AS ReportOrder
 , bc.[R_S_Type] AS R_S_Type
 , bc.[WF_LimitValue] AS WF_LimitValue
 	FROM [dbo].[BranchCards] AS bc
 	INNER JOIN [dbo].[Cards] AS c ON bc.[Card_No]
 			= c.[Card_No]
 	INNER JOIN [dbo].[CardTypes] AS ct ON c.[CardType]
 			= ct.[CardTypeCode]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// This is the paging shape of the join query. The inner columns keep the bc. prefix for
        /// the same Card_No ambiguity, and RowNumber is ordered by {1} just as in the plain paging
        /// template.
        /// </summary>
        protected const string CommandSelectWithJoinWithPaging =
            @" SELECT 		
   tmp.[Id] AS Id
 , tmp.[Card_No] AS Card_No
 , tmp.[BranchCode] AS BranchCode
 , tmp.[Title] AS Title
 , tmp.[Sub_Title] AS Sub_Title
 , tmp.[OneTitle] AS OneTitle
 , tmp.[Rep_Active] AS Rep_Active
 , tmp.[Sys_Active] AS Sys_Active
 , tmp.[ReportOrder] AS ReportOrder
 , tmp.[R_S_Type] AS R_S_Type
 , tmp.[WF_LimitValue] AS WF_LimitValue
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,bc.[Id] AS Id
 ,bc.[Card_No] AS Card_No
 ,bc.[BranchCode] AS BranchCode
 ,bc.[Title] AS Title
 ,bc.[Sub_Title] AS Sub_Title
 ,bc.[OneTitle] AS OneTitle
 ,bc.[Rep_Active] AS Rep_Active
 ,bc.[Sys_Active] AS Sys_Active
 ,bc.[ReportOrder] AS ReportOrder
 ,bc.[R_S_Type] AS R_S_Type
 ,bc.[WF_LimitValue] AS WF_LimitValue
 	FROM [dbo].[BranchCards] AS bc
 	INNER JOIN [dbo].[Cards] AS c ON bc.[Card_No]
 			= c.[Card_No]
 	INNER JOIN [dbo].[CardTypes] AS ct ON c.[CardType]
 			= ct.[CardTypeCode]
 	WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// The count keeps the same {0}/{1} holes as the SELECT, so one search clause serves both.
        /// It returns a single row, so {1} is meant to stay empty here.
        /// </summary>
        protected const string CommandSelectCount =
            @" SELECT		 COUNT(1) 
	FROM [dbo].[BranchCards] AS bc
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        protected const string CommandSelectCountWithJoin =
            @" SELECT		 COUNT(1) 
 	FROM [dbo].[BranchCards] AS bc
 	INNER JOIN [dbo].[Cards] AS c ON bc.[Card_No]
 			= c.[Card_No]
 	INNER JOIN [dbo].[CardTypes] AS ct ON c.[CardType]
 			= ct.[CardTypeCode]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        protected const string CommandUpdate =
            @" UPDATE		[dbo].[BranchCards]
 SET 
  [Title] = @Title
 ,[Sub_Title] = @Sub_Title
 ,[OneTitle] = @OneTitle
 ,[Rep_Active] = @Rep_Active
 ,[Sys_Active] = @Sys_Active
 ,[ReportOrder] = @ReportOrder
 ,[R_S_Type] = @R_S_Type
 ,[WF_LimitValue] = @WF_LimitValue
 WHERE [Id] = @Id";

        /// <summary>
        /// Id is not in the column list, so its value comes from the database, not from the entity.
        /// </summary>
        protected const string CommandInsertShift =
            @" INSERT INTO 		[dbo].[BranchCards]
 (
   [Card_No]
 , [BranchCode]
 , [Title]
 , [Sub_Title]
 , [OneTitle]
 , [Rep_Active]
 , [Sys_Active]
 , [ReportOrder]
 , [R_S_Type]
 , [WF_LimitValue]
 )
 VALUES
 (
  @Card_No
 , @BranchCode
 , @Title
 , @Sub_Title
 , @OneTitle
 , @Rep_Active
 , @Sys_Active
 , @ReportOrder
 , @R_S_Type
 , @WF_LimitValue
 )";


        protected BranchCardBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        /// <summary>
        /// The static constructor runs once, before the first use of the class. Dictionary.Add
        /// would throw if a sort value were added twice.
        /// </summary>
        static BranchCardBaseRepository()
        {
            var dictionary = new Dictionary<BranchCardSortEnumeration, string>();
            dictionary.Add(BranchCardSortEnumeration.Title, "[Title]");
            dictionary.Add(BranchCardSortEnumeration.BranchCode, "[BranchCode]");
            dictionary.Add(BranchCardSortEnumeration.CardNo, "[Card_No]");
            dictionary.Add(BranchCardSortEnumeration.Id, "[Id]");
            dictionary.Add(BranchCardSortEnumeration.OneTitle, "[OneTitle]");
            dictionary.Add(BranchCardSortEnumeration.ReportOrder, "[ReportOrder]");
            dictionary.Add(BranchCardSortEnumeration.SubTitle, "[Sub_Title]");
            SortColumnMap = dictionary;
        }

        protected static string GetSearchClause(BranchCardFilter filter,string branchCardAccName,string cardAccName, string cardTypeAccName)
        {
            var builder = new StringBuilder();
            if (filter != null)
            {
                // The converted titles are written back into the filter before the empty checks.
                // The same filter object, passed as the query parameters, then carries the
                // converted text.
                filter.BranchCardTitle = filter.BranchCardTitle.PersianCharsToUnicode();
                filter.BranchCardSubTitle = filter.BranchCardSubTitle.PersianCharsToUnicode();
                filter.BranchCardOneTitle = filter.BranchCardOneTitle.PersianCharsToUnicode();

                if (filter.Ids.IsCollectionNotNullOrEmpty())
                    builder.Append(" AND " + branchCardAccName + ".[Id] IN  @Ids");

                if (filter.BranchCodes.IsCollectionNotNullOrEmpty())
                    builder.Append(" AND " + branchCardAccName + ".[BranchCode] IN  @BranchCodes");

                // The wildcards are joined around the parameter in SQL, so the parameter holds
                // only the bare text and the match finds it anywhere in the title.
                if (filter.BranchCardTitle.IsNotNullOrEmpty())
                    builder.Append(" AND " + branchCardAccName + ".[Title] LIKE N'%' + @BranchCardTitle + N'%'");

                if (filter.BranchCardSubTitle.IsNotNullOrEmpty())
                    builder.Append(" AND " + branchCardAccName + ".[Sub_Title] LIKE N'%' + @BranchCardSubTitle + N'%'");

                if (filter.BranchCardOneTitle.IsNotNullOrEmpty())
                    builder.Append(" AND " + branchCardAccName + ".[OneTitle] LIKE N'%' + @BranchCardOneTitle + N'%'");

                // The parameter names @RepActive and @SysActive follow the filter property names,
                // not the column names Rep_Active and Sys_Active.
                bool? RepActive = filter.RepActive;
                if (RepActive.HasValue)
                    builder.Append(" AND " + branchCardAccName + ".[Rep_Active] = @RepActive");
                if (filter.SysActive.HasValue)
                    builder.Append(" AND " + branchCardAccName + ".[Sys_Active] = @SysActive");

                if (filter.RsTypes.IsCollectionNotNullOrEmpty())
                    builder.Append(" AND " + branchCardAccName + ".[R_S_Type] IN  @RsTypes");

                // Conditions on the joined card and card type are produced by CardBaseRepository
                // with the c/ct aliases. They are appended after the branch-card conditions and
                // only while filter is not null.
                builder.Append(CardBaseRepository.BuildSearchCondition(filter, cardAccName, cardTypeAccName));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Only Title is converted here. Sub_Title and OneTitle are inserted as given.
        /// </summary>
        protected static void ConvertToPersian(NewBranchCard entity)
        {
            entity.Title = entity.Title.PersianCharsToUnicode();
        }
    }
}
