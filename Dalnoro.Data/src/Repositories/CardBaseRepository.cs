/*
 * Builds the SQL text that derived repositories run against [dbo].[Cards], optionally joined to
 * [dbo].[CardTypes]. The select and count templates are filled by position: {0} takes the search
 * text from BuildSearchCondition, {1} takes ordering text, and in the paging templates {2} takes
 * the paging clause. Each search condition starts with " AND", so it can follow the fixed WHERE 1
 * = 1. Conditions name Dapper parameters such as @CardNumbers instead of inlining values, so the
 * same filter must be bound as the query parameters. CardSortColumns turns a sort option into a
 * bracketed column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    #region base class

    /// <summary>
    /// Abstract base that holds the connection factory and the shared SQL pieces for derived card
    /// repositories.
    /// </summary>
    public abstract class CardBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;
        
        /// <summary>
        /// The factory is stored as given, with no null check.
        /// </summary>
        protected CardBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        
        #region static variables
        /// <summary>
        /// Holds four sort options. A lookup for any other option finds no entry here.
        /// </summary>
        internal static readonly Dictionary<CardSortEnumeration, string> CardSortColumns;

        /// <summary>
        /// Runs once, before the type is first used. Dictionary.Add throws on a repeated key, so
        /// each sort option may be added only once.
        /// </summary>
        static CardBaseRepository()
        {
            var map = new Dictionary<CardSortEnumeration, string>();
			map.Add(CardSortEnumeration.Number, "[Card_No]");
			map.Add(CardSortEnumeration.Type, "[CardType]");
			map.Add(CardSortEnumeration.WF_ActionID, "[WF_ActionID]");
			map.Add(CardSortEnumeration.WF_CardType, "[WF_CardType]");
            
            CardSortColumns = map;
        }
        #endregion
        

        #region sql constants

        /// <summary>
        /// Bare column names, without brackets or alias.
        /// </summary>
        internal const string CardNoColumnName                 = "Card_No";
        internal const string ParamNameColumnName              = "ParamName";
        internal const string KarkerdNameColumnName            = "KarkerdName";
        internal const string DefaultTitleColumnName           = "DefaultTitle";
        internal const string DefaultSubTitleColumnName        = "DefaultSubTitle";
        internal const string DefaultOneTitleColumnName        = "DefaultOneTitle";
        internal const string DefaultReportOrderColumnName     = "DefaultReportOrder";
        internal const string DefaultRSTypeColumnName          = "DefaultR_S_Type";
        internal const string DefaultSysActiveColumnName       = "DefaultSys_Active";
        internal const string DefaultRepActiveColumnName       = "DefaultRep_Active";
        internal const string CardTypeColumnName               = "CardType";
        internal const string WfCardTypeColumnName             = "WF_CardType";
        internal const string WfActionIdColumnName             = "WF_ActionID";
        internal const string IsDayColumnName                  = "IsDay";
        internal const string IsCertificationColumnName        = "IsCertification";
        internal const string IsDailyColumnName                = "IsDaily";
    
        /// <summary>
        /// Each item aliases a column to its own name, so Dapper maps result columns to members by
        /// these names.
        /// </summary>
        internal const string SelectCardNoItem                 = "[Card_No] AS Card_No";
        internal const string SelectParamNameItem              = "[ParamName] AS ParamName";
        internal const string SelectKarkerdNameItem            = "[KarkerdName] AS KarkerdName";
        internal const string SelectDefaultTitleItem           = "[DefaultTitle] AS DefaultTitle";
        internal const string SelectDefaultSubTitleItem        = "[DefaultSubTitle] AS DefaultSubTitle";
        internal const string SelectDefaultOneTitleItem        = "[DefaultOneTitle] AS DefaultOneTitle";
        internal const string SelectDefaultReportOrderItem     = "[DefaultReportOrder] AS DefaultReportOrder";
        internal const string SelectDefaultRSTypeItem          = "[DefaultR_S_Type] AS DefaultR_S_Type";
        internal const string SelectDefaultSysActiveItem       = "[DefaultSys_Active] AS DefaultSys_Active";
        internal const string SelectDefaultRepActiveItem       = "[DefaultRep_Active] AS DefaultRep_Active";
        internal const string SelectCardTypeItem               = "[CardType] AS CardType";
        internal const string SelectWfCardTypeItem             = "[WF_CardType] AS WF_CardType";
        internal const string SelectWfActionIdItem             = "[WF_ActionID] AS WF_ActionID";
        internal const string SelectIsDayItem                  = "[IsDay] AS IsDay";
        internal const string SelectIsCertificationItem        = "[IsCertification] AS IsCertification";
        internal const string SelectIsDailyItem                = "[IsDaily] AS IsDaily";
        #endregion


        #region sql template

        
        /// <summary>
        /// On the {0} and {1} lines, everything after the placeholder is an SQL comment. Inserted
        /// text lands before the comment and stays active. With an empty {0}, WHERE 1 = 1 still
        /// leaves valid SQL.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [Card_No] AS Card_No
 , [ParamName] AS ParamName
 , [KarkerdName] AS KarkerdName
 , [DefaultTitle] AS DefaultTitle
 , [DefaultSubTitle] AS DefaultSubTitle
 , [DefaultOneTitle] AS DefaultOneTitle
 , [DefaultReportOrder] AS DefaultReportOrder
 , [DefaultR_S_Type] AS DefaultR_S_Type
 , [DefaultSys_Active] AS DefaultSys_Active
 , [DefaultRep_Active] AS DefaultRep_Active
 , [CardType] AS CardType
 , [WF_CardType] AS WF_CardType
 , [WF_ActionID] AS WF_ActionID
 , [IsDay] AS IsDay
 , [IsCertification] AS IsCertification
 , [IsDaily] AS IsDaily
 	FROM [dbo].[Cards] AS c
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// The inner query numbers the filtered rows with ROW_NUMBER() OVER ({1}). Here {1} must be
        /// an ORDER BY clause rather than a free sort list. {2} is applied to the derived table
        /// tmp, so it can refer to tmp.RowNumber. RowNumber is not in the outer select list, and
        /// the outer query has no ORDER BY unless {2} adds one.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
   tmp.[Card_No] AS Card_No
 , tmp.[ParamName] AS ParamName
 , tmp.[KarkerdName] AS KarkerdName
 , tmp.[DefaultTitle] AS DefaultTitle
 , tmp.[DefaultSubTitle] AS DefaultSubTitle
 , tmp.[DefaultOneTitle] AS DefaultOneTitle
 , tmp.[DefaultReportOrder] AS DefaultReportOrder
 , tmp.[DefaultR_S_Type] AS DefaultR_S_Type
 , tmp.[DefaultSys_Active] AS DefaultSys_Active
 , tmp.[DefaultRep_Active] AS DefaultRep_Active
 , tmp.[CardType] AS CardType
 , tmp.[WF_CardType] AS WF_CardType
 , tmp.[WF_ActionID] AS WF_ActionID
 , tmp.[IsDay] AS IsDay
 , tmp.[IsCertification] AS IsCertification
 , tmp.[IsDaily] AS IsDaily
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[Card_No] AS Card_No
 ,[ParamName] AS ParamName
 ,[KarkerdName] AS KarkerdName
 ,[DefaultTitle] AS DefaultTitle
 ,[DefaultSubTitle] AS DefaultSubTitle
 ,[DefaultOneTitle] AS DefaultOneTitle
 ,[DefaultReportOrder] AS DefaultReportOrder
 ,[DefaultR_S_Type] AS DefaultR_S_Type
 ,[DefaultSys_Active] AS DefaultSys_Active
 ,[DefaultRep_Active] AS DefaultRep_Active
 ,[CardType] AS CardType
 ,[WF_CardType] AS WF_CardType
 ,[WF_ActionID] AS WF_ActionID
 ,[IsDay] AS IsDay
 ,[IsCertification] AS IsCertification
 ,[IsDaily] AS IsDaily
 			FROM [dbo].[Cards] AS c
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// The INNER JOIN keeps only cards whose CardType matches a CardTypeCode. Card columns are
        /// qualified with c. so they stay unambiguous next to ct, and the search text should use
        /// the alias c.
        /// </summary>
        protected const string CommandSelectWithJoin = @" SELECT		
   c.[Card_No] AS Card_No
 , c.[ParamName] AS ParamName
 , c.[KarkerdName] AS KarkerdName
 , c.[DefaultTitle] AS DefaultTitle
 , c.[DefaultSubTitle] AS DefaultSubTitle
 , c.[DefaultOneTitle] AS DefaultOneTitle
 , c.[DefaultReportOrder] AS DefaultReportOrder
 , c.[DefaultR_S_Type] AS DefaultR_S_Type
 , c.[DefaultSys_Active] AS DefaultSys_Active
 , c.[DefaultRep_Active] AS DefaultRep_Active
 , c.[CardType] AS CardType
 , c.[WF_CardType] AS WF_CardType
 , c.[WF_ActionID] AS WF_ActionID
 , c.[IsDay] AS IsDay
 , c.[IsCertification] AS IsCertification
 , c.[IsDaily] AS IsDaily
			FROM [dbo].[Cards] AS c
			INNER JOIN [dbo].[CardTypes] AS ct ON c.[CardType]
				= ct.[CardTypeCode]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// This is the paging form of the join select. Search conditions go inside the derived
        /// table, so they can refer to both c and ct before rows are numbered.
        /// </summary>
        protected const string CommandSelectWithJoinWithPaging = @" SELECT 		
   tmp.[Card_No] AS Card_No
 , tmp.[ParamName] AS ParamName
 , tmp.[KarkerdName] AS KarkerdName
 , tmp.[DefaultTitle] AS DefaultTitle
 , tmp.[DefaultSubTitle] AS DefaultSubTitle
 , tmp.[DefaultOneTitle] AS DefaultOneTitle
 , tmp.[DefaultReportOrder] AS DefaultReportOrder
 , tmp.[DefaultR_S_Type] AS DefaultR_S_Type
 , tmp.[DefaultSys_Active] AS DefaultSys_Active
 , tmp.[DefaultRep_Active] AS DefaultRep_Active
 , tmp.[CardType] AS CardType
 , tmp.[WF_CardType] AS WF_CardType
 , tmp.[WF_ActionID] AS WF_ActionID
 , tmp.[IsDay] AS IsDay
 , tmp.[IsCertification] AS IsCertification
 , tmp.[IsDaily] AS IsDaily
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,c.[Card_No] AS Card_No
 ,c.[ParamName] AS ParamName
 ,c.[KarkerdName] AS KarkerdName
 ,c.[DefaultTitle] AS DefaultTitle
 ,c.[DefaultSubTitle] AS DefaultSubTitle
 ,c.[DefaultOneTitle] AS DefaultOneTitle
 ,c.[DefaultReportOrder] AS DefaultReportOrder
 ,c.[DefaultR_S_Type] AS DefaultR_S_Type
 ,c.[DefaultSys_Active] AS DefaultSys_Active
 ,c.[DefaultRep_Active] AS DefaultRep_Active
 ,c.[CardType] AS CardType
 ,c.[WF_CardType] AS WF_CardType
 ,c.[WF_ActionID] AS WF_ActionID
 ,c.[IsDay] AS IsDay
 ,c.[IsCertification] AS IsCertification
 ,c.[IsDaily] AS IsDaily
 			FROM [dbo].[Cards] AS c
 			INNER JOIN [dbo].[CardTypes] AS ct ON c.[CardType]
 				= ct.[CardTypeCode]
 	WHERE  1 = 1					
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// {0} should receive the same search text as the matching select, so that the count equals
        /// the number of rows that select would return.
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[Cards] AS c
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Uses the same inner join as the join selects. Cards without a matching card type are
        /// therefore left out of the count too.
        /// </summary>
        protected const string CommandSelectCountWithJoin = @" SELECT		 COUNT(1) 
			FROM [dbo].[Cards] AS c
			INNER JOIN [dbo].[CardTypes] AS ct ON c.[CardType]
				= ct.[CardTypeCode]
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        #endregion

        
        #region helpers

        /// <summary>
        /// Returns an empty string when filter is null. Otherwise it returns a run of clauses, each
        /// starting with " AND ". tableAlias prefixes every Cards column, and paramPrefix is passed
        /// only to the card-type conditions appended at the end.
        /// </summary>
        internal static string BuildSearchCondition(CardFilter filter, string tableAlias, string paramPrefix)
        {
            var sb = new StringBuilder();
            
            if (filter != null)
            {
				// Trimming writes back into the caller's filter object, so the trimmed value is
				// also what Dapper binds as @ParamName. A null stays null and adds no
				// condition.
				filter.ParamName = filter.ParamName == null ? filter.ParamName : filter.ParamName.Trim();
				filter.KarkerdName = filter.KarkerdName == null ? filter.KarkerdName : filter.KarkerdName.Trim();
                
				// Null or empty collections add nothing. For a non-empty list, Dapper expands IN
				// @CardNumbers into one parameter per element. Example: CardNumbers {3, 7},
				// ParamName " abc " and alias "c" yield " AND c.[Card_No] IN  @CardNumbers AND
				// c.[ParamName] LIKE '%' + @ParamName + '%'", and ParamName becomes "abc".
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.CardNumbers)) sb.Append(" AND " + tableAlias +".[Card_No] IN  @CardNumbers");
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.WorkflowCardTypeCodes)) sb.Append(" AND " + tableAlias +".[WF_CardType] IN  @WorkflowCardTypeCodes");
				if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.WorkflowActionIds)) sb.Append(" AND " + tableAlias +".[WF_ActionID] IN  @WorkflowActionIds");
				// The wildcards on both sides make this a substring match. A string that is empty
				// after trimming still adds the condition, and it matches every non-null
				// ParamName. Characters such as % or _ in the value keep their LIKE pattern
				// meaning.
				if (filter.ParamName != null) sb.Append(" AND " + tableAlias +".[ParamName] LIKE " + "'%' + @ParamName + '%'");
				if (filter.KarkerdName != null) sb.Append(" AND " + tableAlias +".[KarkerdName] LIKE " + "'%' + @KarkerdName + '%'");
				// Null means no condition for IsDay. Any set value, including false, adds an
				// equality test.
				if (filter.IsDay != null) sb.Append(" AND " + tableAlias +".[IsDay] = @IsDay");
				if (filter.IsCertification != null) sb.Append(" AND " + tableAlias +".[IsCertification] = @IsCertification");
				if (filter.IsDaily != null) sb.Append(" AND " + tableAlias +".[IsDaily] = @IsDaily");

                // Card-type conditions are appended only when a filter is present. Only these
                // card-type conditions receive paramPrefix; the Cards parameters above stay
                // unprefixed.
                sb.Append(CardTypeBaseRepository.BuildSearchCondition(filter, paramPrefix));
            }

            return sb.ToString();
        }
        #endregion
    }

    #endregion
}
