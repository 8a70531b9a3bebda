/*
 * Holds the shared SQL text and helpers used to read and update rows of the dbo.CardTypes table.
 * The select templates are filled with string.Format: slot {0} takes the AND-prefixed search text
 * from BuildSearchCondition and {1} takes the sort text. The paged template adds a third slot for
 * the row-number paging text. SortColumns maps each sort enumeration value to a bracketed column
 * name for building that sort text. Derived repositories open their connections through
 * _connectionFactory.
 */
using System.Collections.Generic;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Common;
using MD.PersianDateTime;
using System.Linq;
using System.Text;

namespace Dalnoro.Data.Repositories
{
    public abstract class CardTypeBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        #region Constructs

        protected CardTypeBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
        #endregion

        #region Commands

        internal const string CardTypeCodeColumn = "CardTypeCode";
        internal const string TitleColumn = "Title";
        
        internal const string ReportOrderColumn = "ReportOrder";
        

        internal const string CardTypeCodeSelectColumn = "[CardTypeCode] AS CardTypeCode";
        internal const string TitleSelectColumn = "[Title] AS Title";
        
        internal const string ReportOrderSelectColumn = "[ReportOrder] AS ReportOrder";
        /// <summary>
        /// WHERE 1 = 1 lets every fragment from BuildSearchCondition begin with AND.
        /// CardTypeRepository fills both slots with empty strings when it has no search info.
        /// </summary>
        protected const string CommandSelect = @" SELECT		
   [CardTypeCode] AS CardTypeCode
 , [Title] AS Title
 , [ReportOrder] AS ReportOrder
	FROM [dbo].[CardTypes] AS ct
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// The inner query numbers its rows using the sort text in {1}, so that text must be valid
        /// inside OVER (...). {2} follows the derived table tmp and receives paging text built on
        /// its RowNumber column.
        /// </summary>
        protected const string CommandSelectWithPaging = @" SELECT 		
  tmp.[CardTypeCode] AS CardTypeCode
 , tmp.[Title] AS Title
 , tmp.[ReportOrder] AS ReportOrder
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({1}) AS  RowNumber  
 ,[CardTypeCode] AS CardTypeCode
 ,[Title] AS Title
 ,[ReportOrder] AS ReportOrder
 			FROM [dbo].[CardTypes] AS ct
 			WHERE  1 = 1			
 			{0}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        /// <summary>
        /// Uses the same {0} search slot as the select templates, so a count built from the same
        /// filter covers the same rows.
        /// </summary>
        protected const string CommandSelectCount = @" SELECT		 COUNT(1) 
	FROM [dbo].[CardTypes] AS ct
 	WHERE  1 = 1			
 	{0}	-- Search			";

        /// <summary>
        /// Rows are matched on CardTypeCode, and only Title and ReportOrder are changed. The
        /// parameters bind by name to the entity's properties.
        /// </summary>
        protected const string CommandUpdate = @" UPDATE		[dbo].[CardTypes]
 SET 
   [Title] = @Title
 , [ReportOrder] = @ReportOrder
 WHERE [CardTypeCode] = @CardTypeCode";
        #endregion

        internal static readonly Dictionary<CardTypeSortEnumeration, string> SortColumns;
        
        static CardTypeBaseRepository()
        {
            var sortColumns = new Dictionary<CardTypeSortEnumeration, string>();
            sortColumns.Add(CardTypeSortEnumeration.Title, "[Title]");
            
            sortColumns.Add(CardTypeSortEnumeration.CardTypeCode, "[CardTypeCode]");
            
            sortColumns.Add(CardTypeSortEnumeration.ReportOrder, "[ReportOrder]");
            
            SortColumns = sortColumns;
        }

        /// <summary>
        /// Returns an empty string when filter is null or sets no criterion. Otherwise it returns
        /// AND-joined fragments that use alias, which must match the table alias in the template
        /// (ct). For example, CardTypeCodeLike = 12 with a non-blank title yields a code LIKE
        /// fragment followed by a Title LIKE fragment.
        /// </summary>
        internal static string BuildSearchCondition(CardTypeFilter filter, string alias)
        {
            var condition = new StringBuilder();
            if (filter != null)
            {
                // Normalizes the caller's filter object in place. This runs before the blank
                // check, so the later parameter binding sees the normalized title.
                filter.CardTypeTitle = filter.CardTypeTitle.PersianCharsToUnicode();
                if (filter.CardTypeCodes.IsCollectionNotNullOrEmpty())
                {
                    // Dapper expands the @CardTypeCodes collection into a parameter list for IN.
                    condition.Append(" AND " + alias + ".[CardTypeCode] IN  @CardTypeCodes");
                }
                short? cardTypeCode;
                if ((cardTypeCode = filter.CardTypeCodeLike).HasValue)
                {
                    // The number is cast to text so that LIKE matches it as a substring: 12
                    // matches codes 12, 112 and 120.
                    condition.Append(" AND " + alias + ".[CardTypeCode] LIKE  N'%' + CAST(@CardTypeCodeLike AS NVARCHAR(10)) + N'%'");
                }
                if (!filter.CardTypeTitle.IsNullOrWhiteSpace())
                {
                    condition.Append(" AND " + alias + ".[Title] LIKE  '%' + @CardTypeTitle + '%'");
                }
            }
            return condition.ToString();
        }

        /// <summary>
        /// Rewrites Title on the entity itself, so the caller's object is changed before it is
        /// written.
        /// </summary>
        protected static void ConvertToPersian(NewCardType entity)
        {
            entity.Title = entity.Title.PersianCharsToUnicode();
        }
        
    }
}
