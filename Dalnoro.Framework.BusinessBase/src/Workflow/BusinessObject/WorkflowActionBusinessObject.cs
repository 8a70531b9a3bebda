/*
 * Reads workflow action rows from the WF_Action table through Dapper and returns them as
 * DtoWorkflowAction lists. The SQL is built from constant fragments for columns, aliases and the
 * table. SearchWorkflowAction fills a SELECT template with a WHERE section built from the filter
 * and an ORDER BY section that the paging object produces from the sort dictionary set up in the
 * constructor. The other two queries use fixed SQL with subqueries over the card and card type
 * tables. GetActiveIsPermissionAction also splices in an optional employee and role restriction.
 */
namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{

    using Dapper;

    using global::Dalnoro.Common;
    using global::Dalnoro.Data;

    using Shared.BusinessObject;

    using SharedConcepts.GeneralDefinitions;
    using SharedConcepts.WorkflowDefinitions;
    using SharedConcepts.WorkflowDto;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;


    public class WorkflowActionBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// Maps each supported sort key to a bracketed column name; filled once in the constructor
        /// and only read afterwards by SearchWorkflowAction.
        /// </summary>
        readonly Dictionary<WorkflowActionSortEnumeration, string> _workflowActionSortDictionary;


        /// <summary>
        /// Evaluates to "WF_Action AS wa"; C# resolves const references regardless of declaration
        /// order, so using constants declared further down is fine.
        /// </summary>
        private const string PlaceholderWfActionEntityAlias = PlaceholderTableWfAction + " AS " + EntityAliasWfAction;

        #region Named Placeholders

        /// <summary>
        /// Bracketed column names are reused in three places: the SELECT list, the WHERE clauses
        /// built in BuildWorkflowActionWhereSection and the sort dictionary.
        /// </summary>
        private const string NamedPlaceholderColumnActionId = "[ActionId]";

        private const string NamedPlaceholderColumnFdesc = "[Fdesc]";

        private const string NamedPlaceholderColumnIsPermission = "[IsPermission]";

        private const string NamedPlaceholderColumnIsShow = "[IsShow]";

        private const string NamedPlaceholderColumnRequestValidDays = "[RequestValidDays]";

        private const string NamedPlaceholderColumnLimitCount = "[LimitCount]";

        private const string NamedPlaceholderColumnPrintAccess = "[PrintAccess]";

        private const string NamedPlaceholderColumnSendEmail = "[SendEmail]";

        #endregion

        #region Dto Fields

        /// <summary>
        /// These aliases are the result column names Dapper matches to DtoWorkflowAction
        /// properties, so renaming one stops that property from being filled.
        /// </summary>
        const string FieldActionId = "ActionId";

        const string FieldFdesc = "Fdesc";

        const string FieldIsPermission = "IsPermission";

        const string FieldIsShow = "IsShow";

        const string FieldRequestValidDays = "RequestValidDays";

        const string FieldLimitCount = "LimitCount";

        const string FieldPrintAccess = "PrintAccess";

        const string FieldSendEmail = "SendEmail";

        #endregion

        #region Placeholders

        /// <summary>
        /// Each of these evaluates to a select item such as "[ActionId] AS ActionId", pairing the
        /// bracketed column with its DTO field alias.
        /// </summary>
        private const string PlaceholderColumnActionId = NamedPlaceholderColumnActionId + " AS " + FieldActionId;

        private const string PlaceholderColumnFdesc = NamedPlaceholderColumnFdesc + " AS " + FieldFdesc;

        private const string PlaceholderColumnIsPermission = NamedPlaceholderColumnIsPermission + " AS " + FieldIsPermission;

        private const string PlaceholderColumnIsShow = NamedPlaceholderColumnIsShow + " AS " + FieldIsShow;

        private const string PlaceholderColumnRequestValidDays = NamedPlaceholderColumnRequestValidDays + " AS " + FieldRequestValidDays;

        private const string PlaceholderColumnLimitCount = NamedPlaceholderColumnLimitCount + " AS " + FieldLimitCount;

        private const string PlaceholderColumnPrintAccess = NamedPlaceholderColumnPrintAccess + " AS " + FieldPrintAccess;

        private const string PlaceholderColumnSendEmail = NamedPlaceholderColumnSendEmail + " AS " + FieldSendEmail;

        private const string PlaceholderTableWfAction = "WF_Action";

        private const string EntityAliasWfAction = "wa";

        #endregion

        #region Statements

        /// <summary>
        /// Selects all eight aliased columns from WF_Action AS wa, with no filter and no ordering.
        /// </summary>
        private const string SelectWorkflowActionStatment = @" SELECT" + "\t\t" + @"
 " + PlaceholderColumnActionId + @"
 , " + PlaceholderColumnFdesc + @"
 , " + PlaceholderColumnIsPermission + @"
 , " + PlaceholderColumnIsShow + @"
 , " + PlaceholderColumnRequestValidDays + @"
 , " + PlaceholderColumnLimitCount + @"
 , " + PlaceholderColumnPrintAccess + @"
 , " + PlaceholderColumnSendEmail + @"
	FROM " + PlaceholderWfActionEntityAlias + @"";

        /// <summary>
        /// Same column list as above, but string.Format replaces {0} with the WHERE section and {1}
        /// with the ORDER BY section, so the template must contain no other braces.
        /// </summary>
        private const string SelectWorkflowActionWithWhereAndOrderByStatment = @" SELECT" + "\t\t" + @"
 " + PlaceholderColumnActionId + @"
 , " + PlaceholderColumnFdesc + @"
 , " + PlaceholderColumnIsPermission + @"
 , " + PlaceholderColumnIsShow + @"
 , " + PlaceholderColumnRequestValidDays + @"
 , " + PlaceholderColumnLimitCount + @"
 , " + PlaceholderColumnPrintAccess + @"
 , " + PlaceholderColumnSendEmail + @"
	FROM " + PlaceholderWfActionEntityAlias + @"
  {0}				
  {1}				";

        #endregion

        /// <summary>
        /// The connection goes to the base class, which supplies the Connection and CommandTimeout
        /// that every query here uses.
        /// </summary>
        public WorkflowActionBusinessObject(SqlConnection connection)
              : base(connection)
        {
            // Only these two sort keys are mapped; any other WorkflowActionSortEnumeration value
            // has no column here for GetSortStatement to use.
            var workflowActionSortDictionary = new Dictionary<WorkflowActionSortEnumeration, string>();

            workflowActionSortDictionary.Add(WorkflowActionSortEnumeration.ActionIdAsc, NamedPlaceholderColumnActionId);
            workflowActionSortDictionary.Add(WorkflowActionSortEnumeration.FdescAsc, NamedPlaceholderColumnFdesc);

            _workflowActionSortDictionary = workflowActionSortDictionary;
        }

        /// <summary>
        /// searchInfo itself is dereferenced and must not be null, while its Filter may be null
        /// because the WHERE builder handles that case.
        /// </summary>
        public List<DtoWorkflowAction> SearchWorkflowAction(PagingData<WorkflowActionFilter, WorkflowActionSortEnumeration> searchInfo)
        {
            var whereSection = BuildWorkflowActionWhereSection(searchInfo.Filter);
            var orderBySection = searchInfo.GetSortStatement(this._workflowActionSortDictionary, "");

            string sql = string.Format(SelectWorkflowActionWithWhereAndOrderByStatment, whereSection,
                orderBySection);

            // ToList materializes the mapped rows into a list before returning.
            return Connection.Query<DtoWorkflowAction>(sql, commandTimeout: CommandTimeout,
            commandType: CommandType.Text).ToList();
        }

        /// <summary>
        /// Returns visible actions that have at least one active card whose card type has
        /// IsPermission set. If no card type matches, SUM yields NULL, and NULL &gt; 0 is not true,
        /// so that action is left out.
        /// </summary>
        public List<DtoWorkflowAction> SearchWorkflowActionForAdmin()
        {
            const string sql = @"SELECT *
                          FROM   WF_Action wa
                          WHERE  wa.IsShow = 1
                                 AND (
                                        SELECT SUM(CAST(wct.IsPermission AS TINYINT))
                                        FROM   WF_CardType AS wct
                                        WHERE  wct.CardTypeCode IN (SELECT DISTINCT wc.WF_CardType
                                                                    FROM   WF_Cards AS wc
                                                                    WHERE  wc.WF_ActionID = wa.ActionId
                                                                           AND wc.Sys_Active = 1)
                                    ) > 0 ";

            return Connection.Query<DtoWorkflowAction>(sql, commandTimeout: CommandTimeout, commandType: CommandType.Text).ToList();
        }

        /// <summary>
        /// Narrows the result to actions linked to an employee, a role or both. For example, empNo
        /// 5 with role null appends "wer.Emp_No=5))". When both are null, no restriction is added.
        /// </summary>
        public List<DtoWorkflowAction> GetActiveIsPermissionAction(long? empNo = null, RoleEnumeration? role = null)
        {
            // The fragment stops after "wer.", so every non-empty branch must append a column
            // condition plus the two closing parentheses for the nested IN subqueries.
            string actionStatement = @"AND wa.ActionId IN (SELECT wera.ActionId 
                                                     FROM   WF_EmpRoleAction AS wera 
                                                     WHERE  wera.EmployeeRoleId IN (SELECT wer.Id 
                                                                                    FROM   WF_EmployeeRole AS wer
                                                                                    WHERE  wer.";

            if (empNo != null)
            {
                if (role != null)
                {
                    // The role is embedded as its integer enum value, for example "Emp_No=5 AND
                    // wer.RoleId=2))".
                    actionStatement += string.Format("Emp_No={0} AND wer.RoleId={1}))", empNo, (int)role);
                }
                else
                {
                    actionStatement += string.Format("Emp_No={0}))", empNo);
                }
            }
            else
            {
                if (role != null)
                {
                    actionStatement += string.Format("RoleId={0}))", (int)role);
                }
                else
                {
                    //default statement
                    actionStatement = string.Empty;
                }
            }
            // The action restriction lands in {0}, after the fixed conditions. GROUP BY collapses
            // the many cards that can point at one action into a single row per ActionID and
            // Fdesc.
            string sql = string.Format(@"SELECT wa.ActionID,
                                   wa.Fdesc
                            FROM   WF_Cards                     AS wc
                                   LEFT OUTER JOIN WF_CardType  AS wct
                                        ON  wc.WF_CardType = wct.CardTypeCode
                                   LEFT OUTER JOIN WF_Action    AS wa
                                        ON  wc.WF_ActionID = wa.ActionId
                            WHERE  wc.Sys_Active = 1
                                   AND wc.WF_CardType IS NOT NULL
                                   AND wc.Card_No <> 305
                                   AND wct.IsPermission = 1
                                   AND wa.ActionId <> 13
                                   AND wa.IsPermission = 1
                                   AND wa.IsShow = 1 
                                   {0}
                            GROUP BY
                                   wa.ActionID,
                                   wa.Fdesc
                            HAVING SUM(CAST(wc.Sys_Active AS TINYINT)) > 0",
                actionStatement);

            return Connection.Query<DtoWorkflowAction>(sql, commandTimeout: CommandTimeout, commandType: CommandType.Text).ToList();
        }

        /// <summary>
        /// Starting with " WHERE 1 = 1 " lets every optional clause begin with AND. A null or empty
        /// filter therefore leaves just that prefix, which matches all rows.
        /// </summary>
        private static string BuildWorkflowActionWhereSection(WorkflowActionFilter workflowActionFilter)
        {
            StringBuilder whereSentence = new StringBuilder();

            whereSentence.Append(" WHERE 1 = 1 ");

            if (workflowActionFilter != null)
            {
                if (CollectionHelper.IsCollectionNotNullOrEmpty(workflowActionFilter.ActionIds))
                {
                    // This runs only for a non-empty collection, since an empty "IN ( )" would be
                    // invalid SQL. For example, ids {3, 7} produce " AND [ActionId] IN ( 3, 7 )".
                    whereSentence.Append(@" AND " + NamedPlaceholderColumnActionId + @" IN ( " + @"" + string.Join(", ", workflowActionFilter.ActionIds.Select(actionId => actionId.ToString())) + @" )");
                }

                if (StringHelper.IsNotNullOrEmpty(workflowActionFilter.FdescLike))
                {
                    // Single quotes are doubled so the text stays inside the N'...' literal; the
                    // value is first passed through CommonExtensions.PersianCharsToUnicode and matched as a
                    // substring.
                    whereSentence.Append(@" AND " + NamedPlaceholderColumnFdesc + @" LIKE N'%" + CommonExtensions.PersianCharsToUnicode(workflowActionFilter.FdescLike).Replace("'", "''") + @"%'");
                }

                var isPermission = workflowActionFilter.IsPermission;
                if (isPermission.HasValue)
                {
                    // The nullable flag filters only when it has a value; true becomes 1 and false
                    // becomes 0 in the SQL text.
                    whereSentence.Append(@" AND " + NamedPlaceholderColumnIsPermission + @" = " + (isPermission.Value ? 1 : 0));
                }

                var isShow = workflowActionFilter.IsShow;
                if (isShow.HasValue)
                {
                    whereSentence.Append(@" AND " + NamedPlaceholderColumnIsShow + @" = " + (isShow.Value ? 1 : 0));
                }
            }

            return whereSentence.ToString();
        }
    }
}
