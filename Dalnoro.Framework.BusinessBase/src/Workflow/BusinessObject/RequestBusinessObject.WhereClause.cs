/*
 * Turns a RequestFilter into the text of an SQL WHERE clause over request rows, adding one AND
 * condition for each criterion the filter sets. BuildWhereClause walks the filter's properties in
 * a fixed order. Collections become IN lists of N-prefixed string literals built by ToNLiteral.
 * Nullable dates and numbers become inclusive >= or <= bounds, and nullable flags become IS NULL,
 * IS NOT NULL or equality tests. Criteria left null or empty add nothing, so the result narrows
 * rows only by what the caller filled in.
 */
using System;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {

        #region Methods


   
        
        /// <summary>
        /// Quotes any value as a Unicode SQL string literal. The value is turned to text with
        /// Convert.ToString, each single quote is doubled so it cannot end the literal early, and
        /// the text is wrapped in N'...'. For example, ab'c becomes N'ab''c', and a null value
        /// becomes Convert.ToString's empty string, giving N''. Numeric IDs are quoted the same way
        /// as text.
        /// </summary>
        private static string ToNLiteral(object value)
        {
            return "N'" + Convert.ToString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// Builds the clause by appending to one StringBuilder, and a null filter yields only the
        /// base condition, which matches every row. Conditions are joined with AND, so a row must
        /// satisfy every criterion that is set, while the values inside one IN list are
        /// alternatives.
        /// </summary>
        private static string BuildWhereClause(RequestFilter filter)
        {
                        StringBuilder sb = new StringBuilder();

            // Append returns the same builder, so queryWhere and sb are one object and the final
            // sb.ToString() sees every later append. The always-true 1 = 1 lets every criterion
            // start with AND without tracking whether it is the first.
            StringBuilder queryWhere = sb.Append(" WHERE 1 = 1 ");
            if (filter != null)
            {
                // A collection criterion adds an IN list only when the helper reports that it has
                // items, so an empty list is skipped rather than producing IN ( ), which SQL would
                // reject. Two Emp_No values a and b give AND [Emp_No] IN ( N'a', N'b' ).
                if (filter.EmpNo.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [Emp_No] IN ( " + string.Join(", ", filter.EmpNo.Select(x => ToNLiteral(x))) + " )");

                if (filter.RequestId.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [RequestId] IN ( " + string.Join(", ", filter.RequestId.Select(x => ToNLiteral(x))) + " )");

                // This one nullable DateTime local is reused for every date bound below, despite
                // its name. Each From bound is inclusive (>=) and each To bound is inclusive (<=),
                // so setting both gives a closed range and setting only one leaves the other side
                // open. ToDBQuote supplies the value's text.
                DateTime? submittingDateFrom = filter.SubmittingDate_From;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [SubmittingDate] >= " + submittingDateFrom.ToDBQuote());

                submittingDateFrom = filter.SubmittingDate_To;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [SubmittingDate] <= " + submittingDateFrom.ToDBQuote());

                if (filter.Card_No.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [Card_No] IN ( " + string.Join(", ", filter.Card_No.Select(x => ToNLiteral(x))) + " )");

                submittingDateFrom = filter.StartDate_From;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [StartDate] >= " + submittingDateFrom.ToDBQuote());

                submittingDateFrom = filter.StartDate_To;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [StartDate] <= " + submittingDateFrom.ToDBQuote());

                // This nullable bool local is likewise reused for every flag below. For a _Null
                // flag, true adds IS NULL, false adds IS NOT NULL, and an unset flag leaves the
                // column unrestricted.
                bool? endDateNull = filter.EndDate_Null;
                if (endDateNull.HasValue)
                {
                    if (endDateNull.ToBool() == true)
                        queryWhere.Append(" AND [EndDate] IS NULL ");
                    else
                        queryWhere.Append(" AND [EndDate] IS NOT NULL ");
                }

                submittingDateFrom = filter.EndDate_From;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [EndDate] >= " + submittingDateFrom.ToDBQuote());

                submittingDateFrom = filter.EndDate_To;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [EndDate] <= " + submittingDateFrom.ToDBQuote());

               
                // Whole-number ranges follow the same inclusive From/To pattern, again through one
                // reused int? local.
                int? intValue = filter.StartHour_From;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [StartHour] >= " + intValue.ToDBQuote());

                intValue = filter.StartHour_To;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [StartHour] <= " + intValue.ToDBQuote());

                intValue = filter.EndHour_From;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [EndHour] >= " + intValue.ToDBQuote());

                intValue = filter.EndHour_To;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [EndHour] <= " + intValue.ToDBQuote());

                intValue = filter.Duration_From;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [Duration] >= " + intValue.ToDBQuote());

                intValue = filter.Duration_To;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [Duration] <= " + intValue.ToDBQuote());

                if (filter.SubmittedByEmployeeID.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [SubmittedByEmployeeID] IN ( " + string.Join(", ", filter.SubmittedByEmployeeID.Select(x => ToNLiteral(x))) + " )");

                endDateNull = filter.IsFinalApproved_Null;
                if (endDateNull.HasValue)
                {
                    if (endDateNull.ToBool() == true)
                        queryWhere.Append(" AND [IsFinalApproved] IS NULL ");
                    else
                        queryWhere.Append(" AND [IsFinalApproved] IS NOT NULL ");
                }

                // Plain flags compare the column for equality with the text ToDBQuote gives for
                // the value, unlike the _Null flags, which test only whether a value is present.
                endDateNull = filter.IsFinalApproved;
                if (endDateNull.HasValue)
                    queryWhere.Append(" AND [IsFinalApproved] = " + endDateNull.ToDBQuote());

                endDateNull = filter.ApprovalDate_Null;
                if (endDateNull.HasValue)
                {
                    if (endDateNull.ToBool() == true)
                        queryWhere.Append(" AND [IsFinalApproved] IS NULL");
                    else
                        queryWhere.Append(" AND [IsFinalApproved] IS NOT NULL");
                }

                submittingDateFrom = filter.ApprovalDate_From;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [ApprovalDate] >= " + submittingDateFrom.ToDBQuote());

                submittingDateFrom = filter.ApprovalDate_To;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [ApprovalDate] <= " + submittingDateFrom.ToDBQuote());

                if (filter.OperationsID.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [OperationsID] IN ( " + string.Join(", ", filter.OperationsID.Select(x => ToNLiteral(x))) + " )");

                // Description is the only criterion matched by pattern rather than by list. Its
                // text from ToDBQuote is placed between % wildcards, so a row matches when its
                // Description contains that text anywhere.
                if (filter.Description.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [Description] LIKE N'%" + filter.Description.ToDBQuote() + "%'");

                if (filter.CurSection.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [CurSection] IN ( " + string.Join(", ", filter.CurSection.Select(x => ToNLiteral(x))) + " )");

               
                intValue = filter.MoveUpCnt_From;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [MoveUpCnt] >= " + intValue.ToDBQuote());

                intValue = filter.MoveUpCnt_To;
                if (intValue.HasValue)
                    queryWhere.Append(" AND [MoveUpCnt] <= " + intValue.ToDBQuote());

                endDateNull = filter.IsWardenCheck;
                if (endDateNull.HasValue)
                    queryWhere.Append(" AND [IsWardenCheck] = " + endDateNull.ToDBQuote());

                if (filter.RequestStatus.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [RequestStatus] IN ( " + string.Join(", ", filter.RequestStatus.Select(x => ToNLiteral(x))) + " )");

                if (filter.IOStatus.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [IOStatus] IN ( " + string.Join(", ", filter.IOStatus.Select(x => ToNLiteral(x))) + " )");

                if (filter.DeviceWent.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [DeviceWent] IN ( " + string.Join(", ", filter.DeviceWent.Select(x => ToNLiteral(x))) + " )");

                if (filter.DeviceBack.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [DeviceBack] IN ( " + string.Join(", ", filter.DeviceBack.Select(x => ToNLiteral(x))) + " )");

                endDateNull = filter.LocationStatus;
                if (endDateNull.HasValue)
                    queryWhere.Append(" AND [LocationStatus] = " + endDateNull.ToDBQuote());

                // Cost bounds use a double? and the time and tolerance bounds use a short?, each
                // with the same inclusive pair of tests.
                double? db = filter.TransferCost_From;
                if (db.HasValue)
                    queryWhere.Append(" AND [TransferCost] >= " + db.ToDBQuote());

                db = filter.TransferCost_To;
                if (db.HasValue)
                    queryWhere.Append(" AND [TransferCost] <= " + db.ToDBQuote());

                short? shortValue = filter.IOTime_From;
                if (shortValue.HasValue)
                    queryWhere.Append(" AND [IOTime] >= " + shortValue.ToDBQuote());

                shortValue = filter.IOTime_To;
                if (shortValue.HasValue)
                    queryWhere.Append(" AND [IOTime] <= " + shortValue.ToDBQuote());

                shortValue = filter.Tolerance_From;
                if (shortValue.HasValue)
                    queryWhere.Append(" AND [Tolerance] >= " + shortValue.ToDBQuote());

                shortValue = filter.Tolerance_To;
                if (shortValue.HasValue)
                    queryWhere.Append(" AND [Tolerance] <= " + shortValue.ToDBQuote());

                if (filter.ActionId.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [ActionId] IN ( " + string.Join(", ", filter.ActionId.Select(x => ToNLiteral(x))) + " )");

                if (filter.TakerEmp_No.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [TakerEmp_No] IN ( " + string.Join(", ", filter.TakerEmp_No.Select(x => ToNLiteral(x))) + " )");

                endDateNull = filter.IsFirstTimeShift;
                if (endDateNull.HasValue)
                    queryWhere.Append(" AND [IsFirstTimeShift] = " + endDateNull.ToDBQuote());

                endDateNull = filter.TakerIsApproved;
                if (endDateNull.HasValue)
                    queryWhere.Append(" AND [TakerIsApproved] = " + endDateNull.ToDBQuote());

                submittingDateFrom = filter.TakerApprovedDate_From;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [TakerApprovedDate] >= " + submittingDateFrom.ToDBQuote());

                submittingDateFrom = filter.TakerApprovedDate_To;
                if (submittingDateFrom.HasValue)
                    queryWhere.Append(" AND [TakerApprovedDate] <= " + submittingDateFrom.ToDBQuote());

                if (filter.ezReasonId.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [ezReasonId] IN ( " + string.Join(", ", filter.ezReasonId.Select(x => ToNLiteral(x))) + " )");

                if (filter.ApplicationId.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [ApplicationId] IN ( " + string.Join(", ", filter.ApplicationId.Select(x => ToNLiteral(x))) + " )");
                // AcceptCode combines its null flag with its value list. When AcceptCode_Null is
                // true and codes are given, both go into one OR group, so a row with no code or
                // with one of the listed codes matches; codes x and y give ([AcceptCode] IS NULL
                // OR [AcceptCode] IN ( N'x', N'y' )). True without codes gives just IS NULL, and
                // false gives IS NOT NULL.
                endDateNull = filter.AcceptCode_Null;
                if (endDateNull.HasValue)
                {
                    if (endDateNull.ToBool() == true)
                    {
                        if (filter.AcceptCode.IsCollectionNotNullOrEmpty())
                            queryWhere.Append(" AND ([AcceptCode] IS NULL OR [AcceptCode] IN ( " + string.Join(", ", filter.AcceptCode.Select(x => ToNLiteral(x))) + " ))");
                        else
                            queryWhere.Append(" AND [AcceptCode] IS NULL ");
                    }
                    else
                        queryWhere.Append(" AND [AcceptCode] IS NOT NULL ");
                }
                // endDateNull != true holds when AcceptCode_Null is unset or false, so the plain
                // IN list is added only when the true branch above has not already used the codes.
                // With false, both IS NOT NULL and the IN list are appended, and the IN list alone
                // already excludes rows with no code.
                if (endDateNull != true && filter.AcceptCode.IsCollectionNotNullOrEmpty())
                    queryWhere.Append(" AND [AcceptCode] IN ( " + string.Join(", ", filter.AcceptCode.Select(x => ToNLiteral(x))) + " )");
            }

            // With a null filter, or with no criteria set, this returns " WHERE 1 = 1 ".
            return sb.ToString();
        }

        #endregion
    }
}
