/*
 * Runs per-employee statistics queries and one filtered report query on the connection passed to
 * the constructor. It also builds, once per type, the table that maps each request sort option to
 * a column name. Each statistics method returns an empty list for a null or empty employee list
 * without touching the database. Otherwise it formats the comma-joined employee numbers into a
 * stored query text and lets Dapper bind the dates as named parameters. The report method instead
 * splices optional IN filters into its query. Every query runs as text under the shared command
 * timeout and is read fully into a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using MD.PersianDateTime;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {
        public RequestBusinessObject(SqlConnection connection) : base(connection)
        {

        }

        /// <summary>
        /// Runs once before the type is first used and fills the shared sort-option-to-column table
        /// from the column-name members.
        /// </summary>
        static RequestBusinessObject()
        {
            // Dictionary.Add throws on a repeated key, so each sort option may appear only once. A
            // duplicate would make type initialisation fail and leave the class unusable.
            var sortExpressions = new Dictionary<RequestSortEnumeration, string>();
            sortExpressions.Add(RequestSortEnumeration.RequestId, RequestIdColumn);
            sortExpressions.Add(RequestSortEnumeration.EmpNo, EmpNoColumn);
            sortExpressions.Add(RequestSortEnumeration.SubmittingDate, SubmittingDateColumn);
            sortExpressions.Add(RequestSortEnumeration.ApprovalByManagerEmpNo, ApprovalByManagerEmpNoColumn);
            sortExpressions.Add(RequestSortEnumeration.CardNo, CardNoColumn);
            sortExpressions.Add(RequestSortEnumeration.StartDate, StartDateColumn);
            sortExpressions.Add(RequestSortEnumeration.EndDate, EndDateColumn);
            sortExpressions.Add(RequestSortEnumeration.StartHour, StartHourColumn);
            sortExpressions.Add(RequestSortEnumeration.EndHour, EndHourColumn);
            sortExpressions.Add(RequestSortEnumeration.Duration, DurationColumn);
            sortExpressions.Add(RequestSortEnumeration.SubmittedByEmployeeId, SubmittedByEmployeeIdColumn);
            sortExpressions.Add(RequestSortEnumeration.IsFinalApproved, IsFinalApprovedColumn);
            sortExpressions.Add(RequestSortEnumeration.ApprovalDate, ApprovalDateColumn);
            sortExpressions.Add(RequestSortEnumeration.OperationsId, OperationsIdColumn);
            sortExpressions.Add(RequestSortEnumeration.Description, DescriptionColumn);
            sortExpressions.Add(RequestSortEnumeration.CurEmpNo, CurEmpNoColumn);
            sortExpressions.Add(RequestSortEnumeration.AcceptCode, AcceptCodeColumn);
            sortExpressions.Add(RequestSortEnumeration.CurSection, CurSectionColumn);
            sortExpressions.Add(RequestSortEnumeration.MoveUpCnt, MoveUpCntColumn);
            sortExpressions.Add(RequestSortEnumeration.IsWardenCheck, IsWardenCheckColumn);
            sortExpressions.Add(RequestSortEnumeration.RequestStatus, RequestStatusColumn);
            sortExpressions.Add(RequestSortEnumeration.IoStatus, IoStatusColumn);
            sortExpressions.Add(RequestSortEnumeration.LocationStatus, LocationStatusColumn);
            sortExpressions.Add(RequestSortEnumeration.TransferCost, TransferCostColumn);
            sortExpressions.Add(RequestSortEnumeration.IoTime, IoTimeColumn);
            sortExpressions.Add(RequestSortEnumeration.Tolerance, ToleranceColumn);
            sortExpressions.Add(RequestSortEnumeration.ActionId, ActionIdColumn);
            sortExpressions.Add(RequestSortEnumeration.IsFirstTimeShift, IsFirstTimeShiftColumn);
            sortExpressions.Add(RequestSortEnumeration.TakerEmpNo, TakerEmpNoColumn);
            sortExpressions.Add(RequestSortEnumeration.TakerIsApproved, TakerIsApprovedColumn);
            sortExpressions.Add(RequestSortEnumeration.TakerApprovedDate, TakerApprovedDateColumn);
            sortExpressions.Add(RequestSortEnumeration.EzReasonId, EzReasonIdColumn);
            sortExpressions.Add(RequestSortEnumeration.ApplicationId, ApplicationIdColumn);
            // Publishes the table only after every entry is added, so readers never see a partly
            // filled map.
            RequestSortExpressions = sortExpressions;
        }

        /// <summary>
        /// Returns one statistics row per result row of the stored query, limited to the given
        /// employee numbers and date range.
        /// </summary>
        public List<DtoKartableManagerStatistics> GetTurnOverStatistics(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            // The query's IN list would be empty for no employees, so the method returns an empty
            // list and never queries the database.
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<DtoKartableManagerStatistics>();
            }

            // The numbers replace the {0} placeholder as literal text. For example, [101, 205]
            // becomes "101,205".
            string sqlCommand = string.Format(ApprovalCountByEmployeeQuery, string.Join(",", employeeNumbers));
            // The dates are bound by name from the anonymous object. Buffered mode reads every row
            // before returning, so ToList does not hold the reader open.
            var result = Connection.Query<DtoKartableManagerStatistics>(sqlCommand, new { startDate, endDate }, null,
                true, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            return result.ToList();
        }

        public List<DtoKartableManagerStatistics> GetMoveUpStatistics(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<DtoKartableManagerStatistics>();
            }

            string sqlCommand = string.Format(MoveUpCountByManagerQuery, string.Join(",", employeeNumbers));
            var result = Connection.Query<DtoKartableManagerStatistics>(sqlCommand, new { startDate, endDate }, null,
                true, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            return result.ToList();
        }

        /// <summary>
        /// Works like the other statistics methods but also binds periodStartDate, which the query
        /// may reference by name.
        /// </summary>
        public List<DtoKartableManagerStatistics> GetInProgressStatistics(List<int> employeeNumbers, DateTime startDate, DateTime endDate, DateTime periodStartDate)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<DtoKartableManagerStatistics>();
            }

            string sqlCommand = string.Format(PendingApprovalCountQuery, string.Join(",", employeeNumbers));
            var result = Connection.Query<DtoKartableManagerStatistics>(sqlCommand, new { periodStartDate, startDate, endDate }, null,
                true, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            return result.ToList();
        }

        /// <summary>
        /// Unlike the statistics methods, it still queries when all filter lists are null or empty.
        /// It then simply adds no extra conditions.
        /// </summary>
        public List<DtoOverTimeRequestByEzReason> GetOverTimeRequestByEzReason(DateTime startDate, DateTime endDate, List<int> sectionsNumbers,
            List<int> requestStatuses, List<int> ezReasonIds, DateTime periodStartDate)
        {
            StringBuilder appendedQuery = new StringBuilder();
            // Each filter is added only for a non-empty list, so a null or empty list means no
            // restriction on that column. For example, ezReasonIds [3], no statuses and sections
            // [10, 11] give " AND dt.ezReasonId IN (3) AND dt.Sec_No IN(10,11)".
            if (ezReasonIds.IsCollectionNotNullOrEmpty())
            {
                appendedQuery.Append(string.Format(" AND dt.ezReasonId IN ({0})", string.Join(",", ezReasonIds)));
            }
            if (requestStatuses.IsCollectionNotNullOrEmpty())
            {
                appendedQuery.Append(string.Format(" AND dt.RequestStatus IN ({0})", string.Join(",", requestStatuses)));
            }
            if (sectionsNumbers.IsCollectionNotNullOrEmpty())
            {
                appendedQuery.Append(string.Format(" AND dt.Sec_No IN({0})", string.Join(",", sectionsNumbers)));
            }
            // The combined conditions, possibly an empty string, fill the {0} placeholder in the
            // report query.
            var sqlCommand = string.Format(SectionDurationReportQuery, appendedQuery.ToString());

            // Binds periodStartDate, startDate and endDate by name. The rows are fully buffered
            // before they are returned as a list.
            var result = Connection.Query<DtoOverTimeRequestByEzReason>(sqlCommand, new { periodStartDate, startDate, endDate }, null,
                true, commandTimeout: CommandTimeout, commandType: CommandType.Text);
            return result.ToList();
        }
    }
}
