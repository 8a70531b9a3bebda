/*
 * Builds the tail of a SQL WHERE clause from a RequestFilter. Each filter property that is set
 * appends one more condition joined with AND, and null or empty properties add nothing. The
 * conditions use the aliases wr, wc and e, so the text only works inside a query that defines
 * those aliases. Filter values are written into the SQL text itself.
 */
#region

using System;
using System.Data;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Util.PersianDateTime;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.Framework.BusinessBase.Workflow.StateMachine.StateMachineRepository;
using Dalnoro.Framework.BusinessBase.Workflow.StateMachine.StateMachineRepository.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions.Base;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.List;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.Data.Dao;
using Dalnoro.Data.Entity;
using CollectionHelper = Dalnoro.Common.CollectionHelper;
using RequestEntity = Dalnoro.Framework.BusinessBase.Workflow.BusinessObject.RequestEntity.RequestEntity;

#endregion

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        /// <summary>
        /// Every appended condition starts with AND, so the caller must place the result after an
        /// existing condition in its WHERE clause.
        /// </summary>
        private string BuildFilterQuery(RequestFilter requestFilter)
        {
            var sb = new System.Text.StringBuilder();
            // Date bounds are formatted as yyyy-MM-dd literals, so any time of day on a bound is
            // dropped before the comparison.
            if (requestFilter.FromDateMin != null)
                sb.Append(string.Format("AND wr.StartDate >= '{0:yyyy-MM-dd}'", requestFilter.FromDateMin.Value));

            if (requestFilter.FromDateMax != null)
                sb.Append(string.Format("AND wr.StartDate <= '{0:yyyy-MM-dd}'", requestFilter.FromDateMax.Value));


            if (requestFilter.ToDateMin != null)
                sb.Append(string.Format(" AND wr.EndDate >= '{0:yyyy-MM-dd}'", requestFilter.ToDateMin.Value));

            if (requestFilter.ToDateMax != null)
                sb.Append(string.Format(" AND wr.EndDate <= '{0:yyyy-MM-dd}'", requestFilter.ToDateMax.Value));

            // ByContractor true keeps requests this employee submitted for someone else. False
            // keeps requests for this employee. Null keeps either kind.
            if (requestFilter.EmployeeId != null)
            {
                if (requestFilter.ByContractor != null)
                {
                    if (requestFilter.ByContractor == true)
                        sb.Append(string.Format(" AND (wr.Emp_No <> {0} AND wr.SubmittedByEmployeeID = {1})",
                            (int) requestFilter.EmployeeId, (int) requestFilter.EmployeeId));
                    else
                        sb.Append(string.Format(" AND wr.Emp_No = {0}", (int) requestFilter.EmployeeId));
                }
                else
                {
                    sb.Append(string.Format(" AND ( wr.Emp_No = {0} OR wr.SubmittedByEmployeeID = {1})",
                        (int) requestFilter.EmployeeId, (int) requestFilter.EmployeeId));
                }
            }

            if (requestFilter.IsDay != null)
            {
                // The bool becomes a 1 or 0 literal for the bit comparison.
                sb.Append(" AND wc.IsDay = " + (requestFilter.IsDay.Value ? "1" : "0"));
            }

            if (requestFilter.FinalApprove != null)
            {
                // Only these three values add a condition; any other FinalApprovedEnum value
                // leaves the query unchanged. Deferred means no decision is stored yet (NULL).
                switch (requestFilter.FinalApprove)
                {
                    case FinalApprovedEnum.Deferred:
                        sb.Append("AND wr.IsFinalApproved IS NULL");
                        break;
                    case FinalApprovedEnum.Accepted:
                        sb.Append(" AND wr.IsFinalApproved = 1");
                        break;
                    case FinalApprovedEnum.Rejected:
                        sb.Append(" AND wr.IsFinalApproved = 0");
                        break;
                }
            }

            if (requestFilter.MoveUpCnt != null)
            {
                // This is a lower bound, and a value of 0 still appends its condition.
                sb.Append(" AND wr.MoveUpCnt >= " + (int) requestFilter.MoveUpCnt);
            }

            if (requestFilter.IsWardenCheck != null)
            {
                if (requestFilter.IsWardenCheck == true)
                {
                    sb.Append(" AND wr.IsWardenCheck = 1");
                }
                else
                {
                    // ISNULL makes a missing IsWardenCheck count as unchecked, so false matches
                    // both 0 and NULL rows, while true matches only 1.
                    sb.Append(" AND ISNULL(wr.IsWardenCheck, 0) = 0");
                }
            }


            // ActionEnums and ActionIds each add their own IN list, so a row must be in both; for
            // example, enums {3,5} with ids {5,7} leave only ActionId 5.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(requestFilter.ActionEnums))
                sb.Append(" AND wr.ActionId IN (" +
                          string.Join(",", requestFilter.ActionEnums.Select(q => (int) q)) + ")");


            if (CollectionHelper.IsCollectionNotNullOrEmpty(requestFilter.ActionIds))
                sb.Append(" AND wr.ActionId IN (" +
                          string.Join(",", requestFilter.ActionIds) + ")");

            if (CollectionHelper.IsCollectionNotNullOrEmpty(requestFilter.Sections))
                sb.Append(" AND wr.CurSection IN (" +
                          string.Join(",", requestFilter.Sections) + ")");


            // The IS NOT NULL in the subquery matters, because a single NULL in a NOT IN list
            // makes the test match no rows at all.
            if (requestFilter.OnlyNoReceptions == true)
                sb.Append(" AND wr.RequestId NOT IN (SELECT r.RequestId FROM Reception AS r WHERE r.RequestId IS NOT NULL)");

            if (!string.IsNullOrEmpty(requestFilter.ColSearchStr))
            {
                // Each space-separated token adds its own AND group, so every token must match
                // some column. For example, "12 40" needs both "12" and "40" to appear among the
                // id, employee number, title or name columns.
                var splitNumbersString = requestFilter.ColSearchStr.Split(new[]
                {' '}, StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < splitNumbersString.Length; i += 1)
                {
                    // Single quotes are doubled so a token stays inside its N'...' literal. STR
                    // turns the numeric columns into padded text, which LTRIM and RTRIM trim
                    // before the LIKE.
                    var number = splitNumbersString[i].Replace("'", "''");
                    if (!string.IsNullOrEmpty(number))
                    {
                        sb.Append(
                            string.Format(
                                " AND (RTRIM(LTRIM(STR(wr.RequestId))) LIKE N'%{0}%' OR \nRTRIM(LTRIM(STR(wr.Emp_No))) LIKE N'%{1}%' OR \nwc.Title LIKE N'%{2}%' OR \ne.Name LIKE N'%{3}%' OR \ne.Family LIKE N'%{4}%') \n",
                                number, number, number, number, number));
                    }
                }
            }

            // An empty string comes back when no filter property is set.
            return sb.ToString();
        }
    }
}
