/*
 * Holds the SQL building blocks for reading and updating workflow card types: a column-mapped
 * SELECT template with slots for search conditions and ordering, an UPDATE keyed by card type
 * code, a static map from sort options to column names, and a filter-to-WHERE translator. The
 * template's {0} and {1} slots suit string.Format. BuildFilterWhereClause output fits the search
 * slot because each condition it emits starts with AND.
 */
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.Assets;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dapper;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public abstract class WorkflowCardTypeBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Runs once, before the first access to any static member, so SortExpressions is already
        /// filled when a query is built. Only Title and CardTypeCode are mapped, and each value is
        /// a bracketed column name ready for an ORDER BY.
        /// </summary>
        static WorkflowCardTypeBaseRepository()
        {
            var orderByMapping = new Dictionary<NewWorkflowCardTypeSortEnumeration, string>();
            orderByMapping.Add(NewWorkflowCardTypeSortEnumeration.Title, "[Title]");
            orderByMapping.Add(NewWorkflowCardTypeSortEnumeration.CardTypeCode, "[CardTypeCode]");
            WorkflowCardTypeBaseRepository.SortExpressions = orderByMapping;
        }

        protected WorkflowCardTypeBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        internal static string BuildFilterWhereClause(NewWorkflowCardTypeFilter filter, string tableAlias)
        {
            var sbCondition = new System.Text.StringBuilder();

            if (filter != null)
            {
                // Normalizes the caller's filter object in place, so the title test below, and any
                // later binding of filter.Title, use the converted characters.
                filter.Title = CommonExtensions.PersianCharsToUnicode(filter.Title);

                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.CardTypeCodes))
                {
                    // Dapper expands a list bound to @CardTypeCodes into one parameter per
                    // element, which is why IN has no parentheses here. An empty or null list is
                    // skipped, so no empty IN is produced.
                    sbCondition.Append(" AND " + tableAlias + ".[CardTypeCode] IN  @CardTypeCodes");
                }

                if (filter.CardTypeCodesLike != null)
                {
                    sbCondition.Append(" AND " + tableAlias + ".[CardTypeCode] LIKE  " + filter.CardTypeCodesLike.Value.ToString());
                }

                if (filter.IsPermission != null)
                {
                    sbCondition.Append(" AND " + tableAlias + ".[IsPermission] =  @IsPermission");
                }

                if (!string.IsNullOrEmpty(filter.Title))
                {
                    // Prefix match: selects rows whose title starts with the given text.
                    sbCondition.Append(" AND " + tableAlias + ".[Title] LIKE  @Title + '%'");
                }
            }

            return sbCondition.ToString();
        }

        /// <summary>
        /// Applies the same character normalization used on filter titles, so stored titles and
        /// searched titles use the same character forms.
        /// </summary>
        protected static void ConvertToPersian(Dalnoro.ServiceShared.Dto.Dalnoro.NewWorkflowCardType entity)
        {
            entity.Title = CommonExtensions.PersianCharsToUnicode(entity.Title);
        }

        private const string CardTypeCode = "CardTypeCode";
        private const string Title = "Title";
        private const string IsPermission = "IsPermission";
        private const string RequestValidDays = "RequestValidDays";
        private const string LimitCount = "LimitCount";
        private const string PrintAccess = "PrintAccess";
        private const string SendEmail = "SendEmail";
        private const string NeedTaker = "NeedTaker";
        private const string NeedDesc = "NeedDesc";
        private const string SE2M = "SE2M";
        private const string ChangeByMgr = "ChangeByMgr";
        private const string IsAttach = "IsAttach";

        private const string ProjectionCardTypeCode = "[CardTypeCode] AS CardTypeCode";
        private const string ProjectionTitle = "[Title] AS Title";
        private const string ProjectionIsPermission = "[IsPermission] AS IsPermission";
        private const string ProjectionRequestValidDays = "[RequestValidDays] AS RequestValidDays";
        private const string ProjectionLimitCount = "[LimitCount] AS LimitCount";
        private const string ProjectionPrintAccess = "[PrintAccess] AS PrintAccess";
        private const string ProjectionSendEmail = "[SendEmail] AS SendEmail";
        private const string ProjectionNeedTaker = "[NeedTaker] AS NeedTaker";
        private const string ProjectionNeedDesc = "[NeedDesc] AS NeedDesc";
        private const string ProjectionSE2M = "[SE2M] AS SE2M";
        private const string ProjectionChangeByMgr = "[ChangeByMgr] AS ChangeByMgr";
        private const string ProjectionIsAttach = "[IsAttach] AS IsAttach";

        /// <summary>
        /// Overwrites every setting column of one card type and leaves Title and the code itself
        /// untouched. A code with no matching row updates nothing.
        /// </summary>
        internal const string UpdateCardTypeQuery = @" UPDATE		[dbo].[WF_CardType]
 SET 
  [IsPermission] = @IsPermission
 ,[RequestValidDays] = @RequestValidDays
 ,[LimitCount] = @LimitCount
 ,[PrintAccess] = @PrintAccess
 ,[SendEmail] = @SendEmail
 ,[NeedTaker] = @NeedTaker
 ,[NeedDesc] = @NeedDesc
 ,[SE2M] = @SE2M
 ,[ChangeByMgr] = @ChangeByMgr
 ,[IsAttach] = @IsAttach
 WHERE [CardTypeCode] = @CardTypeCode";
        /// <summary>
        /// WHERE 1 = 1 lets the search slot be either empty or a chain of AND conditions without
        /// special cases. Conditions placed in slot {0} must use the wfct alias declared here.
        /// </summary>
        internal const string SelectCardTypesQuery = @" SELECT		
 [CardTypeCode] AS CardTypeCode
 , [Title] AS Title
 , [IsPermission] AS IsPermission
 , [RequestValidDays] AS RequestValidDays
 , [LimitCount] AS LimitCount
 , [PrintAccess] AS PrintAccess
 , [SendEmail] AS SendEmail
 , [NeedTaker] AS NeedTaker
 , [NeedDesc] AS NeedDesc
 , [SE2M] AS SE2M
 , [ChangeByMgr] AS ChangeByMgr
 , [IsAttach] AS IsAttach
	FROM [dbo].[WF_CardType] AS wfct
 	WHERE  1 = 1			
 	{0}	-- Search			
  {1}	-- Order By			";

        /// <summary>
        /// Filled once by the static constructor and shared by all instances and derived
        /// repositories.
        /// </summary>
        internal static readonly Dictionary<NewWorkflowCardTypeSortEnumeration, string> SortExpressions;
    }
}
