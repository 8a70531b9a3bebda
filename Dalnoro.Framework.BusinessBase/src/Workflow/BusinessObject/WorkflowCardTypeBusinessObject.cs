/*
 * Reads and updates workflow card-type rows in the WF_CardType table through Dapper on the
 * connection supplied to the base class. Searches put together a filter clause and a sort clause,
 * then drop them into either a plain or a ROW_NUMBER-paged SELECT template. The same column names
 * appear as bare bracketed expressions, aliases and "column AS alias" pairs, and a static map ties
 * sort enum values to columns. Other reads join card types to WF_Cards, either for one card or for
 * types that active cards use. A single UPDATE writes every card-type column except the key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    /// <summary>
    /// BOM class for the table dbo.WF_CardType.
    /// </summary>
    public class WorkflowCardTypeBusinessObject : SharedBaseBusinessObject
    {
        #region Normal property expressions

        private const string IdPropertyExpression                 = "[CardTypeCode]";
        private const string TitlePropertyExpression              = "[Title]";
        private const string IsPermissionPropertyExpression       = "[IsPermission]";
        private const string RequestValidDaysPropertyExpression   = "[RequestValidDays]";
        private const string LimitCountPropertyExpression         = "[LimitCount]";
        private const string PrintAccessPropertyExpression        = "[PrintAccess]";
        private const string SendEmailPropertyExpression          = "[SendEmail]";
        private const string NeedTakerPropertyExpression          = "[NeedTaker]";
        private const string NeedDescPropertyExpression           = "[NeedDesc]";
        private const string SE2MPropertyExpression               = "[SE2M]";
        private const string ChangeByMgrPropertyExpression        = "[ChangeByMgr]";
        private const string IsAttachPropertyExpression           = "[IsAttach]";
        private const string SenSMSPropertyExpression             = "[SenSMS]";

        /// <summary>
        /// Sort-field lookup handed to GetSortStatement. It is filled once in the static
        /// constructor and holds only the CardTypeCode and Title entries.
        /// </summary>
        private static readonly Dictionary<WorkflowCardTypeSortEnumeration, string> ColumnNameForEachSortingField;

        #endregion

        #region Normal alias expressions

        private const string IdPropertyAliasExpression                 = "CardTypeCode";
        private const string TitlePropertyAliasExpression              = "Title";
        private const string IsPermissionPropertyAliasExpression       = "IsPermission";
        private const string RequestValidDaysPropertyAliasExpression   = "RequestValidDays";
        private const string LimitCountPropertyAliasExpression         = "LimitCount";
        private const string PrintAccessPropertyAliasExpression        = "PrintAccess";
        private const string SendEmailPropertyAliasExpression          = "SendEmail";
        private const string NeedTakerPropertyAliasExpression          = "NeedTaker";
        private const string NeedDescPropertyAliasExpression           = "NeedDesc";
        private const string SE2MPropertyAliasExpression               = "SE2M";
        private const string ChangeByMgrPropertyAliasExpression        = "ChangeByMgr";
        private const string IsAttachPropertyAliasExpression           = "IsAttach";
        private const string SenSMSPropertyAliasExpression             = "SenSMS";

        #endregion

        #region Aliased property expressions

        private const string IdPropertyAliasedExpression                 = "[CardTypeCode] AS CardTypeCode";
        private const string TitlePropertyAliasedExpression              = "[Title] AS Title";
        private const string IsPermissionPropertyAliasedExpression       = "[IsPermission] AS IsPermission";
        private const string RequestValidDaysPropertyAliasedExpression   = "[RequestValidDays] AS RequestValidDays";
        private const string LimitCountPropertyAliasedExpression         = "[LimitCount] AS LimitCount";
        private const string PrintAccessPropertyAliasedExpression        = "[PrintAccess] AS PrintAccess";
        private const string SendEmailPropertyAliasedExpression          = "[SendEmail] AS SendEmail";
        private const string NeedTakerPropertyAliasedExpression          = "[NeedTaker] AS NeedTaker";
        private const string NeedDescPropertyAliasedExpression           = "[NeedDesc] AS NeedDesc";
        private const string SE2MPropertyAliasedExpression               = "[SE2M] AS SE2M";
        private const string ChangeByMgrPropertyAliasedExpression        = "[ChangeByMgr] AS ChangeByMgr";
        private const string IsAttachPropertyAliasedExpression           = "[IsAttach] AS IsAttach";
        private const string SenSMSPropertyAliasedExpression             = "[SenSMS] AS SenSMS";

        #endregion

        #region Table and Column Names

        private const string WF_CARD_TYPE_TABLE_NAME = "WF_CardType";
        private const string WF_CARD_TYPE_TABLE_ALIAS = "wfct";
        /// <summary>
        /// Gives the table its alias in the FROM clauses of the search templates.
        /// </summary>
        private const string WF_CARD_TYPE_TABLE_REAL_NAME_WITH_ALIAS = "WF_CardType AS wfct";

        #endregion

        #region Queries

        /// <summary>
        /// Full column list with no format placeholders, so it can be used as is.
        /// </summary>
        private const string SEARCH_QUERY =
            @" SELECT		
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
 , [SenSMS] AS SenSMS
	FROM WF_CardType AS wfct";

        /// <summary>
        /// {0} takes the filter clause, which always starts with WHERE, and {1} takes the sort
        /// clause, so sorting is applied after filtering.
        /// </summary>
        private const string SEARCH_QUERY_WITHOUT_PAGING =
            @" SELECT		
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
 , [SenSMS] AS SenSMS
	FROM WF_CardType AS wfct
  {0}				
  {1}				";

        /// <summary>
        /// {0} is placed inside ROW_NUMBER() OVER(...) and {1} holds the filter, so rows are
        /// numbered only after filtering. {2} is applied to the derived table tmp and uses its
        /// RowNumber column to choose the page.
        /// </summary>
        private const string SEARCH_QUERY_WITH_PAGING =
            @" SELECT 		
 tmp.[CardTypeCode] AS CardTypeCode
 , tmp.[Title] AS Title
 , tmp.[IsPermission] AS IsPermission
 , tmp.[RequestValidDays] AS RequestValidDays
 , tmp.[LimitCount] AS LimitCount
 , tmp.[PrintAccess] AS PrintAccess
 , tmp.[SendEmail] AS SendEmail
 , tmp.[NeedTaker] AS NeedTaker
 , tmp.[NeedDesc] AS NeedDesc
 , tmp.[SE2M] AS SE2M
 , tmp.[ChangeByMgr] AS ChangeByMgr
 , tmp.[IsAttach] AS IsAttach
 , tmp.[SenSMS] AS SenSMS
  FROM			
 		(			
 			SELECT	ROW_NUMBER() OVER ({0}) AS  RowNumber  
 , [CardTypeCode] AS CardTypeCode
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
 , [SenSMS] AS SenSMS
			FROM WF_CardType AS wfct
 			{1}	-- Search			
 		) tmp						
  {2}	-- Paging					";

        private readonly string UPDATE_QUERY =
            @"UPDATE WF_CardType SET 
[Title] = @Title,
[IsPermission] = @IsPermission,
[RequestValidDays] = @RequestValidDays,
[LimitCount] = @LimitCount,
[PrintAccess] = @PrintAccess,
[SendEmail] = @SendEmail,
[NeedTaker] = @NeedTaker,
[NeedDesc] = @NeedDesc,
[SE2M] = @SE2M,
[ChangeByMgr] = @ChangeByMgr,
[IsAttach] = @IsAttach,
[SenSMS] = @SenSMS
WHERE [CardTypeCode] = @CardTypeCode";

        #endregion

        #region Custom methods

        /// <summary>
        /// Constructor of class <see cref="WorkflowCardTypeBusinessObject" />
        /// </summary>
        /// <param name="connection">
        /// Database connection to use.
        /// </param>
        public WorkflowCardTypeBusinessObject(SqlConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Builds the sort-field-to-column map once per type. Registering the same enum value twice
        /// goes through the indexer (the last one stands) rather than a plain Add.
        /// </summary>
        static WorkflowCardTypeBusinessObject()
        {
            // Writes go through the indexer, so registering an enum value a second time overwrites
            // the first entry rather than throwing.
            Dictionary<WorkflowCardTypeSortEnumeration, string> result = new Dictionary<WorkflowCardTypeSortEnumeration, string>();

            result[WorkflowCardTypeSortEnumeration.CardTypeCode] = IdPropertyExpression;
            result[WorkflowCardTypeSortEnumeration.Title] = TitlePropertyExpression;

            ColumnNameForEachSortingField = result;
        }

        public List<DtoWorkflowCardType> SearchWorkflowCardType(PagingData<WorkflowCardTypeFilter, WorkflowCardTypeSortEnumeration> searchInfo)
        {
            // Returns at least " WHERE 1 = 1 ", so both templates get a valid WHERE clause even
            // when the filter is null.
            string filterCriteria = GetSearchFilterCriteria(searchInfo.Filter);
            // The same sort string goes either into OVER(...) for paging or after the WHERE clause
            // otherwise. Whatever GetSortStatement returns must therefore be valid SQL in both
            // places.
            string sortExpression = searchInfo.GetSortStatement(ColumnNameForEachSortingField, "");
            string innerQuerySortExpression = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

            // The two templates take their arguments in different orders: sort, filter, paging for
            // the paged one, and filter, sort for the other. Swapping them would put the clauses
            // in the wrong places.
            string searchQuery = searchInfo.IsPaged()
                ? string.Format(SEARCH_QUERY_WITH_PAGING, sortExpression, filterCriteria, innerQuerySortExpression)
                : string.Format(SEARCH_QUERY_WITHOUT_PAGING, filterCriteria, sortExpression);

            // Rows are read unbuffered, but ToList reads them all before the method returns.
            // Parameters come from searchInfo.GetParameters().
            return Connection.Query<DtoWorkflowCardType>(sql: searchQuery, param: searchInfo.GetParameters(), buffered: false, commandTimeout: CommandTimeout, commandType: CommandType.Text).ToList();
        }

        public DtoMobileWfCardType Get(int cardNo, int branchCode)
        {
            #region AutoGenerated

            // When the card number is zero, a fixed card number is queried in its place.
            if (cardNo == 0)
            {
                cardNo = 909070;
            }

            #endregion

            // The query starts from WF_Cards and LEFT JOINs the type table. A card with no
            // matching type still returns a row, with null type columns but its WF_ActionID as
            // ActionId. Both integers are formatted straight into the SQL text.
            var query = string.Format(@"SELECT top 1 
                        wct.CardTypeCode, 
                        wct.Title, 
                        wct.IsPermission,
                        wct.RequestValidDays,
                        wct.LimitCount,
                        wct.PrintAccess,
                        wct.SendEmail,
                        wct.NeedTaker,
                        wct.NeedDesc,
                        wct.SE2M,
                        c.WF_ActionID ActionId 
                        FROM WF_Cards c 
                        LEFT OUTER JOIN WF_CardType AS wct ON c.WF_CardType = wct.CardTypeCode 
                        WHERE c.Card_No={0} AND c.BranchCode = {1}", cardNo, branchCode);

            // At most one row comes back. If no card matches the number and branch, FirstOrDefault
            // gives the default value.
            return Connection.Query<DtoMobileWfCardType>(query, null, null, true, CommandTimeout).FirstOrDefault();
        }

        public List<DtoMobileWfCardType> GetAllWorkflowCardType()
        {
            // Selects only the types used by at least one active card. Sys_Active is cast to
            // TINYINT and summed per type. For example, three cards of type 5 with flags 0, 1, 0
            // sum to 1, so type 5 is included; if all are 0 it is left out. Cards with a null type
            // are skipped, and wct.* maps columns to the DTO by name.
            var query = @"SELECT wct.*
                           FROM   WF_CardType AS wct
                           WHERE  wct.CardTypeCode IN (SELECT wc.WF_CardType 
                                                       FROM   WF_Cards AS wc 
                                                       WHERE  wc.WF_CardType IS NOT NULL 
                                                       GROUP BY 
                                                              wc.WF_CardType
                                                       HAVING SUM(CAST(wc.Sys_Active AS TINYINT)) > 0)";

            return Connection.Query<DtoMobileWfCardType>(query, null, null, true, CommandTimeout).ToList();
        }

        public List<DtoMobileWfCardType> GetAllIsPermissionWorkflowCardType()
        {
            // Loads every active-card type first and then filters on IsPermission in memory.
            return GetAllWorkflowCardType().Where(_ => _.IsPermission).ToList();
        }

        public bool UpdateCardType(DtoWorkflowCardType wfCardType)
        {
            // Execute returns the number of rows affected. This is 0 when no row has the given
            // CardTypeCode, so the method then returns false.
            var result = Connection.Execute(sql: UPDATE_QUERY, param: wfCardType, commandTimeout: CommandTimeout, commandType: CommandType.Text);

            return result > 0;
        }

        private static string GetSearchFilterCriteria(WorkflowCardTypeFilter filter)
        {
            StringBuilder result = new StringBuilder();
            // The always-true condition lets each later criterion begin with " AND " no matter
            // which ones are present.
            result.Append(" WHERE 1 = 1 ");

            if (filter != null)
            {
                // A null or empty collection adds no condition, so an empty code list does not
                // filter out all rows.
                if (filter.CardTypeCodes.IsCollectionNotNullOrEmpty())
                {
                    // The codes are written as a literal list. For example, codes 3 and 7 give "
                    // AND [CardTypeCode] IN ( 3, 7 )".
                    result.Append(" AND [CardTypeCode] IN ( " + string.Join(", ", filter.CardTypeCodes.Select(_ => _.ToString())) + " )");
                }

                if (!StringHelper.IsNullOrEmpty(filter.Title))
                {
                    // The N prefix keeps the literal Unicode, and doubling single quotes keeps
                    // them inside the string. "O'Neil" becomes LIKE N'%O''Neil%', which matches
                    // that text anywhere in Title.
                    result.Append(" AND [Title] LIKE N'%" + filter.Title.EmptyIfNull().Replace("'", "''") + "%'");
                }

                // The value has three states. Null adds no condition, while true or false
                // restricts the search to matching rows.
                bool? isPrmission = filter.IsPermission;

                if (isPrmission.HasValue)
                {
                    // Appends the bool as the SQL literal 1 or 0 (ToSqlValue); a null value never
                    // reaches here because HasValue guards it.
                    result.Append(" AND [IsPermission] = " + isPrmission.Value.ToSqlValue());
                }
            }

            // The returned clause is inserted by string.Format in SearchWorkflowCardType rather
            // than passed as a parameter.
            return result.ToString();
        }
        #endregion
    }
}
