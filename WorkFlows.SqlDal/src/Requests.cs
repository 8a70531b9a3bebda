/*
 * Reads and writes workflow requests in WF_Requests and the related procedures, and decides
 * whether an approver may accept them. Data access goes through the inherited ExecuteScalar,
 * ExecuteDataTable, ExecuteReader, ExecuteNonQuery and ExecuteDataset helpers. Each call takes
 * either a procedure name with positional arguments or SQL text built in place. A request is first
 * saved by Insert or Update, which check dates and limits and route it to the section manager or a
 * conferment delegate. HaveAccessToApprove then runs the per-request, per-period and section
 * budget checks, and SaveToZaltaVel posts the request through DataFile, MorMam, Overs and EmpGrps
 * before calling AcceptRequest; RevokeRequest undoes that posting. MoveUp and the repair methods
 * re-route pending requests when a holder or section changes, and shared state comes from
 * inherited members such as CurrentUserInfo, CurrentParamFile and StartDate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using AccessToApprove = Dalnoro.SharedConcepts.DtoMobile.AccessToApprove;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDto;
using WorkFlows.Model;
using WorkFlows.Model.Helpers;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    /// <summary>
    /// Several of this class's own methods (GetDataById, GetNotExecute, AcceptRequest, MoveUp,
    /// RevokeRequest, RepairRequest, SaveToZaltaVel) are reached through
    /// WorkFlowsDatabase.Instance.Requests rather than through this, so those calls act on the
    /// shared instance's object.
    /// </summary>
    public class Requests : BaseDAL
    {
        /// <summary>
        /// Only hands the owning database object to BaseDAL; no state of its own is set up.
        /// </summary>
        public Requests(WorkFlowsDatabase owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Runs WF_RequestsDelete and returns its scalar as an int. -1 means either that no scalar
        /// came back or that something threw. A DBNull scalar makes Convert.ToInt32 throw, so that
        /// case also lands in the catch and returns -1.
        /// </summary>
        public int Delete(int requestId)
        {
            try
            {
                var ret = ExecuteScalar("WF_RequestsDelete", requestId);
                if (ret != null)
                {
                    return Convert.ToInt32(ret);
                }
                return -1;
            }
            catch (Exception exception)
            {
                // The exception text goes to the shared log with a label made of the method name
                // and the request id with no separator (id 812 gives "Requests-->Delete812"), plus
                // the current user's number and full name; nothing is rethrown.
                WorkFlowsDatabase.Instance.Log.Insert(exception.GetExceptionMessage(),
                    "Requests-->Delete" + requestId.ToString(CultureInfo.InvariantCulture), CurrentUserInfo.EmpNo,
                    CurrentUserInfo.FullName);
                return -1;
            }
        }

        /// <summary>
        /// Passes the employee and start date straight to WF_RequestsGetDataByDate and returns
        /// whatever columns that procedure selects.
        /// </summary>
        public DataTable GetDataByDate(int empNo, DateTime startDate)
        {
            return ExecuteDataTable("WF_RequestsGetDataByDate", empNo, startDate);
        }

        /// <summary>
        /// managerEmpNo is optional and sent as null when omitted; the current user's branch code
        /// is always appended as the third argument.
        /// </summary>
        public RequestRow GetDataById(int requestId, int? managerEmpNo = null)
        {
            var dr = ExecuteDataRow("WF_RequestsGetDataByID", requestId, managerEmpNo, CurrentUserInfo.BranchCode);
            // When no row comes back the caller still gets a RequestRow built by the parameterless
            // constructor, so callers such as TakerAccept read its fields without a null check.
            return dr == null ? new RequestRow() : new RequestRow(dr);
        }

        /// <summary>
        /// Lists an employee's requests that are pending or final-approved (IsFinalApproved NULL or
        /// 1), joined to their card title, with start dates between the two dates inclusive.
        /// Requests that still have a parallel-approval row with Finalize=0 are left out.
        /// </summary>
        public DataTable GetNewInRightClick(int empNo, DateTime startDate, DateTime endDate)
        {
            var sql = "SELECT wr.*,wc.Title,DATEPART(DAY,wr.EndDate-wr.StartDate) diffDate  \n" +
                      " FROM   WF_Requests wr \n" +
                      "JOIN WF_Cards wc ON wc.Card_No = wr.Card_No \n" +
                      "WHERE  (wr.IsFinalApproved IS NULL or wr.IsFinalApproved=1) \n" +
                      string.Format("       AND wr.Emp_No = {0} \n", empNo) +
                      "       AND wr.StartDate BETWEEN '" +
                      startDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) + "' AND '" +
                      endDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) + "' \n" +
                      "       AND wr.RequestId NOT IN (SELECT wrpa.RequestId FROM WF_RequestParallelApproval AS wrpa WHERE wrpa.Finalize=0) ";

            return ExecuteDataTable(CommandType.Text, sql);
        }

        /// <summary>
        /// Returns one row from WF_GetRequestDuration; EnoughLimitValue reads its TotalValues
        /// column as the amount already recorded for the card, so that column must be present.
        /// </summary>
        public DataRow GetRequestDuration(int empNo, DateTime sdate, short? cType)
        {
            return ExecuteDataRow("WF_GetRequestDuration", empNo, sdate, cType, CurrentUserInfo.BranchCode);
        }

        /// <summary>
        /// curEmpNo arrives as text and startDate as an OLE Automation day number in text form.
        /// Only the part before the first '.' is used, so "45000.75" is read as 45000 and the time
        /// of day is dropped; text without a '.' is used whole. Both conversions parse with the
        /// current culture.
        /// </summary>
        public RequestCountRow GetSubmitCount(string curEmpNo, string startDate, long persNo)
        {
            var dr = ExecuteDataRow("WF_GetSubmitCountRequest", Convert.ToDouble(curEmpNo),
                DateTime.FromOADate(Convert.ToDouble(Convert.ToDouble(startDate.Split('.')[0]))).Date, persNo);
            // A missing row gives an empty RequestCountRow instead of null.
            return dr != null ? new RequestCountRow(dr) : new RequestCountRow();
        }

        /// <summary>
        /// Counts the employee's requests of one card type in the period chosen by
        /// GetStartAndEndDateOfMonth from the parameter file's Start_Day. Returns -1 when the
        /// procedure gives no scalar and 0 when anything throws. Insert compares the result with
        /// the card type's LimitCount, so either value passes any LimitCount of 0 or more.
        /// </summary>
        public int GetInProgressRequestsCount(double curEmpNo, WFCardTypeEnum wfCardType, DateTime sdate,
            DateTime? edate)
        {
            try
            {
                // The period is chosen by the end date, falling back to the start date, so a
                // request that crosses a period boundary is counted in the period that holds its
                // end.
                var edate1 = edate ?? sdate;
                var rDate = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(CurrentParamFile.Start_Day, edate1);
                var ret = ExecuteScalar("WF_RequestsCountByEmpNO",
                    curEmpNo, (int)wfCardType, rDate[0], rDate[1], CurrentUserInfo.BranchCode);
                return ret == null ? -1 : Convert.ToInt32(ret);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Passes the employee and start date to WF_GetNewRequest and returns its table unchanged.
        /// </summary>
        public DataTable GetNewRequest(double curEmpNo, DateTime startDate)
        {
            return ExecuteDataTable("WF_GetNewRequest", curEmpNo, startDate);
        }

        /// <summary>
        /// Used by ManageNotExecuteRequest; note the order is date first, then employee, unlike
        /// most methods here.
        /// </summary>
        public DataTable GetNotExecute(DateTime startDate, int empNo)
        {
            return ExecuteDataTable("WF_RequestGetNotExecute", startDate, empNo);
        }

        /// <summary>
        /// Finds pending requests (IsFinalApproved NULL) whose CurSection matches no row in
        /// SECTIONS. Each row carries the requester's current section and that section's
        /// ManagerEmp_No, which RepairRequest() uses to re-route it.
        /// </summary>
        public DataTable GetNeedRepairRequest()
        {
            var sql =
                "SELECT r.RequestId,r.EMP_NO,e.SEC_NO,s.ManagerEmp_No  FROM WF_Requests r  \n JOIN EMPLOYEE e ON e.EMP_NO = r.EMP_NO \n JOIN SECTIONS s ON s.SEC_NO = e.SEC_NO \n" +
                "WHERE r.IsFinalApproved IS NULL AND r.CurSection NOT IN(SELECT s.SEC_NO FROM SECTIONS s)";

            return ExecuteDataTable(CommandType.Text, sql);
        }

        /// <summary>
        /// Sums Duration, cast to INT, over the employee's pending requests on card 57 whose
        /// StartDate is on or after wfStartDate.
        /// </summary>
        public int GetSumDailyLeaveDurationByEmpNo(int empNo, DateTime wfStartDate)
        {
            var sql =
                "SELECT SUM(CAST(r.Duration AS INT)) SumDuration FROM WF_Requests r WHERE r.IsFinalApproved IS NULL AND r.Card_No=57 AND " +
                string.Format(CultureInfo.InvariantCulture, "r.StartDate>='{0:yyyy-MM-dd}' AND ", wfStartDate) +
                string.Format("r.EMP_NO={0}", empNo);
            // SUM over no rows yields NULL, which arrives as DBNull; that and a null scalar both
            // give 0.
            var obj = ExecuteScalar(CommandType.Text, sql);
            if (!(obj is DBNull) && obj != null)
            {
                return Convert.ToInt32(obj);
            }

            return 0;
        }

        /// <summary>
        /// Adds up dbo.Time2Min of Duration for the employee's final-approved requests with
        /// ActionId 13 and AcceptCode 0 and a StartDate in the range. Rows where
        /// ISNUMERIC(Duration) is not 1 are excluded, and a NULL from Time2Min adds 0.
        /// </summary>
        public int GetSumOverTimeByEmployee(int empNo, DateTime startDate, DateTime endDate)
        {
            var sql =
                "SELECT \n\t" +
                "SUM(ISNULL(dbo.Time2Min(wr.Duration),0)) SumOverTime   \n" +
                " FROM WF_Requests AS wr \n" +
                "WHERE \n" +
                "ISNUMERIC(wr.Duration) = 1 \n" +
                "AND wr.ActionId IN (13) \n" +
                "AND wr.IsFinalApproved=1 \n" +
                "AND wr.AcceptCode=0 \n" +
                string.Format("AND wr.Emp_No ={0} \n", empNo) +
                "AND wr.StartDate BETWEEN '" +
                startDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) +
                "' AND '" +
                endDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) + "' \n";
            // DBNull (no matching rows) and null both give 0.
            var obj = ExecuteScalar(CommandType.Text, sql);
            if (obj is DBNull)
            {
                return 0;
            }

            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// Uses the same approval and date filter as GetSumOverTimeByEmployee, but for all
        /// employees whose Sec_No is secNo and for ActionId 5 and 13. Each row adds Time2Min of
        /// EndHour and of Duration, plus Time2Min of StartHour except when ActionId is 13, where
        /// StartHour adds 0. Any NULL from Time2Min adds 0.
        /// </summary>
        public int GetSumOverTimeBySection(int secNo, DateTime startDate, DateTime endDate)
        {
            var sql =
                "SELECT \n\t" +
                "SUM( \n\t\t" +
                "CASE WHEN wr.ActionId=13 THEN 0 ELSE ISNULL(dbo.Time2Min(wr.StartHour),0) END+ \n\t\t" +
                "ISNULL(dbo.Time2Min(wr.EndHour),0)+ \n\t\t" +
                "ISNULL(dbo.Time2Min(wr.Duration),0) \n\t" +
                ") SumOverTime   \n" +
                " FROM WF_Requests AS wr \n" +
                "JOIN Employee AS e ON e.Emp_No = wr.Emp_No  \n" +
                "WHERE \n" +
                "ISNUMERIC(wr.Duration) = 1 \n" +
                "AND wr.ActionId IN (5,13) \n" +
                "AND wr.IsFinalApproved=1 \n" +
                "AND wr.AcceptCode=0 \n" +
                string.Format("AND e.Sec_No ={0} \n", secNo) +
                "AND wr.StartDate BETWEEN '" +
                startDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) +
                "' AND '" + endDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) +
                "' \n";
            // As in the employee total, a DBNull or null scalar is reported as 0.
            var obj = ExecuteScalar(CommandType.Text, sql);
            if (obj is DBNull)
            {
                return 0;
            }

            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// Passes curEmpNo to WF_RequestsGetDifrenceDuration and returns its table unchanged.
        /// </summary>
        public DataTable GetDifrenceDuration(double curEmpNo)
        {
            return ExecuteDataTable("WF_RequestsGetDifrenceDuration", curEmpNo);
        }

        /// <summary>
        /// Returns at most 200 final-approved requests whose start day, with time removed by CAST
        /// AS DATE, lies in the range. The ActionId must be in actionIds and the requester's
        /// section in secNos, and each row carries the employee name, card title and section. Both
        /// lists are joined with commas into IN (...) clauses, so each must hold at least one value
        /// for the text to be valid SQL.
        /// </summary>
        public DataTable GetPrintViewer(DateTime startDate, DateTime endDate, List<int> actionIds, List<double> secNos,
            string gSearch)
        {
            var sql =
                "SELECT top 200 r.RequestID, \n" +
                "       r.EMP_NO, \n" +
                "       r.StartDate, \n" +
                "       r.StartHour, \n" +
                "       r.Duration, \n" +
                "       r.[Description], \n" +
                "       e.NAME + ' ' + e.FAMILY     EmployeeName, \n" +
                "       c.TITLE, \n" +
                "       s.SEC_NO                    EmpSecNo, \n" +
                "       s.TITLE                     EmpSecTitle, \n" +
                "       r.ActionId, \n" +
                "       r.Card_No \n" +
                "FROM   WF_Requests r \n" +
                "       JOIN EMPLOYEE e ON  e.EMP_NO = r.EMP_NO \n" +
                "       JOIN WF_CARDS c ON  r.Card_No = c.CARD_NO \n" +
                "       JOIN SECTIONS s ON  s.SEC_NO = e.SEC_NO \n" +
                "WHERE  r.IsFinalApproved = 1 \n" +
                "      AND CAST(r.StartDate as DATE) BETWEEN '" +
                startDate.ToString(@"yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) + "'" +
                " AND '" + endDate.ToString(@"yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) + "'" +
                " \n" +
                "      AND r.ActionId in (" + String.Join(",", actionIds) + ") \n" +
                "      AND s.SEC_NO in (" + String.Join(",", secNos) + ") \n";
            // An optional search narrows the list. Text that parses as a long is matched as a
            // substring of the request id or employee number; because the parsed value is written
            // back, "0042" becomes 42 and matches any id containing 42. Other text is matched
            // against first or family name, with each single quote doubled, so ab'cd is sent as
            // ab''cd inside the N'' literal.
            if (gSearch.IsNotNullOrEmpty())
            {
                long outValueN;
                if (long.TryParse(gSearch, out outValueN))
                {
                    sql += $" AND ( CAST(r.RequestID AS NVARCHAR(50)) like N'%{outValueN}%' OR CAST(r.EMP_NO AS NVARCHAR(50)) like '%{outValueN}%' ) ";
                }
                else
                {
                    var safeSearch = gSearch.Replace("'", "''");
                    sql += " AND ( e.NAME like N'%" + safeSearch + "%' OR e.FAMILY like N'%" + safeSearch + "%' ) ";
                }
            }

            return ExecuteDataTable(CommandType.Text, sql);
        }

        /// <summary>
        /// Counts requests held in section secNo, started on or after startDate, that are pending
        /// or carry AcceptCode 21. This is the same selection
        /// MoveUpRequestForManagerNotExecuteRequest moves and GetManagerHaveInProgress groups.
        /// </summary>
        public int GetManagerNotExecuteRequestCount(int secNo, DateTime startDate)
        {
            var sql = "SELECT COUNT(1) cnt FROM WF_Requests AS wr WHERE " +
                      string.Format("  wr.CurSection={0} AND ", secNo) +
                      "  wr.StartDate>='" + startDate.ToString("yyyy-MM-dd",
                          CultureInfo.CreateSpecificCulture("en-US")) + "' AND " +
                      "" +
                      "  (wr.IsFinalApproved IS NULL OR wr.AcceptCode=21)";
            var obj = ExecuteScalar(CommandType.Text, sql);
            // A value the IsNotDbNull extension rejects is reported as 0.
            if (!obj.IsNotDbNull())
            {
                return 0;
            }

            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Returns the count from WF_RequestGetAcceptCount for the employee, card type and period,
        /// with DBNull and null read as 0. The monthly checks compare this count, not a duration,
        /// with the manager's limit for in-out and transfer requests.
        /// </summary>
        public int GetAcceptCount(int empNo, int wfCardType, DateTime startDate, DateTime endDate)
        {
            var ret = ExecuteScalar("WF_RequestGetAcceptCount", empNo, wfCardType, startDate, endDate);
            if (ret is DBNull)
            {
                return 0;
            }

            return ret == null ? 0 : Convert.ToInt32(ret);
        }

        /// <summary>
        /// Has the same shape as GetSumDailyLeaveDurationByEmpNo but for card 17. Each Duration is
        /// cast to INT and passed through dbo.Time2Min before summing, and no rows or a null scalar
        /// give 0.
        /// </summary>
        public int GetSumTimeLeaveDurationByEmpNo(int empNo, DateTime wfStartDate)
        {
            //                      زمان حسب ساعت
            var sql =
                "SELECT SUM(dbo.Time2Min(CAST(r.Duration AS INT))) SumDuration FROM WF_Requests r WHERE r.IsFinalApproved IS NULL AND r.Card_No=17 AND " +
                string.Format(CultureInfo.InvariantCulture, "r.StartDate>='{0:yyyy-MM-dd}' AND ", wfStartDate) +
                string.Format("r.EMP_NO={0}", empNo);
            var obj = ExecuteScalar(CommandType.Text, sql);
            if (!(obj is DBNull) && obj != null)
            {
                return Convert.ToInt32(obj);
            }

            return 0;
        }

        #region GetRequest

        /// <summary>
        /// Builds a fixed-schema table and fills it from WF_RequestsGetDataByEmployeeNumber,
        /// filtered by employee, date range, optional approval flag and current branch. The result
        /// must contain every column read below, including MoveUpCnt, which only feeds IsApproved
        /// and is not copied. An empty result returns the columns with no rows.
        /// </summary>
        public DataTable GetDataByEmployeeNumber(int empNo, DateTime startDate, DateTime endDate, short? isApprove)
        {
            var dt = new DataTable();
            dt.Columns.Add("ApprovalByManagerEmp_No", typeof(double));
            dt.Columns.Add("ApprovalDate", typeof(string));
            dt.Columns.Add("Duration", typeof(string));
            dt.Columns.Add("EMP_NO", typeof(double));
            dt.Columns.Add("EndDate", typeof(string));
            dt.Columns.Add("EndHour", typeof(int));
            dt.Columns.Add("IsFinalApproved", typeof(bool));
            dt.Columns.Add("IsApproved", typeof(string));
            dt.Columns.Add("OperationsID", typeof(int));
            dt.Columns.Add("RequestId", typeof(int));
            dt.Columns.Add("StartDate", typeof(string));
            dt.Columns.Add("StartHour", typeof(string));
            dt.Columns.Add("SubmittedByEmployeeID", typeof(double));
            dt.Columns.Add("SubmittingDate", typeof(string));
            dt.Columns.Add("Card_No", typeof(short));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("TITLE", typeof(string));
            dt.Columns.Add("ReviewsCount", typeof(int));
            dt.Columns.Add("ApprovalName", typeof(string));
            dt.Columns.Add("CurEmp_NO", typeof(double));
            dt.Columns.Add("Requested_Time", typeof(string));
            dt.Columns.Add("ManagerName", typeof(string));
            dt.Columns.Add("AcceptCode", typeof(short));
            dt.Columns.Add("ActionId", typeof(int));
            dt.Columns.Add("IsDay", typeof(bool));
            dt.Columns.Add("DutyTools", typeof(string));
            dt.Columns.Add("DutyTamin", typeof(string));

            // The reader is closed by the using block only after every row is copied, so the table
            // is complete before it is returned.
            using (
                var dr = ExecuteReader("WF_RequestsGetDataByEmployeeNumber", empNo, startDate, endDate, isApprove,
                    CurrentUserInfo.BranchCode))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var r = dt.NewRow();
                        r["ApprovalByManagerEmp_No"] = dr["ApprovalByManagerEmp_No"];
                        r["ApprovalDate"] = dr["ApprovalDate"];
                        r["EMP_NO"] = dr["EMP_NO"];
                        r["EndDate"] = dr["EndDate"];
                        r["EndHour"] = dr["EndHour"];
                        r["IsFinalApproved"] = dr["IsFinalApproved"];
                        r["OperationsID"] = dr["OperationsID"];
                        r["RequestId"] = dr["RequestId"];
                        r["StartDate"] = dr["StartDate"];
                        r["SubmittedByEmployeeID"] = dr["SubmittedByEmployeeID"];
                        // SubmittingDate is turned into text with ToString, so its format follows
                        // the current culture rather than the column type.
                        r["SubmittingDate"] = dr["SubmittingDate"].ToString();
                        r["Card_No"] = dr["Card_No"];
                        r["EmployeeName"] = dr["EmployeeName"];
                        r["Description"] = dr["Description"];
                        r["ReviewsCount"] = dr["ReviewsCount"];
                        r["ApprovalName"] = dr["ApprovalName"];
                        r["CurEmp_NO"] = dr["CurEmp_NO"];
                        r["ManagerName"] = dr["ManagerName"];
                        r["AcceptCode"] = dr["AcceptCode"];
                        r["IsDay"] = dr["IsDay"];
                        r["StartHour"] = dr["StartHour"];
                        r["TITLE"] = dr["TITLE"];
                        r["Duration"] = dr["Duration"];
                        r["Requested_Time"] = dr["Requested_Time"];
                        r["ActionId"] = dr["ActionId"];
                        r["DutyTools"] = dr["DutyTools"];
                        r["DutyTamin"] = dr["DutyTamin"];
                        // The flag stays null when the column is DBNull or renders as empty text;
                        // otherwise Convert.ToBoolean reads it, so bit 1 or 0 becomes true or
                        // false.
                        bool? isfinalApproved = null;
                        if (!(dr["IsFinalApproved"] is DBNull) &&
                            !string.IsNullOrEmpty(dr["IsFinalApproved"].ToString()))
                        {
                            isfinalApproved = Convert.ToBoolean(dr["IsFinalApproved"]);
                        }

                        // IsApproved holds a display title that SetIsFinalApprovedTitle builds
                        // from the nullable approval flag and MoveUpCnt.
                        r["IsApproved"] = SetIsFinalApprovedTitle(isfinalApproved, dr["MoveUpCnt"]);
                        dt.Rows.Add(r);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Loads the manager's requests for the range, the optional final-approval flag and the
        /// current branch, filters them in memory with rowFilter, and copies the visible rows into
        /// a fixed schema. ReqStatus is always set to an empty string here.
        /// </summary>
        public DataTable GetByManagerEmpNo(double managerEmpNo, DateTime startDate, DateTime endDate,
            short? isFinalApprove, string rowFilter)
        {
            var dt = new DataTable();
            dt.Columns.Add("ApprovalByManagerEmp_No", typeof(double));
            dt.Columns.Add("ApprovalDate");
            dt.Columns.Add("Duration", typeof(string));
            dt.Columns.Add("DurationMinute", typeof(int));
            dt.Columns.Add("EMP_NO", typeof(double));
            dt.Columns.Add("EndDate");
            dt.Columns.Add("EndHour", typeof(int));
            dt.Columns.Add("IsFinalApproved", typeof(bool));
            dt.Columns.Add("OperationsID", typeof(int));
            dt.Columns.Add("RequestId", typeof(int));
            dt.Columns.Add("StartDate", typeof(string));
            dt.Columns.Add("StartHour", typeof(string));
            dt.Columns.Add("SubmittedByEmployeeID", typeof(double));
            dt.Columns.Add("SubmittingDate");
            dt.Columns.Add("Card_No", typeof(short));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("TITLE", typeof(string));
            dt.Columns.Add("ManagerName", typeof(string));
            dt.Columns.Add("ManagerEmp_No", typeof(double));
            dt.Columns.Add("SEC_NO", typeof(double));
            dt.Columns.Add("SECTIONS", typeof(string));
            dt.Columns.Add("CurEmp_NO", typeof(double));
            dt.Columns.Add("WF_SubstituteEmp_No", typeof(double));
            dt.Columns.Add("S_FDate", typeof(string));
            dt.Columns.Add("S_TDate", typeof(string));
            dt.Columns.Add("AcceptCode", typeof(short));
            dt.Columns.Add("CurSection", typeof(int));
            dt.Columns.Add("MoveUpCnt", typeof(int));
            dt.Columns.Add("ReqStatus", typeof(string));
            dt.Columns.Add("EmpSecTitle", typeof(string));
            dt.Columns.Add("EmpSecNo", typeof(double));
            dt.Columns.Add("SubmittedFullName", typeof(string));
            dt.Columns.Add("ActionId", typeof(int));
            dt.Columns.Add("ReviewCnt", typeof(int));
            dt.Columns.Add("WF_CardType", typeof(short));
            dt.Columns.Add("IsDay", typeof(bool));
            dt.Columns.Add("WF_SpecialKartabl", typeof(int));
            dt.Columns.Add("DutyTools", typeof(string));
            dt.Columns.Add("DutyTamin", typeof(string));
            var table = ExecuteDataTable("WF_RequestGetByManagerEmpNo", managerEmpNo, startDate, endDate, isFinalApprove, CurrentUserInfo.BranchCode);
            // A null table from the procedure yields the empty schema rather than null, so callers
            // can bind the result directly.
            if (table == null)
            {
                return dt;
            }

            // rowFilter uses DataView expression syntax over the procedure's column names, for
            // example "EMP_NO = 1001"; an empty string leaves every row visible. Only rows visible
            // in DefaultView are copied.
            table.DefaultView.RowFilter = rowFilter;


            foreach (DataRowView dr in table.DefaultView)
            {
                var r = dt.NewRow();
                r["ApprovalByManagerEmp_No"] = dr["ApprovalByManagerEmp_No"];
                r["ApprovalDate"] = dr["ApprovalDate"];
                r["EMP_NO"] = dr["EMP_NO"];
                r["EndDate"] = dr["EndDate"];
                r["EndHour"] = dr["EndHour"];
                r["IsFinalApproved"] = dr["IsFinalApproved"];
                r["OperationsID"] = dr["OperationsID"];
                r["RequestId"] = dr["RequestId"];
                r["StartDate"] = dr["StartDate"];
                r["SubmittedByEmployeeID"] = dr["SubmittedByEmployeeID"];
                r["SubmittingDate"] = dr["SubmittingDate"];
                r["Card_No"] = dr["Card_No"];
                r["EmployeeName"] = dr["EmployeeName"];
                r["Description"] = dr["Description"];
                r["ManagerName"] = dr["ManagerName"];
                r["ManagerEmp_No"] = dr["ManagerEmp_No"];
                r["SEC_NO"] = dr["SEC_NO"];
                r["SECTIONS"] = dr["SECTIONS"];
                r["CurEmp_NO"] = dr["CurEmp_NO"];
                r["WF_SubstituteEmp_No"] = dr["WF_SubstituteEmp_No"];
                r["AcceptCode"] = dr["AcceptCode"];
                r["CurSection"] = dr["CurSection"];
                r["MoveUpCnt"] = dr["MoveUpCnt"];
                r["ReqStatus"] = string.Empty;
                r["EmpSecTitle"] = dr["EmpSecTitle"];
                r["EmpSecNo"] = dr["EmpSecNo"];
                r["SubmittedFullName"] = dr["SubmittedFullName"];
                r["ReviewCnt"] = dr["ReviewCnt"];
                r["WF_CardType"] = dr["WF_CardType"];
                r["WF_SpecialKartabl"] = dr["WF_SpecialKartabl"];
                r["IsDay"] = dr["IsDay"];
                r["StartHour"] = dr["StartHour"];
                r["Duration"] = dr["Duration"];
                r["TITLE"] = dr["TITLE"];
                r["ActionId"] = dr["ActionId"];
                r["DutyTools"] = dr["DutyTools"];
                r["DutyTamin"] = dr["DutyTamin"];
                // RequestHelper.GetDuration receives the filled row, so this line must stay after
                // all the copies above it.
                r["DurationMinute"] = RequestHelper.GetDuration(r);
                dt.Rows.Add(r);
            }

            return dt;
        }

        /// <summary>
        /// Uses the same columns as GetByManagerEmpNo, plus MoveUpManagerName and minus
        /// WF_SpecialKartabl, read with a DataReader from WF_RequestGetMoveUpByManagerEmpNo. There
        /// is no in-memory filter. ReqStatus is set empty and DurationMinute is computed last, for
        /// the same reason as above.
        /// </summary>
        public DataTable GetMoveUpByManagerEmpNo(double managerEmpNo, DateTime startDate, DateTime endDate)
        {
            var dt = new DataTable();
            dt.Columns.Add("ApprovalByManagerEmp_No", typeof(double));
            dt.Columns.Add("ApprovalDate", typeof(string));
            dt.Columns.Add("Duration", typeof(string));
            dt.Columns.Add("DurationMinute", typeof(int));
            dt.Columns.Add("EMP_NO", typeof(double));
            dt.Columns.Add("EndDate", typeof(string));
            dt.Columns.Add("EndHour", typeof(int));
            dt.Columns.Add("IsFinalApproved", typeof(bool));
            dt.Columns.Add("OperationsID", typeof(int));
            dt.Columns.Add("RequestId", typeof(int));
            dt.Columns.Add("StartDate", typeof(string));
            dt.Columns.Add("StartHour", typeof(string));
            dt.Columns.Add("SubmittedByEmployeeID", typeof(double));
            dt.Columns.Add("SubmittingDate", typeof(string));
            dt.Columns.Add("Card_No", typeof(short));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("TITLE", typeof(string));
            dt.Columns.Add("ManagerName", typeof(string));
            dt.Columns.Add("ManagerEmp_No", typeof(double));
            dt.Columns.Add("SEC_NO", typeof(double));
            dt.Columns.Add("SECTIONS", typeof(string));
            dt.Columns.Add("CurEmp_NO", typeof(double));
            dt.Columns.Add("WF_SubstituteEmp_No", typeof(double));
            dt.Columns.Add("S_FDate", typeof(string));
            dt.Columns.Add("S_TDate", typeof(string));
            dt.Columns.Add("AcceptCode", typeof(short));
            dt.Columns.Add("CurSection", typeof(int));
            dt.Columns.Add("MoveUpCnt", typeof(int));
            dt.Columns.Add("ReqStatus", typeof(string));
            dt.Columns.Add("EmpSecTitle", typeof(string));
            dt.Columns.Add("EmpSecNo", typeof(double));
            dt.Columns.Add("SubmittedFullName", typeof(string));
            dt.Columns.Add("ActionId", typeof(int));
            dt.Columns.Add("ReviewCnt", typeof(int));
            dt.Columns.Add("WF_CardType", typeof(short));
            dt.Columns.Add("IsDay", typeof(bool));
            dt.Columns.Add("MoveUpManagerName", typeof(string));
            dt.Columns.Add("DutyTools", typeof(string));
            dt.Columns.Add("DutyTamin", typeof(string));
            using (var dr = ExecuteReader("WF_RequestGetMoveUpByManagerEmpNo", managerEmpNo, startDate, endDate, CurrentUserInfo.BranchCode))
            {
                // With no rows the loop is skipped and the empty schema is returned.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var r = dt.NewRow();
                        r["ApprovalByManagerEmp_No"] = dr["ApprovalByManagerEmp_No"];
                        r["ApprovalDate"] = dr["ApprovalDate"];
                        r["EMP_NO"] = dr["EMP_NO"];
                        r["AcceptCode"] = dr["AcceptCode"];
                        r["EndDate"] = dr["EndDate"];
                        r["EndHour"] = dr["EndHour"];
                        r["IsFinalApproved"] = dr["IsFinalApproved"];
                        r["OperationsID"] = dr["OperationsID"];
                        r["RequestId"] = dr["RequestId"];
                        r["StartDate"] = dr["StartDate"];
                        r["SubmittedByEmployeeID"] = dr["SubmittedByEmployeeID"];
                        r["SubmittingDate"] = dr["SubmittingDate"];
                        r["Card_No"] = dr["Card_No"];
                        r["EmployeeName"] = dr["EmployeeName"];
                        r["Description"] = dr["Description"];
                        r["IsDay"] = dr["IsDay"];
                        r["ManagerName"] = dr["ManagerName"];
                        r["ManagerEmp_No"] = dr["ManagerEmp_No"];
                        r["SEC_NO"] = dr["SEC_NO"];
                        r["SECTIONS"] = dr["SECTIONS"];
                        r["CurEmp_NO"] = dr["CurEmp_NO"];
                        r["CurSection"] = dr["CurSection"];
                        r["MoveUpCnt"] = dr["MoveUpCnt"];
                        r["ReqStatus"] = string.Empty;
                        r["EmpSecNo"] = dr["EmpSecNo"];
                        r["EmpSecTitle"] = dr["EmpSecTitle"];
                        r["SubmittedFullName"] = dr["SubmittedFullName"];
                        r["ReviewCnt"] = dr["ReviewCnt"];
                        r["WF_CardType"] = dr["WF_CardType"];
                        r["MoveUpManagerName"] = dr["MoveUpManagerName"];
                        r["WF_SubstituteEmp_No"] = dr["WF_SubstituteEmp_No"];
                        r["StartHour"] = dr["StartHour"];
                        r["Duration"] = dr["Duration"];
                        r["TITLE"] = dr["TITLE"];
                        r["ActionId"] = dr["ActionId"];
                        r["DutyTools"] = dr["DutyTools"];
                        r["DutyTamin"] = dr["DutyTamin"];
                        r["DurationMinute"] = RequestHelper.GetDuration(r);
                        dt.Rows.Add(r);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Reads WF_RequestGetReviews into a fixed schema. Unlike the two manager lists, ReqStatus
        /// is copied from the procedure and there is no DurationMinute column; a null startDate is
        /// passed through as is.
        /// </summary>
        public DataTable GetReviews(double managerEmpNo, DateTime? startDate, DateTime endDate)
        {
            var dt = new DataTable();
            dt.Columns.Add("ApprovalByManagerEmp_No", typeof(double));
            dt.Columns.Add("ApprovalDate", typeof(string));
            dt.Columns.Add("Duration", typeof(string));
            dt.Columns.Add("EMP_NO", typeof(double));
            dt.Columns.Add("EndDate", typeof(string));
            dt.Columns.Add("EndHour", typeof(int));
            dt.Columns.Add("IsFinalApproved", typeof(bool));
            dt.Columns.Add("OperationsID", typeof(int));
            dt.Columns.Add("RequestId", typeof(int));
            dt.Columns.Add("StartDate", typeof(string));
            dt.Columns.Add("StartHour", typeof(string));
            dt.Columns.Add("SubmittedByEmployeeID", typeof(double));
            dt.Columns.Add("SubmittingDate", typeof(string));
            dt.Columns.Add("Card_No", typeof(short));
            dt.Columns.Add("EmployeeName", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("TITLE", typeof(string));
            dt.Columns.Add("ManagerName", typeof(string));
            dt.Columns.Add("ManagerEmp_No", typeof(double));
            dt.Columns.Add("SEC_NO", typeof(double));
            dt.Columns.Add("SECTIONS", typeof(string));
            dt.Columns.Add("CurEmp_NO", typeof(double));
            dt.Columns.Add("WF_SubstituteEmp_No", typeof(double));
            dt.Columns.Add("AcceptCode", typeof(short));
            dt.Columns.Add("CurSection", typeof(int));
            dt.Columns.Add("MoveUpCnt", typeof(int));
            dt.Columns.Add("ReqStatus", typeof(string));
            dt.Columns.Add("EmpSecTitle", typeof(string));
            dt.Columns.Add("EmpSecNo", typeof(double));
            dt.Columns.Add("SubmittedFullName", typeof(string));
            dt.Columns.Add("ActionId", typeof(int));
            dt.Columns.Add("ReviewCnt", typeof(int));
            dt.Columns.Add("IsDay", typeof(bool));
            dt.Columns.Add("DutyTools", typeof(string));
            dt.Columns.Add("DutyTamin", typeof(string));
            // The reader is closed by the using block after the copy, as in the other reader-based
            // lists.
            using (var dr = ExecuteReader("WF_RequestGetReviews", managerEmpNo, startDate, endDate, CurrentUserInfo.BranchCode))
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        var r = dt.NewRow();
                        r["ApprovalByManagerEmp_No"] = dr["ApprovalByManagerEmp_No"];
                        r["ApprovalDate"] = dr["ApprovalDate"];
                        r["EMP_NO"] = dr["EMP_NO"];
                        r["AcceptCode"] = dr["AcceptCode"];
                        r["EndDate"] = dr["EndDate"];
                        r["EndHour"] = dr["EndHour"];
                        r["IsFinalApproved"] = dr["IsFinalApproved"];
                        r["OperationsID"] = dr["OperationsID"];
                        r["RequestId"] = dr["RequestId"];
                        r["StartDate"] = dr["StartDate"];
                        r["SubmittedByEmployeeID"] = dr["SubmittedByEmployeeID"];
                        r["SubmittingDate"] = dr["SubmittingDate"];
                        r["Card_No"] = dr["Card_No"];
                        r["EmployeeName"] = dr["EmployeeName"];
                        r["Description"] = dr["Description"];
                        r["ManagerName"] = dr["ManagerName"];
                        r["ManagerEmp_No"] = dr["ManagerEmp_No"];
                        r["SEC_NO"] = dr["SEC_NO"];
                        r["SECTIONS"] = dr["SECTIONS"];
                        r["CurEmp_NO"] = dr["CurEmp_NO"];
                        r["WF_SubstituteEmp_No"] = dr["WF_SubstituteEmp_No"];
                        r["CurSection"] = dr["CurSection"];
                        r["MoveUpCnt"] = dr["MoveUpCnt"];
                        r["ReqStatus"] = dr["ReqStatus"];
                        r["EmpSecNo"] = dr["EmpSecNo"];
                        r["EmpSecTitle"] = dr["EmpSecTitle"];
                        r["SubmittedFullName"] = dr["SubmittedFullName"];
                        r["ReviewCnt"] = dr["ReviewCnt"];
                        r["IsDay"] = dr["IsDay"];
                        r["StartHour"] = dr["StartHour"];
                        r["TITLE"] = dr["TITLE"];
                        r["Duration"] = dr["Duration"];
                        r["ActionId"] = dr["ActionId"];
                        r["DutyTools"] = dr["DutyTools"];
                        r["DutyTamin"] = dr["DutyTamin"];
                        dt.Rows.Add(r);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Lists each employee who currently holds (via CurEmp_NO) requests started in the range
        /// that are pending or carry AcceptCode 21. Each row has name, personnel number, email,
        /// gender and a cnt of those requests; the GROUP BY gives one row per holder.
        /// </summary>
        public DataTable GetManagerHaveInProgress(DateTime startDate, DateTime endDate)
        {
            var sql =
                "SELECT e.Emp_No,e.Name+' '+e.Family FullName,e.Pers_No,e.Email,COUNT(1) cnt,e.Gender  FROM WF_Requests r \n" +
                "JOIN Employee AS e ON e.Emp_No = r.CurEmp_NO \n" +
                "WHERE r.StartDate BETWEEN '" +
                startDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) +
                "' AND '" +
                endDate.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")) + "' AND \n" +
                "(r.IsFinalApproved IS NULL OR r.AcceptCode=21) \n" +
                " GROUP BY e.Emp_No,e.Name,e.Family,e.Gender,e.Pers_No,e.Email";
            return ExecuteDataTable(CommandType.Text, sql);
        }

        #endregion

        #region Requests
        #region Insert

        /// <summary>
        /// Validates and saves a new request, routing it to an approver, and returns either the new
        /// id (above 0) or a code. The codes are: the ExpireDate value, a negative limit-check
        /// value, -3 for a start older than the card allows, -5 for too many requests in progress,
        /// -2 for no manager, and 0 for a missing employee summary. currentSecNo and managerEmpNo
        /// are outputs holding the section and approver that were chosen.
        /// </summary>
        public int Insert(ref int currentSecNo, ref int managerEmpNo, int empNo, short cardNo, ActionEnum actionE,
            DateTime startDate, double submittedByEmployeeId, int operationId, string duration = null,
            DateTime? endDate = null, string description = null, int? startHour = null, int? endHour = null,
            StatusEnum status = 0, IoStatusEnum ioStatus = 0, string source = null, string distination = null,
            short? deviceWent = null, short? deviceBack = null, bool? locationStatus = null, double? transferCost = null,
            int? takerEmpNo = null, bool isFirstTimeShift = false, string misionTools = "", string misionTamin = "", int? ezReasonId = null,
            string reserveText1 = null, int? mamCntr1 = null, int? mamCntr2 = null)
        {
            // Past this point duration is never null, so the '-' test and the limit check can use
            // it; an empty duration is saved as "0".
            if (duration.IsNullOrEmpty())
            {
                duration = "0";
            }

            // This is the inherited nullable cutoff, not the startDate argument; when it is set,
            // any earlier start is rejected with the ExpireDate code cast to int.
            if (StartDate.HasValue)
            {
                if (startDate < StartDate.Value)
                {
                    return Convert.ToInt32(RequestSaveErrorEnum.ExpireDate);
                }
            }

            // Cards 0, 305, 1100 and 301 to 304 skip the limit check and start at 0; the match is
            // on cardNo's decimal text, so 303 matches "303". For other cards EnoughLimitValue's
            // result, cast to int, decides: a negative value is returned as is.
            int retValue = "0,305,1100,301,302,303,304".Split(',').Contains(cardNo.ToString())
                ? 0
                : (int)EnoughLimitValue(empNo, startDate, cardNo, duration);
            if (retValue >= 0)
            {
                var cardType = WorkFlowsDatabase.Instance.WFCardType.Get(cardNo);
                // sDate is today at midnight minus RequestValidDays. With 7 valid days, a request
                // starting 8 days ago is refused with -3 unless its duration text contains '-'.
                var sDate = DateTime.Now.AddDays((-1) * cardType.RequestValidDays).Date;

                if (startDate >= sDate || duration.Contains('-'))
                {
                    // LimitCount is an upper bound on requests of this card type in the period, as
                    // counted by GetInProgressRequestsCount; exceeding it gives -5.
                    if (cardType.LimitCount >= GetInProgressRequestsCount(empNo, (WFCardTypeEnum)cardType.CardTypeCode, startDate, endDate))
                    {
                        var dtoinfo = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo(empNo);
                        if (dtoinfo == null)
                        {
                            return 0;
                        }
                        int currentSecNo1 = dtoinfo.Sec_No;

                        // GetManagerOfSection takes the section by ref and can replace it. The
                        // section it leaves is saved as CurSection and returned through
                        // currentSecNo, while managerEmpNo is written even when the lookup finds
                        // nobody.
                        managerEmpNo = WorkFlowsDatabase.Instance.Sections.GetManagerOfSection(empNo, ref currentSecNo1);
                        if (managerEmpNo > 0)
                        {
                            // A conferment row for that manager, action and section replaces the
                            // approver with the EMP_NO it names.
                            var row = WorkFlowsDatabase.Instance.Conferment.GetConferment(managerEmpNo,
                                (int)actionE, currentSecNo1.CastInt());
                            if (row != null)
                            {
                                managerEmpNo = row["EMP_NO"].CastInt();
                            }

                            // A zero status or IO status is stored as NULL rather than 0.
                            short? nStatus = status != 0 ? (short)status : (short?)null;
                            short? iStatus = ioStatus != 0 ? (short)ioStatus : (short?)null;
                            currentSecNo = currentSecNo1.CastInt();
                            // Arguments are positional and must match the procedure's parameter
                            // order. The three nulls leave approver, final flag and approval date
                            // unset, so the new row reads as pending to the queries above. The
                            // scalar that comes back is taken as the new request id.
                            var ret = ExecuteScalar("WF_RequestsInsert",
                                empNo,
                                DateTime.Now,
                                cardNo,
                                startDate.Date,
                                endDate,
                                startHour,
                                endHour,
                                duration,
                                submittedByEmployeeId,
                                null, //approvalByManagerEmpNo
                                null, //isFinalApproved
                                null, //approvalDate
                                operationId,
                                description,
                                managerEmpNo,
                                currentSecNo,
                                nStatus,
                                iStatus,
                                source,
                                distination,
                                deviceWent,
                                deviceBack,
                                locationStatus,
                                transferCost,
                                (int)actionE, isFirstTimeShift,
                                misionTools, misionTamin,
                                takerEmpNo, ezReasonId,
                                4,
                                reserveText1, mamCntr1, mamCntr2);
                            // If no scalar comes back, retValue keeps the value from the limit
                            // check.
                            if (ret != null)
                            {
                                retValue = ret.CastInt();
                            }
                        }
                        else
                        {
                            retValue = -2;
                        }
                    }
                    else
                    {
                        retValue = -5;
                    }
                }
                else
                {
                    retValue = -3;
                }

                // For card types with SE2M set, a successful insert (id above 0) is mailed to the
                // approver. Both employees are read in one call and picked out by Emp_No, and no
                // mail is sent when the manager is not among them.
                if (retValue > 0 && cardType.SE2M)
                {
                    var dtoEmployee = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo(new List<int> { managerEmpNo, empNo }, null, null);
                    int empNoManager = managerEmpNo;
                    var dtoManager = dtoEmployee.FirstOrDefault(c => c.Emp_No == empNoManager);
                    if (dtoManager != null)
                    {
                        var dtoSelf = dtoEmployee.FirstOrDefault(c => c.Emp_No == empNo);
                        // The mail carries the new request id, card title, dates and duration, the
                        // requester's name and gender, and the manager's email as the recipient; a
                        // null startHour is sent as 0.
                        RequestRow request = new RequestRow()
                        {
                            EmpNo = empNo,
                            Gender = (short)dtoSelf.Gender,
                            ActionId = (int)actionE,
                            FullName = dtoSelf.NameFamily,
                            RequestId = retValue,
                            Title = cardType.Title,
                            StartDate = startDate,
                            EndDate = endDate,
                            StartHour = startHour ?? 0,
                            Duration = duration,
                            Email = dtoManager.Email
                        };
                        SendEmailToManager(request, dtoManager);
                    }
                }

                return retValue;
            }

            return retValue;
        }
        #endregion

        #region Update

        /// <summary>
        /// Rechecks and rewrites an existing request with the same date, limit and routing rules as
        /// Insert. It returns WF_RequestsUpdate's affected-row count or a negative code. Unlike
        /// Insert, it has no in-progress count check, looks up the conferment before testing the
        /// manager, and does not hand the approver back.
        /// </summary>
        public int Update(int requestId,
            int empNo, short cardNo, ActionEnum actionE,
            DateTime startDate, double submittedByEmployeeId, int operationId,
            string description = null, int? startHour = null, int? endHour = null,
            string duration = "", DateTime? endDate = null,
            StatusEnum status = 0, IoStatusEnum ioStatus = 0, string source = "", string distination = "",
            short? deviceWent = null, short? deviceBack = null, bool? locationStatus = null,
            double? transferCost = null, int? takerEmpNo = null, bool isFirstTimeShift = false,
            string misionTools = "", string misionTamin = "", int? ezReasonId = null,
            string reserveText1 = null, int? mamCntr1 = null, int? mamCntr2 = null)
        {
            // Same inherited cutoff test as in Insert.
            if (StartDate.HasValue)
            {
                if (startDate < StartDate.Value)
                {
                    return Convert.ToInt32(RequestSaveErrorEnum.ExpireDate);
                }
            }

            // Same card exemption list as Insert; duration defaults to "" here and reaches
            // EnoughLimitValue unchanged.
            int retValue = "0,305,1100,301,302,303,304".Split(',').Contains(cardNo.ToString())
                ? 0
                : (int)EnoughLimitValue(empNo, startDate, cardNo, duration);
            if (retValue >= 0)
            {
                var cardType = WorkFlowsDatabase.Instance.WFCardType.Get(cardNo);
                // A start before today minus RequestValidDays gives -3 unless duration contains
                // '-'.
                var sDate = DateTime.Now.AddDays((-1) * cardType.RequestValidDays).Date;
                if (startDate >= sDate || duration.Contains('-'))
                {
                    short? nStatus = status != 0 ? (short)status : (short?)null;
                    short? iStatus = ioStatus != 0 ? (short)ioStatus : (short?)null;
                    var emp = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo(empNo);
                    var currentSecNo1 = emp.Sec_No;
                    // The manager is held as a double here, and a conferment row can replace it
                    // before the greater-than-zero test.
                    double managerEmpNo =
                        WorkFlowsDatabase.Instance.Sections.GetManagerOfSection(empNo,
                            ref currentSecNo1);
                    var row = WorkFlowsDatabase.Instance.Conferment.GetConferment(managerEmpNo,
                        Convert.ToInt32(actionE), Convert.ToInt32(currentSecNo1));
                    if (row != null)
                    {
                        managerEmpNo = Convert.ToDouble(row["EMP_NO"]);
                    }

                    if (managerEmpNo > 0)
                    {
                        // The parameter order differs from WF_RequestsInsert: manager and section
                        // come after locationStatus, and isFirstTimeShift comes before the action
                        // id.
                        retValue = ExecuteNonQuery("WF_RequestsUpdate",
                            requestId,
                            empNo,
                            cardNo,
                            startDate,
                            endDate,
                            startHour,
                            endHour,
                            duration,
                            submittedByEmployeeId,
                            operationId,
                            description,
                            nStatus,
                            iStatus,
                            source,
                            distination,
                            deviceWent,
                            deviceBack,
                            locationStatus,
                            managerEmpNo,
                            Convert.ToInt32(currentSecNo1),
                            transferCost,
                            isFirstTimeShift,
                            (int)actionE,
                            misionTools, misionTamin,
                            takerEmpNo,
                            ezReasonId,
                            reserveText1, mamCntr1, mamCntr2);

                    }
                    else
                    {
                        // -2 means no manager could be resolved for the employee's section.
                        retValue = -2;
                    }
                }
                else
                {
                    retValue = -3;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Changes only StartHour of one request and returns the affected-row count.
        /// </summary>
        public int Update(int requestId, short startHour)
        {
            var sql = "UPDATE WF_Requests SET StartHour = " + startHour + " WHERE RequestId=" + requestId;
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        /// <summary>
        /// Flips IsWardenCheck with a bitwise NOT after treating NULL as 0, so NULL or 0 becomes 1
        /// and 1 becomes 0.
        /// </summary>
        public int UpdateIsWardenCheck(int requestId)
        {
            var sql = "UPDATE WF_Requests SET IsWardenCheck = ~ISNULL(IsWardenCheck,0) WHERE RequestId=" + requestId;
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        /// <summary>
        /// Overwrites StartHour, EndHour and Duration of one request in a single statement and
        /// returns the affected-row count.
        /// </summary>
        public int UpdateOverTime(int requestId, int startHour, int endHour, int duration)
        {
            var sql = string.Format("UPDATE WF_Requests SET StartHour ={0} ,EndHour ={1} ,Duration ={2} WHERE RequestId={3}", startHour, endHour, duration, requestId);
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        /// <summary>
        /// Sets a request's AcceptCode. For OnRevoking the request is also handed to the
        /// requester's section manager, which changes CurEmp_NO and CurSection. In that case -1
        /// means the employee summary was missing and -2 that no manager exists. Any other code
        /// changes AcceptCode alone.
        /// </summary>
        public int UpdateAcceptCode(int requestId, AcceptCodeEnum acceptCode, int empNo)
        {
            if (acceptCode == AcceptCodeEnum.OnRevoking)
            {
                var empRow = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo(empNo);
                if (empRow == null)
                {
                    return -1;
                }

                var curSection = empRow.Sec_No;
                var managerEmpNo = WorkFlowsDatabase.Instance.Sections.GetManagerOfSection(empNo, ref curSection);
                if (managerEmpNo > 0)
                {
                    var sql1 = string.Format(
                        "UPDATE WF_Requests SET AcceptCode = {0},CurEmp_NO = {1} , CurSection = {2} WHERE RequestId={3}",
                        (short)acceptCode, managerEmpNo, curSection, requestId);
                    return ExecuteNonQuery(CommandType.Text, sql1);
                }

                return -2;
            }

            var sql =
                string.Format("UPDATE WF_Requests SET AcceptCode = {0} WHERE RequestId={1}", (short)acceptCode,
                    requestId);
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        /// <summary>
        /// Convenience overload that sends an empty requested time and null IO time and tolerance.
        /// </summary>
        public bool AcceptRequest(bool isFinalApproved, double approvalByManagerEmpNo, int requestId,
            string managerIdea, short acceptCode, RequestRow request)
        {
            return AcceptRequest(isFinalApproved, approvalByManagerEmpNo, requestId, managerIdea, acceptCode, "",
                null, null, request);
        }

        /// <summary>
        /// Saves the decision through WF_RequestsAcceptRequest, then notifies. A negative result
        /// returns false with no notice. A null request saves the decision but skips all notices.
        /// SendMail runs only when the card type's SendEmail flag is set, while SendSms is called
        /// whenever a request is given and receives the card type's SendSms flag.
        /// </summary>
        public bool AcceptRequest(bool isFinalApproved, double approvalByManagerEmpNo, int requestId,
            string managerIdea, short acceptCode, string requestedTime, short? ioTime, int? tolerance,
            RequestRow request)
        {
            var retValue = ExecuteNonQuery("WF_RequestsAcceptRequest", isFinalApproved, approvalByManagerEmpNo,
                requestId, managerIdea, acceptCode, requestedTime, ioTime, tolerance);
            if (retValue < 0)
            {
                return false;
            }

            if (request == null)
            {
                return true;
            }

            var dr = WorkFlowsDatabase.Instance.WFCardType.Get(request.CardNo);
            if (dr.SendEmail)
            {
                SendMail(request, isFinalApproved, acceptCode);
            }
            SendSms(request, isFinalApproved, acceptCode, dr.SendSms);
            return true;
        }

        /// <summary>
        /// Runs WF_SetManagerKartabl with a single null argument and returns its affected-row
        /// count.
        /// </summary>
        public int SetManagerKartabl()
        {
            return ExecuteNonQuery("WF_SetManagerKartabl", null);
        }

        /// <summary>
        /// Passes section, new manager and old manager to WF_RequestChangeCurEmp_NO and returns its
        /// affected-row count.
        /// </summary>
        public int ChangeCurEmp_NO(int secNo, double managerEmpNo, double oldManagerEmpNo)
        {
            return ExecuteNonQuery("WF_RequestChangeCurEmp_NO", secNo, managerEmpNo, oldManagerEmpNo);
        }

        /// <summary>
        /// Gives one request a new holder and section and adds one to MoveUpCnt, counting NULL as
        /// 0. curSection is text written into the SQL as is, so it must be numeric. It is called
        /// only from MoveUp(RequestRow), after the history row is saved.
        /// </summary>
        private void MoveUp(double curEmpNo, string curSection, int requestId)
        {
            ExecuteNonQuery(CommandType.Text, string.Format("UPDATE WF_Requests SET CurEmp_NO = {0}, MoveUpCnt =ISNULL(MoveUpCnt,0)+1 , CurSection = {1} WHERE RequestId={2}", curEmpNo, curSection, requestId));
        }

        /// <summary>
        /// Records the taker's answer and returns true when at least one row changed. For an
        /// approval of a request with ActionId 16, RequestVisitorSelf.Accept runs first, so that
        /// step has already happened if the UPDATE then fails. Any exception is swallowed and
        /// reported as false.
        /// </summary>
        public bool TakerAccept(bool takerIsApproved, int requestId)
        {
            var retVale = false;
            try
            {
                if (takerIsApproved)
                {
                    var r = WorkFlowsDatabase.Instance.Requests.GetDataById(requestId);
                    if (r.ActionId == 16)
                    {
                        WorkFlowsDatabase.Instance.RequestVisitorSelf.Accept(r);
                    }
                }

                // The flag is written as 1 or 0 through Convert.ToByte, and TakerApprovedDate
                // takes the database server's GETDATE().
                retVale = ExecuteNonQuery(CommandType.Text,
                              "UPDATE WF_Requests SET TakerApprovedDate = GETDATE() , TakerIsApproved=" +
                              Convert.ToByte(takerIsApproved) + "  WHERE RequestId=" + requestId) > 0;
            }
            catch
            {
            }
            return retVale;
        }

        /// <summary>
        /// Hands every request in secNo started on or after startDate that is pending or carries
        /// AcceptCode 21 to the manager above. The managerEmpNo argument is the person whose
        /// manager is looked up, and it is then overwritten with that manager. If
        /// GetManagerOfSection leaves the section unchanged, 0 is returned without touching the
        /// table; otherwise the affected-row count is returned.
        /// </summary>
        public int MoveUpRequestForManagerNotExecuteRequest(int managerEmpNo, int secNo, DateTime startDate)
        {
            int curSection = secNo;
            managerEmpNo = WorkFlowsDatabase.Instance.Sections.GetManagerOfSection(managerEmpNo, ref curSection);
            if (curSection == secNo)
            {
                return 0;
            }

            string sql = "UPDATE WF_Requests SET " +
                         string.Format("    CurEmp_NO = {0} , ", managerEmpNo) +
                         string.Format("    CurSection={0} ", curSection) +
                         "WHERE " +
                         string.Format("    CurSection={0} AND ", secNo) +
                         "    StartDate>='" + startDate.ToString("yyyy-MM-dd",
                             CultureInfo.CreateSpecificCulture("en-US")) + "' AND " +
                         "" +
                         "    (IsFinalApproved IS NULL OR AcceptCode=21)";
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        #endregion
        #region Other

        /// <summary>
        /// Checks a duration against the card's WF_LimitValue and returns Seccess or LimitDuration.
        /// For day cards the limit applies to the amount already recorded (TotalValues from
        /// GetRequestDuration) plus the new duration. For other cards it applies to the new
        /// duration alone, read as hours.
        /// </summary>
        public RequestSaveErrorEnum EnoughLimitValue(int empNo, DateTime sdate, short cardNo, string duration)
        {
            var retVal = RequestSaveErrorEnum.Seccess;
            var card = WorkFlowsDatabase.Instance.Cards.GetDataByCardNo(cardNo);
            var isDay = Convert.ToBoolean(card["IsDay"]);
            var limitValue = Convert.ToInt32(card["WF_LimitValue"]);
            if (isDay)
            {
                // A non-numeric duration parses as 0, so only the existing total is checked. With
                // limit 10, TotalValues 8 and duration "3", the total is 11 and the result is
                // LimitDuration.
                int.TryParse(duration, out int iDuration);
                var drReq = GetRequestDuration(empNo, sdate, cardNo);
                var totalValue = drReq["TotalValues"].CastInt() + iDuration;
                if (totalValue > limitValue)
                {
                    retVal = RequestSaveErrorEnum.LimitDuration;
                }
            }

            else
            {
                // The padded text is read as two digits of hours then two of minutes. If it comes
                // back as "0230", the time is 2.5 hours, which exceeds a limit of 2.
                string paddedDuration = UtilitiesTools.ConvertToFourDigitNumber(duration);
                var time = new TimeSpan(paddedDuration.Substring(0, 2).CastInt(), paddedDuration.Substring(2, 2).CastInt(), 0);
                if (time.TotalHours > limitValue)
                {
                    retVal = RequestSaveErrorEnum.LimitDuration;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Checks a request against the parameter file's MaxYearlyEste and MaxMonthlyEste caps.
        /// When a cap is missing or exceeded it returns false and fills msg and remain with fixed
        /// texts. The yearly check comes first, then a check inside the period around startDate,
        /// then two split checks for requests that cross the period end.
        /// </summary>
        public bool CheckEsteh(int empNo, DateTime startDate, DateTime endDate, ref string remain, ref string msg)
        {
            // A start after the end fails at once and leaves msg and remain unchanged.
            if (startDate > endDate)
            {
                return false;
            }

            // The parameter file is loaded on first use and kept in the inherited CurrentParamFile
            // for later calls.
            if (CurrentParamFile == null)
            {
                CurrentParamFile = WorkFlowsDatabase.Instance.Parmfile.GetDataRow();
            }

            // A cap of zero or less counts as not configured and fails before any usage is read.
            if (CurrentParamFile.MaxYearlyEste <= 0)
            {
                msg = "سقف مرخصی استعلاجی سالیانه نامشخص می باشد";
                return false;
            }

            if (CurrentParamFile.MaxMonthlyEste <= 0)
            {
                msg = "سقف مرخصی استعلاجی ماهیانه نامشخص می باشد";
                return false;
            }

            // EstehDay is one more than endDate.DifDays(startDate). Anything over 31 fails
            // outright, whatever the monthly cap is, and remain quotes MaxMonthlyEste.
            int EstehDay = endDate.DifDays(startDate) + 1;
            if (EstehDay > 31)
            {
                msg = "مدت درخواست استعلاجی بیشتر از سقف مجاز ماهیانه است";
                remain = string.Format("سقف مجاز ماهیانه {0} روز می باشد.", CurrentParamFile.MaxMonthlyEste);
                return false;
            }

            // The yearly window runs from the first day of YearOf(startDate) to day 29 of month 12
            // of YearOf(endDate), built as text and parsed by ShDate.StrToDate. A request spanning
            // two years is therefore checked against both years together.
            var sYearDate = (startDate.YearOf()).ToString() + "/01/01";
            var eYearDate = (endDate.YearOf()).ToString() + "/12/29";

            var sYear = ShDate.StrToDate(sYearDate).Date;
            var eYear = ShDate.StrToDate(eYearDate).Date;
            // UsedMorMam with the fixed code 60 returns the amount already used. The yearly check
            // fails when used plus EstehDay exceeds the cap, and remain shows cap minus that sum,
            // which is then negative: a cap of 12 with 10 used and 4 asked reports -2.
            var usedMonday = WorkFlowsDatabase.Instance.MorMam.UsedMorMam(empNo, 60, sYear, eYear);
            //سالیانه
            if (CurrentParamFile.MaxYearlyEste < (usedMonday + EstehDay))
            {
                msg = "محدودیت سقف مجاز سالیانه";
                remain = string.Format("مانده مرخصی استعلاجی سالیانه برابر {0} روز می باشد.", CurrentParamFile.MaxYearlyEste - (usedMonday + EstehDay));
                return false;
            }

            // The period starts on day 1 when Bim1To30 is set and on Start_Day otherwise, and is
            // the one that holds startDate.
            var rDate = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(CurrentParamFile.Bim1To30 ? 1 : CurrentParamFile.Start_Day, startDate);
            // When the request ends inside that period, the period's usage plus EstehDay is tested
            // against the monthly cap. Passing this test does not return, so the checks below
            // still run.
            if (rDate[1] >= endDate)
            {
                //ماهیانه ماه کامل در مرز تاریخ         
                usedMonday = WorkFlowsDatabase.Instance.MorMam.UsedMorMam(empNo, 60, rDate[0], rDate[1]);
                if (CurrentParamFile.MaxMonthlyEste < (usedMonday + EstehDay))
                {
                    msg = "مدت درخواست استعلاجی بیشتر از سقف مجاز ماهیانه است";
                    remain = string.Format("مانده مرخصی استعلاجی ماهیانه برابر {0} روز می باشد.", CurrentParamFile.MaxMonthlyEste - (usedMonday + EstehDay));
                    return false;
                }
            }

            //کوچکتر از ماه کامل در مرز تاریخ
            int firstLenPart = rDate[1].DifDays(startDate) + 1;
            usedMonday = WorkFlowsDatabase.Instance.MorMam.UsedMorMam(empNo, 60, rDate[0], rDate[1]);
            if (CurrentParamFile.MaxMonthlyEste >= (usedMonday + firstLenPart))
            {
                int lastLenPart = endDate.DifDays(rDate[1]);
                usedMonday = WorkFlowsDatabase.Instance.MorMam.UsedMorMam(empNo, 60, rDate[0].AddMonths(1), rDate[1].AddMonths(1));
                if (CurrentParamFile.MaxMonthlyEste < (usedMonday + lastLenPart))
                {
                    msg = "مدت درخواست استعلاجی بیشتر از سقف مجاز ماهیانه است";
                    remain = string.Format("مانده مرخصی استعلاجی ماهیانه برابر {0} روز می باشد.", CurrentParamFile.MaxMonthlyEste - (usedMonday + EstehDay));
                    return false;
                }
            }

            // A second measure runs from the period end to endDate and repeats the next-period
            // test when that part fits. Only a request that clears every test reaches true.
            int secondLenPart = rDate[1].DifDays(endDate) + 1;
            usedMonday = WorkFlowsDatabase.Instance.MorMam.UsedMorMam(empNo, 60, rDate[1], endDate);
            if (CurrentParamFile.MaxMonthlyEste >= (usedMonday + secondLenPart))
            {
                int lastLenPart = endDate.DifDays(rDate[1]);
                usedMonday = WorkFlowsDatabase.Instance.MorMam.UsedMorMam(empNo, 60, rDate[0].AddMonths(1),
                    rDate[1].AddMonths(1));
                if (CurrentParamFile.MaxMonthlyEste < (usedMonday + lastLenPart))
                {
                    msg = "مدت درخواست استعلاجی بیشتر از سقف مجاز ماهیانه است";
                    remain = string.Format("مانده مرخصی استعلاجی ماهیانه برابر {0} روز می باشد.", CurrentParamFile.MaxMonthlyEste - (usedMonday + EstehDay));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Counts requests of one card overlapping the given days, split by approval state, with
        /// requestId and the branch passed to WF_RequestsIsExist. Each count is read separately, so
        /// a missing group, a null table or an unreadable cnt zeroes only that count.
        /// </summary>
        public RequestExistCountRow RequestsDailyIsExist(DateTime startDate, DateTime endDate, int empNo,
            short cardNo, int requestId)
        {
            // The start is set to midnight and the end to 23:59, but both are then passed as
            // .Date, so the procedure receives midnight for both days.
            var sDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            var eDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 0);
            var tbl = ExecuteDataTable("WF_RequestsIsExist", sDate.Date, eDate.Date, empNo, cardNo, CurrentUserInfo.BranchCode,
                requestId);
            var row = new RequestExistCountRow();
            try
            {
                // Select returns the matching rows and [0] takes the first, so one row per
                // approval state with its cnt is expected; no match throws
                // IndexOutOfRangeException, which the catch turns into 0.
                row.NullCount = tbl.Select("IsFinalApproved is null")[0]["cnt"].CastInt();
            }
            catch
            {
                row.NullCount = 0;
            }

            try
            {
                row.TrueCount = tbl.Select("IsFinalApproved=1")[0]["cnt"].CastInt();
            }
            catch
            {
                row.TrueCount = 0;
            }

            try
            {
                row.FalseCount = tbl.Select("IsFinalApproved=0")[0]["cnt"].CastInt();
            }
            catch
            {
                row.FalseCount = 0;
            }

            try
            {
                // This count is cnt of the first row that is either NULL or 1, not the sum of both
                // groups. With a NULL row of 2 and a true row of 3, it reports whichever row the
                // table lists first.
                row.NullTrueCount = tbl.Select("IsFinalApproved is null or IsFinalApproved=1")[0]["cnt"].CastInt();
            }
            catch
            {
                row.NullTrueCount = 0;
            }

            return row;
        }

        /// <summary>
        /// Counts in the same way as the card overload, from WF_RequestsDailyIsExist, which takes
        /// no card number and gets requestId before the branch code.
        /// </summary>
        public RequestExistCountRow RequestsDailyIsExist(DateTime startDate, DateTime endDate, int empNo,
            int requestId)
        {
            var sDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
            var eDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 0);
            var tbl = ExecuteDataTable("WF_RequestsDailyIsExist", sDate.Date, eDate.Date, empNo, requestId, CurrentUserInfo.BranchCode);
            var row = new RequestExistCountRow();
            try
            {
                row.NullCount = tbl.Select("IsFinalApproved is null")[0]["cnt"].CastInt();
            }
            catch
            {
                row.NullCount = 0;
            }

            try
            {
                row.TrueCount = tbl.Select("IsFinalApproved=1")[0]["cnt"].CastInt();
            }
            catch
            {
                row.TrueCount = 0;
            }

            try
            {
                row.FalseCount = tbl.Select("IsFinalApproved=0")[0]["cnt"].CastInt();
            }
            catch
            {
                row.FalseCount = 0;
            }

            try
            {
                row.NullTrueCount = tbl.Select("IsFinalApproved is null or IsFinalApproved=1")[0]["cnt"].CastInt();
            }
            catch
            {
                row.NullTrueCount = 0;
            }

            return row;
        }

        /// <summary>
        /// Produces the same four counts from WF_RequestsIsExistByAction for one day, action and
        /// time window; unlike the daily and hourly checks, no branch code is sent.
        /// </summary>
        public RequestExistCountRow RequestsIsExistByAction(DateTime startDate, int empNo, int actionId, int startTime,
                  int? endTime, int requestId)
        {
            var Days = ExecuteDataTable("WF_RequestsIsExistByAction", startDate, empNo, actionId, startTime, endTime,
                requestId);
            var row = new RequestExistCountRow();
            try
            {
                row.NullCount = Days.Select("IsFinalApproved is null")[0]["cnt"].CastInt();
            }
            catch
            {
                row.NullCount = 0;
            }

            try
            {
                row.TrueCount = Days.Select("IsFinalApproved=1")[0]["cnt"].CastInt();
            }
            catch
            {
                row.TrueCount = 0;
            }

            try
            {
                row.FalseCount = Days.Select("IsFinalApproved=0")[0]["cnt"].CastInt();
            }
            catch
            {
                row.FalseCount = 0;
            }

            try
            {
                row.NullTrueCount = Days.Select("IsFinalApproved is null or IsFinalApproved=1")[0]["cnt"].CastInt();
            }
            catch
            {
                row.NullTrueCount = 0;
            }

            return row;
        }

        /// <summary>
        /// Produces the same four counts for hourly requests from WF_RequestsHourlyIsExist.
        /// </summary>
        public RequestExistCountRow RequestsHourlyIsExist(DateTime startDate, double empNo, int startTime, int? endTime, int requestId)
        {
            // endTime is set to 0 before the call, so the procedure always receives 0 whatever the
            // caller passed.
            endTime = 0;
            var Days = ExecuteDataTable("WF_RequestsHourlyIsExist", startDate, empNo, startTime, endTime, requestId, CurrentUserInfo.BranchCode);
            var row = new RequestExistCountRow();
            try
            {
                // Convert.ToInt32 throws on a DBNull cnt, and the catch turns that into 0.
                row.NullCount = Convert.ToInt32(Days.Select("IsFinalApproved is null")[0]["cnt"]);
            }
            catch
            {
                row.NullCount = 0;
            }

            try
            {
                row.TrueCount = Convert.ToInt32(Days.Select("IsFinalApproved=1")[0]["cnt"]);
            }
            catch
            {
                row.TrueCount = 0;
            }

            try
            {
                row.FalseCount = Convert.ToInt32(Days.Select("IsFinalApproved=0")[0]["cnt"]);
            }
            catch
            {
                row.FalseCount = 0;
            }

            try
            {
                row.NullTrueCount = Convert.ToInt32(Days.Select("IsFinalApproved is null or IsFinalApproved=1")[0]["cnt"]);
            }
            catch
            {
                row.NullTrueCount = 0;
            }

            return row;
        }

        /// <summary>
        /// Returns the employee's pending requests on one card (303 unless given) whose range
        /// overlaps the given one. The test is that DATEDIFF in days from dbo.MaxDate of the two
        /// starts to dbo.MinDate of the two ends is zero or more.
        /// </summary>
        public DataTable ExistRequestOverLab(int empNo, DateTime startDate, DateTime endDate, int cardNo = 303)
        {
            var sql = string.Format(
                    "SELECT wr.* FROM WF_Requests AS wr WHERE wr.Card_No={3} " +
                    " AND wr.IsFinalApproved IS NULL AND DATEDIFF(DAY,dbo.MaxDate('{0}',wr.StartDate),dbo.MinDate('{1}',wr.EndDate))>=0" +
                    "AND wr.Emp_No={2}",
                    startDate.ToString(@"yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")),
                    endDate.ToString(@"yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US")),
                    empNo, cardNo);
            return ExecuteDataTable(CommandType.Text, sql);
        }

        /// <summary>
        /// Returns the per-period totals the monthly checks add up, from WF_IsManagerAccess with
        /// employee, card type, day flag, period start, Start_Day and a trailing 0. When WfCardType
        /// is 5 it returns null without touching the database.
        /// </summary>
        public DataSet IsManagerAccess(RequestRowForAccept reqRow, DateTime startPeriod)
        {
            if (reqRow.WfCardType == 5) // اضافه کار
            {
                return null;
            }

            var wfMonLimitReq = ExecuteDataset("WF_IsManagerAccess",
                reqRow.EmpNo,
                reqRow.WfCardType,
                reqRow.IsDay,
                startPeriod,
                CurrentParamFile.Start_Day,
                0);
            return wfMonLimitReq;
        }

        /// <summary>
        /// Posts every NotExecute request of this employee through SaveToZaltaVel. The start date is
        /// never later than one month ago, so at least a month back is always covered. Messages
        /// from each post are not collected.
        /// </summary>
        public void ManageNotExecuteRequest(DateTime startDate, int currentEmpNo)
        {
            if (startDate > DateTime.Now.AddMonths(-1))
            {
                startDate = DateTime.Now.AddMonths(-1);
            }

            // The list is loaded through the shared WorkFlowsDatabase.Instance, as is each post
            // below.
            var tbl = WorkFlowsDatabase.Instance.Requests.GetNotExecute(startDate, currentEmpNo);
            foreach (
                var reqInc in
                    tbl.Rows.Cast<DataRow>().Select(dr => new RequestRow(dr)))
            {
                string msg;
                // Each row becomes a RequestRow and is posted with its own ApprovalByManagerEmpNo
                // as the approver; currentEmpNo only selects which requests are loaded.
                WorkFlowsDatabase.Instance.Requests.SaveToZaltaVel(reqInc, reqInc.ApprovalByManagerEmpNo, "WF", out msg);
            }
        }

        /// <summary>
        /// Overwrites CurEmp_NO and CurSection of one request and returns the affected-row count;
        /// curEmpNo is written with its default ToString.
        /// </summary>
        public int RepairRequest(double curEmpNo, int curSection, int requestId)
        {
            string sql = "UPDATE WF_Requests SET CurEmp_NO = " + curEmpNo + " , CurSection = " + curSection +
                         " WHERE RequestId=" + requestId;
            return ExecuteNonQuery(CommandType.Text, sql);
        }

        /// <summary>
        /// Re-routes every request from GetNeedRepairRequest. The new holder is the section's
        /// ManagerEmp_No when it is set and at least 1. Otherwise GetManagerOfSection is asked for
        /// the requester's manager, and the section it leaves in curSecNo is saved with it.
        /// </summary>
        public void RepairRequest()
        {
            foreach (DataRow dr in GetNeedRepairRequest().Rows)
            {
                int curSecNo = Convert.ToInt32(dr["SEC_NO"]);
                int requestId = Convert.ToInt32(dr["RequestId"]);
                double curEmpNo;
                if (dr["ManagerEmp_No"] is DBNull || Convert.ToDouble(dr["ManagerEmp_No"]) < 1)
                {
                    var empNo = Convert.ToInt32(dr["EMP_NO"]);
                    curEmpNo = WorkFlowsDatabase.Instance.Sections.GetManagerOfSection(empNo, ref curSecNo);
                }
                else
                {
                    curEmpNo = Convert.ToDouble(dr["ManagerEmp_No"]);
                }

                WorkFlowsDatabase.Instance.Requests.RepairRequest(curEmpNo, curSecNo, requestId);
            }
        }

        /// <summary>
        /// Moves a request one level above its holder, records the move in the MoveUp history, then
        /// updates the request. It returns false only when the next manager found is the current
        /// holder. Every other path returns true, including when no manager was found or the
        /// history insert failed and nothing changed.
        /// </summary>
        public bool MoveUp(RequestRow reqInc)
        {
            string managerSecNo = reqInc.CurSection.ToString();
            int managerEmpNo = WorkFlowsDatabase.Instance.Sections.GetManagerOfParentSection(reqInc.CurEmpNo, ref managerSecNo);
            // If the parent lookup kept the same section but returned someone other than the
            // holder, a second lookup starts from that person.
            if (reqInc.CurSection.ToString() == managerSecNo && managerEmpNo != reqInc.CurEmpNo)
            {
                managerEmpNo = WorkFlowsDatabase.Instance.Sections.GetManagerOfParentSection(managerEmpNo, ref managerSecNo);
            }
            if (managerEmpNo == reqInc.CurEmpNo)
            {
                return false;
            }

            // A conferment for the target manager, the request's action and the new section
            // replaces the target with the EMP_NO it names.
            var conferment = WorkFlowsDatabase.Instance.Conferment.GetConferment(managerEmpNo,
                (int)reqInc.GetAction(), Convert.ToInt32(managerSecNo));
            if (conferment != null)
            {
                managerEmpNo = Convert.ToInt32(conferment["EMP_NO"]);
            }

            if (managerEmpNo > 0)
            {
                // The request is changed only after the history insert reports success, so both
                // records change together or not at all.
                if (WorkFlowsDatabase.Instance.MoveUp.Insert(reqInc.RequestId,
                        reqInc.CurEmpNo,
                        managerEmpNo, reqInc.CardNo, reqInc.CurSection, Convert.ToDouble(managerSecNo)))
                {
                    WorkFlowsDatabase.Instance.Requests.MoveUp(
                        managerEmpNo,
                        managerSecNo, reqInc.RequestId);
                }
            }

            return true;
        }

        /// <summary>
        /// Posts an approved request through DataFile, MorMam, Overs or EmpGrps, then marks it
        /// accepted, and returns whether that final AcceptRequest succeeded. Every failure returns
        /// false with msg as the request id, a '#', then the text, for example "812#..." for
        /// request 812. The path is chosen in order: ActionId 16, revocation, pending parallel
        /// approval, then one case per action.
        /// </summary>
        public bool SaveToZaltaVel(RequestRow reqInc, double currentEmpNo, string userPassword, out string msg)
        {
            msg = string.Empty;
            DtoDataFile dtoDataFile = null;
            var acceptCode = AcceptCodeEnum.AcceptByManager;
            // isDay is used only by the revoke branch.
            var isDay = Convert.ToBoolean(reqInc.IsDay);
            // For ActionId 16 the request is accepted first, and RequestVisitorSelf.Accept runs
            // only after that succeeds; nothing is posted.
            if (reqInc.ActionId == 16) // Visitor Accept
            {
                var ret = WorkFlowsDatabase.Instance.Requests.AcceptRequest(true, currentEmpNo, reqInc.RequestId, "",
                            (short)acceptCode, reqInc);
                if (ret)
                {
                    WorkFlowsDatabase.Instance.RequestVisitorSelf.Accept(reqInc);
                }

                return ret;
            }

            // A request marked OnRevoking gets a Revoke state row, and its postings are undone.
            // RevokeRequest returns a failure count, so true means no failures. The state row is
            // written before the undo and is not removed if the undo fails.
            if (reqInc.AcceptCode == (short)AcceptCodeEnum.OnRevoking)
            {
                WorkFlowsDatabase.Instance.RequestState.Insert(reqInc.RequestId, AcceptCodeEnum.Revoke,
                    reqInc.CurEmpNo);

                return WorkFlowsDatabase.Instance.Requests.RevokeRequest(reqInc, isDay, ref dtoDataFile,
                    currentEmpNo, ref msg) < 1;
            }

            // While parallel approval is needed nothing is posted. The request is accepted with
            // the ParallelApproval code and an empty duration, and msg already holds a notice even
            // though the call can still return true.
            if (WorkFlowsDatabase.Instance.ParallelApprove.IsNeedParallelApproved(reqInc.RequestId))
            {
                acceptCode = AcceptCodeEnum.ParallelApproval;
                msg = reqInc.RequestId + "#" + "نیاز به تایید کارشناس دارد";
            }
            else
            {
                // cardNo starts as the request's card and may be rewritten by the Hourly
                // adjustment or by UpdateTimeStatus, which takes it by ref.
                short cardNo = reqInc.CardNo;
                switch (reqInc.GetAction())
                {
                    case ActionEnum.Operation:
                        // Operation needs an existing entry at StartHour on that day, and fails
                        // without one. EndHour below 1 deletes that entry. Otherwise the entry is
                        // moved to EndHour with Duration as its length; an empty Duration counts
                        // as 0 and non-numeric text makes Int16.Parse throw.
                        var operationData = WorkFlowsDatabase.Instance.DataFile.GetData(reqInc.EmpNo, reqInc.StartDate,
                            (short)reqInc.StartHour);
                        if (operationData != null)
                        {
                            if (reqInc.EndHour < 1)
                            {
                                if (!WorkFlowsDatabase.Instance.DataFile.Delete(reqInc.StartDate,
                                    (short)reqInc.StartHour, reqInc.EmpNo, ref msg))
                                {
                                    msg = reqInc.RequestId + "#" + msg;
                                    return false;
                                }
                            }
                            else if (!WorkFlowsDatabase.Instance.DataFile.UpdateByModify(operationData.Date.ToDateTime(),
                                (short)reqInc.StartHour, (short)reqInc.EndHour, reqInc.EmpNo,
                                reqInc.Duration == "" ? (short)0 : Int16.Parse(reqInc.Duration), true, ref msg))
                            {
                                msg = reqInc.RequestId + "#" + msg;
                                return false;
                            }
                        }
                        else
                        {
                            msg = reqInc.RequestId + "#" + "در تاریخ " + reqInc.StartDate.ToPersianDate() +
                                  " ترددی برای " +
                                  reqInc.FullName + " وجود ندارد";
                            return false;
                        }

                        break;
                    case ActionEnum.Taghsim:
                        // Taghsim needs a positive Duration as read by CastInt; 0 or less fails
                        // before anything is written. The MorMam insert uses the fixed code 7 and
                        // the Persian date as an int.
                        int duration = reqInc.Duration.CastInt();
                        if (duration <= 0)
                        {
                            msg = reqInc.RequestId + "#" + "مقدار مدت نامجاز می باشد ";
                            return false;
                        }

                        if (WorkFlowsDatabase.Instance.MorMam.Insert(reqInc.EmpNo,
                            reqInc.StartDate.Date.ToPersianDateInt(), null, 7, reqInc.Description, ref msg, duration) == null)
                        {
                            #region fail message
                            if (msg.IsNullOrEmpty())
                            {
                                msg = reqInc.RequestId + "#" +
                                        reqInc.Title + " برای " +
                                        reqInc.FullName + "در برنامه حضور غیاب اعمال نشد!!";
                            }
                            else
                            {
                                msg = reqInc.RequestId + "#" + msg;
                            }
                            #endregion
                            return false;
                        }

                        break;
                    case ActionEnum.Over:
                        // A non-numeric Duration is posted as 0 because TryParse leaves ii at 0.
                        // Without an EndDate nothing is posted and the request goes straight to
                        // acceptance; otherwise a failed Overs.Insert fails the request.
                        int.TryParse(reqInc.Duration, out int ii);
                        if (!reqInc.EndDate.HasValue || WorkFlowsDatabase.Instance.Overs.Insert(ref msg,
                            reqInc.EmpNo, reqInc.StartDate, reqInc.EndDate.Value, ii, reqInc.EndHour,
                            reqInc.StartHour))
                        {
                            break;
                        }

                        if (msg.IsNullOrEmpty())
                        {
                            msg = reqInc.RequestId + "#" + reqInc.Title + " برای " +
                                  reqInc.FullName + "در برنامه حضور غیاب اعمال نشد!!";
                        }
                        else
                        {
                            msg = reqInc.RequestId + "#" + reqInc.Title + " برای " + reqInc.FullName + " " + msg;
                        }

                        return false;
                    case ActionEnum.OverWork:
                        // OverWork likewise posts only when EndDate is set, and a missing EndDate
                        // is accepted without posting.
                        if (reqInc.EndDate.HasValue &&
                            !WorkFlowsDatabase.Instance.Overs.SaveOutOfWork(ref msg,
                                reqInc.EmpNo, reqInc.StartDate, reqInc.EndDate.Value, reqInc.StartHour))
                        {
                            if (msg.IsNullOrEmpty())
                            {
                                msg = reqInc.RequestId + "#" + reqInc.Title + " برای " +
                                      reqInc.FullName +
                                      "در برنامه حضور غیاب اعمال نشد!!";
                            }
                            else
                            {
                                msg = reqInc.RequestId + "#" + reqInc.Title + " برای " + reqInc.FullName +
                                      " " + msg;
                            }

                            return false;
                        }

                        break;
                    case ActionEnum.Transfer:
                        // Transfer writes a group change at EndHour with Duration parsed by
                        // Int16.Parse, so Duration must be a number in short range or the call
                        // throws.
                        if (
                            !WorkFlowsDatabase.Instance.EmpGrps.Insert(reqInc.EmpNo,
                                reqInc.StartDate, (short)reqInc.EndHour, Int16.Parse(reqInc.Duration)))
                        {
                            msg = reqInc.RequestId + "#" + "در برنامه حضور غیاب اعمال نشد!! ";
                            return false;
                        }

                        break;
                    case ActionEnum.Hourly:
                        // Hourly posts one DataFile entry at StartHour with the card and duration
                        // chosen below.
                        string dataDuration = reqInc.Duration;

                        #region TimeAdjust
                        // For card 100 the card number written is taken from Duration and the
                        // duration written becomes "0". For card 305 the card written is 0 and
                        // Duration is kept.
                        if (reqInc.CardNo == 100)
                        {
                            cardNo = reqInc.Duration == ""
                                ? (short)0
                                : Int16.Parse(reqInc.Duration);
                            dataDuration = "0";
                        }
                        else if (reqInc.CardNo == 305)
                        {
                            cardNo = 0;
                        }

                        #endregion

                        string fbMsg = string.Empty;
                        if (
                            !WorkFlowsDatabase.Instance.DataFile.Insert(cardNo, reqInc.StartDate,
                                (short)reqInc.StartHour, reqInc.EmpNo, dataDuration, ref fbMsg))
                        {
                            msg = reqInc.RequestId + "#" + fbMsg;
                            return false;
                        }

                        break;
                    case ActionEnum.Daily:
                        // Daily refuses when MorMam already reports records for the employee in
                        // the range. Without an EndDate this check is skipped and the insert alone
                        // decides.
                        if (reqInc.EndDate != null)
                        {
                            if (
                                WorkFlowsDatabase.Instance.MorMam.GetDataByEmpNo(reqInc.StartDate, reqInc.EndDate.Value,
                                    reqInc.EmpNo) > 0)
                            {
                                msg = reqInc.RequestId + "#" +
                                      "در تاریخ " + reqInc.StartDate.ToPersianDate() +
                                      " درخواست روزانه برای " + reqInc.FullName + " وجود دارد.";
                                return false;
                            }
                        }

                        int days = 0;
                        // A null result from MorMam.Insert means failure, with any detail left in
                        // msg; days is filled by the call but checked only in the Leave case.
                        if (WorkFlowsDatabase.Instance.MorMam.Insert(reqInc, ref days, ref msg) == null)
                        {
                            if (msg.IsNullOrEmpty())
                            {
                                msg = reqInc.RequestId + "#" + "مشکل ثبت در حضور و غیاب";
                            }
                            else
                            {
                                msg = reqInc.RequestId + "#" + msg;
                            }

                            return false;
                        }

                        break;
                    case ActionEnum.Leave:
                        days = 0;
                        // Leave checks days only after the insert returned non-null. Then -2 or -3
                        // still fails the request, each with its own fixed message.
                        if (WorkFlowsDatabase.Instance.MorMam.Insert(reqInc, ref days, ref msg) == null)
                        {
                            if (msg.IsNullOrEmpty())
                            {
                                msg = reqInc.RequestId + "#" + "مشکل ثبت در حضور و غیاب";
                            }
                            else
                            {
                                msg = reqInc.RequestId + "#" + msg;
                            }

                            return false;
                        }

                        if (days == -2)
                        {
                            msg = reqInc.RequestId + "#" + "گروه چرخشي براي گروه جاری تعريف نشده";
                            return false;
                        }

                        if (days == -3)
                        {
                            msg = reqInc.RequestId + "#" + "گروه چرخشي براي " + reqInc.FullName +
                                  " تعريف نشده";
                            return false;
                        }

                        break;


                    case ActionEnum.Shift:
                    case ActionEnum.Shit:
                    case ActionEnum.ManualTraffic:
                        // Shift and ManualTraffic update the entry's time status and may fill
                        // dtoDataFile. A false result does not stop acceptance. If cardNo came
                        // back as -1, no entry was in the window and the code becomes
                        // AcceptTraffic; any other failure gives RefusedDueToDutyFor. The request
                        // is still accepted below with that code and msg.
                        if (WorkFlowsDatabase.Instance.DataFile.UpdateTimeStatus(reqInc.StartDate.Date,
                            (short)reqInc.StartHour,
                            reqInc.EmpNo, ref cardNo, ref dtoDataFile, reqInc.Duration, ref msg) == false)
                        {
                            if (cardNo == -1)
                            {
                                acceptCode = AcceptCodeEnum.AcceptTraffic;
                                msg = reqInc.RequestId + "#" + "در تاریخ " + reqInc.StartDate.ToPersianDate() +
                                  " ترددی در بازه درخواستی برای " + reqInc.FullName + " وجود ندارد";
                            }
                            else
                            {
                                acceptCode = AcceptCodeEnum.RefusedDueToDutyFor;
                                if (msg.IsNullOrEmpty())
                                {
                                    msg = reqInc.RequestId + "#" + "در برنامه حضور غیاب ثبت نشد!!";
                                }
                                else
                                {
                                    msg = reqInc.RequestId + "#" + msg;
                                }
                            }
                        }

                        break;
                }
            }

            var isAccept = false;
            var reqduration = reqInc.Duration;
            // Under parallel approval the duration argument is emptied.
            if (acceptCode == AcceptCodeEnum.ParallelApproval)
            {
                reqduration = string.Empty;
            }

            // dtoDataFile is filled only by UpdateTimeStatus in the shift cases. When present, its
            // Time as a short and the parameter file's WF_Tolerance go with the acceptance;
            // otherwise both are null.
            if (dtoDataFile != null)
            {
                isAccept = WorkFlowsDatabase.Instance.Requests.AcceptRequest(true, currentEmpNo, reqInc.RequestId,
                        "",
                        (short)acceptCode, reqduration,
                        Convert.ToInt16(dtoDataFile.Time),
                        CurrentParamFile.WF_Tolerance, reqInc);
            }
            else
            {
                isAccept = WorkFlowsDatabase.Instance.Requests.AcceptRequest(true, currentEmpNo, reqInc.RequestId,
                        "",
                        (short)acceptCode, reqduration,
                        null, null, reqInc);
            }

            return isAccept;
        }

        /// <summary>
        /// Undoes what SaveToZaltaVel posted for each action and returns the number of steps that
        /// failed. The request is marked ExecutedExceptRevoked only when that count is 0, and a
        /// failed marking adds one more failure.
        /// </summary>
        public int RevokeRequest(RequestRow reqInc, bool isDay, ref DtoDataFile dtoDataFile, double currentEmpNo, ref string msg)
        {
            // actionCount counts failed undo steps. Actions without a case here, such as Taghsim
            // and Transfer, undo nothing and count nothing.
            var actionCount = 0;
            int amount;
            switch (reqInc.GetAction())
            {
                case ActionEnum.Operation:
                    // The entry is looked up at EndHour. With EndHour below 1, an entry is
                    // re-created at StartHour with card 0 and the request's Duration. Otherwise
                    // the entry is moved from EndHour back to StartHour with length 0. No entry
                    // found counts as one failure.
                    var dtoData = WorkFlowsDatabase.Instance.DataFile.GetDataByDateAndTime(reqInc.EmpNo,
                        reqInc.StartDate, (short)reqInc.EndHour);
                    if (dtoData != null)
                    {
                        if (reqInc.EndHour < 1)
                        {
                            string insertMsg = string.Empty;
                            if (!WorkFlowsDatabase.Instance.DataFile.Insert(0, reqInc.StartDate, (short)reqInc.StartHour, reqInc.EmpNo, reqInc.Duration, ref insertMsg))
                            {
                                actionCount++;
                            }
                        }

                        else if (
                            !WorkFlowsDatabase.Instance.DataFile.UpdateByModify(dtoData.Date.ToDateTime(),
                                (short)reqInc.EndHour, (short)reqInc.StartHour, reqInc.EmpNo, 0, true, ref msg))
                        {
                            actionCount++;
                        }
                    }
                    else
                    {
                        actionCount++;
                    }

                    break;
                case ActionEnum.ManualTraffic:
                    // ManualTraffic, like Shift below, resets the time status, and its result is
                    // never counted as a failure.
                    WorkFlowsDatabase.Instance.DataFile.UpdateZerroTimeStatus(reqInc.StartDate.Date, (short)reqInc.StartHour, reqInc.EmpNo, ref msg);
                    break;
                case ActionEnum.OverWork:
                    // Overtime records are deleted for the request's date range; without an
                    // EndDate nothing can be deleted and that counts as a failure.
                    if (reqInc.EndDate != null)
                    {
                        if (
                            !WorkFlowsDatabase.Instance.Overs.DeleteOutOfCard(reqInc.EmpNo,
                                reqInc.StartDate, reqInc.EndDate.Value))
                        {
                            actionCount++;
                        }
                    }
                    else
                    {
                        actionCount++;
                    }

                    break;
                case ActionEnum.Over:
                    if (reqInc.EndDate != null)
                    {
                        if (!WorkFlowsDatabase.Instance.Overs.Delete(reqInc.EmpNo,
                            reqInc.StartDate, reqInc.EndDate.Value))
                        {
                            actionCount++;
                        }
                    }
                    else
                    {
                        actionCount++;
                    }

                    break;

                case ActionEnum.Hourly:
                    if (
                        !WorkFlowsDatabase.Instance.DataFile.Delete(reqInc.StartDate, (short)reqInc.StartHour,
                            reqInc.EmpNo, ref msg))
                    {
                        actionCount++;
                    }

                    break;
                // Leave and Daily delete MorMam rows for the request's card. If a
                // parallel-approval record exists, its Duration sets the span: amount 3 deletes
                // StartDate through StartDate plus 2 days. A record with a NULL or non-positive
                // Duration deletes nothing and counts nothing.
                case ActionEnum.Leave:
                case ActionEnum.Daily:
                    var odRow =
                        WorkFlowsDatabase.Instance.RequestParallelApproval.GetApprove(reqInc.RequestId);
                    const int sortFactor = 1;
                    if (odRow != null)
                    {
                        if (!(odRow["Duration"] is DBNull))
                        {
                            int.TryParse(odRow["Duration"].ToString(), out amount);
                            if (amount > 0)
                            {
                                var eDate = reqInc.StartDate.AddDays(amount - sortFactor);
                                if (
                                    !WorkFlowsDatabase.Instance.MorMam.Delete(reqInc.EmpNo, reqInc.CardNo,
                                        reqInc.StartDate.ToPersianDateInt(), eDate.ToPersianDateInt()))
                                {
                                    actionCount++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a parallel-approval record the whole range up to EndDate is
                        // deleted; a null EndDate deletes nothing and is not counted.
                        if (reqInc.EndDate != null)
                        {
                            if (
                                !WorkFlowsDatabase.Instance.MorMam.Delete(reqInc.EmpNo, reqInc.CardNo,
                                    reqInc.StartDate.ToPersianDateInt(),
                                    reqInc.EndDate.Value.ToPersianDateInt()))
                            {
                                actionCount++;
                            }
                        }
                    }

                    break;
                case ActionEnum.Shift:
                case ActionEnum.Shit:
                    WorkFlowsDatabase.Instance.DataFile.UpdateZerroTimeStatus(reqInc.StartDate.Date, (short)reqInc.StartHour, reqInc.EmpNo, ref msg);
                    break;
            }

            // Only when every undo step succeeded is the request marked with the Revoke code,
            // approved in the name of its current holder CurEmpNo; if that marking fails, one more
            // failure is counted.
            if (actionCount == 0)
            {
                if (
                    !WorkFlowsDatabase.Instance.Requests.AcceptRequest(true, reqInc.CurEmpNo, reqInc.RequestId, "",
                        (short)AcceptCodeEnum.Revoke,
                        reqInc))
                {
                    actionCount++;
                }
            }

            return actionCount;
        }

        /// <summary>
        /// Decides whether the current approver may accept a request and returns an AccessToApprove
        /// with flags, limits, usage and an error text. An OnRevoking request returns at once with
        /// the month and section flags true and both section values -1. Otherwise four checks run
        /// in order: the per-request manager limit, the monthly and section limits for the period
        /// holding StartDate, the in-out count for hourly requests on cards below 300, and a
        /// scaling of Limited for day requests that run past the period end.
        /// </summary>
        public AccessToApprove HaveAccessToApprove(RequestRowForAccept reqRow, DataTable lmRows)
        {
            AccessToApprove ap = new AccessToApprove
            {
                HaveAccessPerMonth = true,
                HaveAccessPerMonthAndSection = true,
                LimitedSection = -1,
                UsedSection = -1
            };
            if (reqRow.AcceptCode == (int)AcceptCodeEnum.OnRevoking)
            {
                return ap;
            }

            // lmRows may be null, in which case the limits are read from the database.
            var lmRow = GetAccessManager(reqRow.EmpNo, reqRow.CurSection, reqRow.ManagerEmpNo, lmRows);
            // This replaces the object built above, so its defaults no longer apply after this
            // line.
            ap = HaveAccessLimitManagerPerRequest(lmRow, reqRow.WfCardType, reqRow.CardNo, reqRow.DurationInt,
                reqRow.StartHour, reqRow.EndHour);
            if (ap.HaveAccessPerManager == false)
            {
                return ap;
            }

            var ePeriod = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(CurrentParamFile.Start_Day, reqRow.StartDate);

            ap = HaveAccessLimitManagerPerMonthAndSection(lmRow, reqRow, ap, ePeriod);
            if (ap.HaveAccessPerManager && ap.HaveAccessPerMonth && ap.HaveAccessPerMonthAndSection &&
                reqRow.ActionId == (int)ActionEnum.Hourly && reqRow.CardNo < 300)
            {
                // The in-out check builds a fresh AccessToApprove, so Limited, Used and
                // ErrorMessage from the monthly check are replaced. IsMultiType marks results that
                // come from this second check.
                ap = HaveAccessSIO(lmRow, reqRow, ePeriod[0], ePeriod[1]);
                ap.IsMultiType = true;
            }

            // For a day request ending after the period end, if Limited is under 30 and twice
            // Limited is still below the request's span in days, the result is returned unchanged;
            // Limited 5 and a 20-day span is such a case. Otherwise Limited is multiplied by
            // GetMonthCount's period count, so Limited 10 over two periods becomes 20.
            if (reqRow.IsDay && (reqRow.EndDate != null && ePeriod[1] < reqRow.EndDate))
            {
                if (ap.Limited < 30 && ap.Limited * 2 < (int)((DateTime)reqRow.EndDate - reqRow.StartDate).TotalDays)
                {
                    return ap;
                }

                int mCount = reqRow.StartDate.GetMonthCount((DateTime)reqRow.EndDate, CurrentParamFile.Start_Day);
                ap.Limited *= mCount;
            }

            return ap;
        }

        /// <summary>
        /// Picks the manager-limit row. Rows from lmRows for the request's section are used when
        /// any exist; otherwise LimitedManager.GetData is asked for that section and
        /// reqRowCurEmpNo. When the current user is not reqRowCurEmpNo but is named in the
        /// requester's WF_SpecialKartabl, that user's own limits from GetDataForOtherManager
        /// replace either result.
        /// </summary>
        public LimitedManagerRow GetAccessManager(int reqRowEmpNo, int reqRowCurSection, int reqRowCurEmpNo, DataTable lmRows)
        {
            LimitedManagerRow lmRow;
            // With a null lmRows the null-conditional leaves fRow null and the database path is
            // taken; the filter runs a second time on the next branch to build the row.
            DataRow[] fRow = lmRows?.Select("Sec_No=" + reqRowCurSection);
            if (fRow != null && fRow.Length > 0)
            {
                lmRow = new LimitedManagerRow(lmRows.Select("Sec_No=" + reqRowCurSection));
            }
            else
            {
                lmRow = WorkFlowsDatabase.Instance.LimitedManager.GetData(reqRowCurSection, reqRowCurEmpNo);
            }

            if (CurrentUserInfo.EmpNo != reqRowCurEmpNo)
            {
                var dtoEmployeeSummaryInformation = WorkFlowsDatabase.Instance.Employee.GetSummaryInfoByEmpNo(reqRowEmpNo);
                if (dtoEmployeeSummaryInformation != null)
                {
                    if (dtoEmployeeSummaryInformation.WF_SpecialKartabl.Equals(CurrentUserInfo.EmpNo))
                    {
                        lmRow = WorkFlowsDatabase.Instance.LimitedManager.GetDataForOtherManager(CurrentUserInfo.EmpNo);
                    }
                }
            }

            return lmRow;
        }

        /// <summary>
        /// Applies the monthly limit for the request's card type, with every case following one
        /// pattern. A null limit leaves ap unchanged, and zero or less denies. Otherwise Limited is
        /// set, and a limit under the case's threshold is checked against usage while a limit at or
        /// above it sets IsUnLimited. Hourly types store the limit times 60, so 10 becomes 600; day
        /// types keep it as is.
        /// </summary>
        private AccessToApprove HaveAccessLimitManagerPerMonthAndSection(
            LimitedManagerRow lmRow,
            RequestRowForAccept reqRow,
            AccessToApprove ap,
            IReadOnlyList<DateTime> ePeriod)
        {
            var requestType = (WFCardTypeEnum)reqRow.WfCardType;
            switch (requestType)
            {
                case WFCardTypeEnum.DailyDomesticMission:
                    if (lmRow.LimitRMa1PerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRMa1PerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRMa1PerMonth.Value;
                    // Limits of 31 or more count as unlimited for this type.
                    if (lmRow.LimitRMa1PerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.REsteh:
                    if (lmRow.LimitREstehPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitREstehPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitREstehPerMonth.Value;
                    if (lmRow.LimitREstehPerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.HourlyMission:
                    if (lmRow.LimitSMaPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSMaPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSMaPerMonth.Value * 60;
                    // For this type the unlimited threshold is 221 in the configured unit, applied
                    // before the multiplication by 60.
                    if (lmRow.LimitSMaPerMonth < 221)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.SEsteh:
                    if (lmRow.LimitSEstehPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSEstehPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSEstehPerMonth.Value * 60;
                    if (lmRow.LimitSEstehPerMonth.Value < 999)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.RSIncDec:
                    if (lmRow.LimitRSIncDecPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRSIncDecPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRSIncDecPerMonth.Value * 60;
                    if (lmRow.LimitRSIncDecPerMonth.Value < 999)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.Overtime:
                    if (lmRow.LimitSEzPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSEzPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSEzPerMonth.Value * 60;
                    // Overtime goes to ValidateAcessToApproveOverTime, and that result is returned
                    // directly, when its limit is below 999 or section budget control is on. Only
                    // a limit of 999 or more without budget control is unlimited.
                    if (lmRow.LimitSEzPerMonth.Value < 999 || IsSectionBudgetControl)
                    {
                        return ValidateAcessToApproveOverTime(reqRow, ap, lmRow);
                    }

                    ap.IsUnLimited = true;

                    break;
                case WFCardTypeEnum.SEzOut:
                    if (lmRow.LimitSEzOutPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSEzOutPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSEzOutPerMonth.Value * 60;
                    if (lmRow.LimitSEzOutPerMonth.Value < 999)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.HourlyInOut:
                    if (lmRow.LimitSIOPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSIOPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSIOPerMonth.Value;
                    if (lmRow.LimitSIOPerMonth.Value < 50)
                    {
                        // HourlyInOut counts accepted requests in the period instead of summing
                        // durations, and denies once the count reaches the limit: with limit 3 and
                        // 3 accepted, access is denied.
                        ap.Used = GetAcceptCount(reqRow.EmpNo, reqRow.WfCardType, ePeriod[0], ePeriod[1]);
                        ap.ErrorMessage = ap.ErrorMessage +
                                          GetErroAccess("دوره جاری", ap.Used.ToString()) +
                                          Environment.NewLine;
                        if (ap.Used >= ap.Limited)
                        {
                            ap.HaveAccessPerMonth = false;
                            return ap;
                        }
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.DepartmentTransfer:
                    if (lmRow.LimitSHRPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSHRPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSHRPerMonth.Value;
                    if (lmRow.LimitSHRPerMonth.Value < 31)
                    {
                        // DepartmentTransfer counts the same way but denies only when the count
                        // exceeds the limit, so 3 accepted against a limit of 3 still passes.
                        ap.Used = GetAcceptCount(reqRow.EmpNo, reqRow.WfCardType, ePeriod[0], ePeriod[1]);
                        ap.ErrorMessage = ap.ErrorMessage +
                                          GetErroAccess("دوره جاری", ap.Used.ToString()) +
                                          Environment.NewLine;
                        if (ap.Used > ap.Limited)
                        {
                            ap.HaveAccessPerMonth = false;
                            return ap;
                        }
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.DailyUnpaidLeave:
                    if (lmRow.LimitRBHPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRBHPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRBHPerMonth.Value;
                    if (lmRow.LimitRBHPerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.HourlyPaidLeave:
                    if (lmRow.LimitSBaPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSBaPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSBaPerMonth.Value * 60;
                    if (lmRow.LimitSBaPerMonth.Value < 999)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.HourlyUnpaidLeave:
                    if (lmRow.LimitSBhPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitSBhPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitSBhPerMonth.Value * 60;
                    if (lmRow.LimitSBhPerMonth.Value < 999)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.DailyPaidLeave:
                    if (lmRow.LimitRBAPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRBAPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRBAPerMonth.Value;
                    if (lmRow.LimitRBAPerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.REste:
                    if (lmRow.LimitREstePerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitREstePerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitREstePerMonth.Value;
                    if (lmRow.LimitREstePerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.SickLeave:
                    if (lmRow.LimitRBimPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRBimPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRBimPerMonth.Value;
                    if (lmRow.LimitRBimPerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.MaternityLeave:
                    if (lmRow.LimitRZaPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRZaPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRZaPerMonth.Value;
                    if (lmRow.LimitRZaPerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.DailyForeignMission:
                    if (lmRow.LimitRMa2PerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRMa2PerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRMa2PerMonth.Value;
                    if (lmRow.LimitRMa2PerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.DailyCityMission:
                    if (lmRow.LimitRMa3PerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitRMa3PerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitRMa3PerMonth.Value;
                    if (lmRow.LimitRMa3PerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
                case WFCardTypeEnum.InOut:
                    if (lmRow.LimitInOutPerMonth == null)
                    {
                        return ap;
                    }

                    if (lmRow.LimitInOutPerMonth <= 0)
                    {
                        ap.HaveAccessPerMonth = false;
                        return ap;
                    }

                    ap.Limited = lmRow.LimitInOutPerMonth.Value;
                    if (lmRow.LimitInOutPerMonth.Value < 31)
                    {
                        SetErroAccessAndSumRequest(IsManagerAccess(reqRow, ePeriod[0]), ap, reqRow);
                    }
                    else
                    {
                        ap.IsUnLimited = true;
                    }

                    break;
            }

            // A card type with no case above passes through with ap unchanged.
            return ap;
        }

        /// <summary>
        /// Checks the count of accepted HourlyInOut requests in the period against
        /// LimitSIOPerMonth, starting from a fresh object with all three access flags true. A null
        /// limit passes and zero or less denies. Below 999 the count must not exceed the limit. At
        /// 999 or more nothing is counted, and IsUnLimited is not set.
        /// </summary>
        private AccessToApprove HaveAccessSIO(
            LimitedManagerRow lmRow,
            RequestRowForAccept reqRow,
            DateTime startDate, DateTime endDate)
        {
            AccessToApprove ap = new AccessToApprove
            {
                HaveAccessPerMonth = true,
                HaveAccessPerMonthAndSection = true,
                HaveAccessPerManager = true
            };
            if (lmRow.LimitSIOPerMonth == null)
            {
                return ap;
            }

            if (lmRow.LimitSIOPerMonth <= 0)
            {
                ap.HaveAccessPerMonth = false;
                return ap;
            }

            ap.Limited = lmRow.LimitSIOPerMonth.Value;
            if (lmRow.LimitSIOPerMonth.Value < 999)
            {
                ap.Used = GetAcceptCount(reqRow.EmpNo, (int)WFCardTypeEnum.HourlyInOut, startDate, endDate);
                ap.ErrorMessage = ap.ErrorMessage + GetErroAccess("دوره جاری", ap.Used.ToString()) + Environment.NewLine;
                if (ap.Used > ap.Limited)
                {
                    ap.HaveAccessPerMonth = false;
                    return ap;
                }
            }

            return ap;
        }

        /// <summary>
        /// Forwards the request's employee, dates, DurationInt and card, together with the
        /// manager's LimitSEzPerMonth, to the public overload. It reuses ap, so the Limited the
        /// monthly check set, the limit times 60, drives the comparison.
        /// </summary>
        private AccessToApprove ValidateAcessToApproveOverTime(
            RequestRowForAccept reqRow,
            AccessToApprove ap,
            LimitedManagerRow lmRow)
        {
            return ValidateAcessToApproveOverTime(reqRow.EmpNo, reqRow.StartDate, reqRow.EndDate,
                reqRow.DurationInt, reqRow.CardNo, lmRow.LimitSEzPerMonth, ap);
        }

        /// <summary>
        /// Checks an overtime amount in minutes against the employee's monthly limit and, when
        /// section budget control is on, against the section's monthly budget. It walks period by
        /// period from StartDate to the end of the period holding EndDate. ap.Limited is read as
        /// the employee limit, so a caller passing no ap relies on the new object's default for it.
        /// Each pass overwrites Used and UsedSection and appends to ErrorMessage, and a flag once
        /// set false stays false.
        /// </summary>
        public AccessToApprove ValidateAcessToApproveOverTime(int EmpNo,
            DateTime StartDate,
            DateTime? EndDate,
            int DurationMinute,
            int CardNo,
            int? LimitSEzPerMonth,
            AccessToApprove ap = null)
        {
            if (ap == null)
            {
                ap = new AccessToApprove
                {
                    HaveAccessPerManager = true,
                    HaveAccessPerMonth = true,
                    HaveAccessPerMonthAndSection = true
                };
            }

            DateTime sDate = StartDate;

            // A missing EndDate makes this a single-day check.
            var eDate = EndDate ?? sDate;
            var curRPeriod = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(CurrentParamFile.Start_Day, eDate);
            ap.LimitedSection = -1;
            ap.UsedSection = -1;

            // The section row supplies WF_LimitOverTime, multiplied by 60 below for the section
            // budget, and the section number used to total the section's overtime.
            DataRow dataRow = WorkFlowsDatabase.Instance.Sections.GetByEmpNo(EmpNo);
            int limit = dataRow["WF_LimitOverTime"].CastInt();
            int empSecNo = dataRow["SEC_NO"].CastInt();

            var empNoPredicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
            {
                Criteria = (Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Emp_No,
                    OperatorEnum.Equal,
                    EmpNo))
            };
            var secNoPredicate =
                new ServicePredicateBuilder<DtoEmployeeSummaryInformation>
                {
                    Criteria =
                        (Criteria<DtoEmployeeSummaryInformation>.True().And(c => c.Sec_No,
                            OperatorEnum.Equal,
                            empSecNo))
                };
            // The loop advances one month through ShDate, converting to text and back, and stops
            // after the period holding the end date.
            for (DateTime dDate = sDate; dDate <= curRPeriod[1];
                dDate = ShDate.ToDateTime(ShDate.AddMonths(ShDate.DateToStr(dDate), 1)))
            {
                DateTime[] dd = DalnoroDateAndTimeMethods.GetStartAndEndDateOfMonth(CurrentParamFile.Start_Day, dDate);

                // For card 303 the duration is taken per day and multiplied by the days covered:
                // 60 minutes over 3 days inside one period becomes 180.
                if (CardNo == 303) // اگر پیگیری ازمایشگاه باشد
                {
                    if (dd[1] >= eDate)
                    {
                        DurationMinute *= eDate.Subtract(StartDate).Days + 1;
                    }
                    else
                    {
                        DurationMinute *= dd[1].Subtract(sDate).Days + 1;
                    }
                }

                int inProgressAmount = 0; // میزان درخواست موجود و در حال بررسی ...

                // A null LimitSEzPerMonth makes this lifted comparison false, so that period is
                // treated as unlimited.
                if (LimitSEzPerMonth < 999)
                {
                    DtoOverSummaryInfo employeeSummary;
                    try
                    {
                        // A failed service call is treated as an empty summary rather than an
                        // error.
                        employeeSummary =
                            WFService.OversCalculateSummaryInfo(empNoPredicate,
                                dd[0], dd[1],
                                GeoupingFieldForOverSumEnumeration.Employee)
                                .FirstOrDefault();
                    }
                    catch
                    {
                        employeeSummary = new DtoOverSummaryInfo();
                    }

                    int amount;
                    // With DailyOverType the amount used is after-time plus previous-time
                    // overtime; otherwise it is the OverTime total. Each figure is converted to
                    // minutes.
                    if (CurrentParamFile.DailyOverType)
                    {
                        amount = (employeeSummary == null
                            ? 0
                            : DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(employeeSummary.SumOfOversForAfterTime) +
                              DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(employeeSummary.SumOfOversForPrevTime));
                    }
                    else
                    {
                        amount = employeeSummary == null
                            ? 0
                            : DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(
                                employeeSummary.SumOfOversForOverTime);
                    }

                    inProgressAmount = 0;
                    ap.Used = amount + inProgressAmount;
                    ap.ErrorMessage = ap.ErrorMessage + GetErroAccess("دوره جاری", ap.Used.ToTimeFormat())
                                      + Environment.NewLine;
                    // Access is denied when used plus requested minutes exceeds the limit: limit
                    // 600 with 540 used and 90 requested gives 630, so HaveAccessPerMonth becomes
                    // false.
                    if (ap.Limited < amount + DurationMinute + inProgressAmount)
                    {
                        ap.HaveAccessPerMonth = false;
                    }
                }
                else
                {
                    ap.IsUnLimited = true;
                }

                // The section check mirrors the employee check, using the section predicate,
                // LimitedSection set to WF_LimitOverTime times 60, and a message title naming the
                // section.
                if (IsSectionBudgetControl)
                {
                    DtoOverSummaryInfo sectionSummary;
                    try
                    {
                        sectionSummary = WFService.OversCalculateSummaryInfo(secNoPredicate,
                                dd[0],
                                dd[1], GeoupingFieldForOverSumEnumeration.Section)
                            .FirstOrDefault();
                    }
                    catch
                    {
                        sectionSummary = new DtoOverSummaryInfo();
                    }

                    int sectionAmount;
                    if (CurrentParamFile.DailyOverType)
                    {
                        sectionAmount = sectionSummary == null
                            ? 0
                            : DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(
                                  sectionSummary.SumOfOversForAfterTime) +
                              DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(
                                  sectionSummary.SumOfOversForPrevTime);
                    }
                    else
                    {
                        sectionAmount = sectionSummary == null
                            ? 0
                            : DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(
                                sectionSummary.SumOfOversForOverTime);
                    }

                    // inProgressAmount is reset to 0 here as in the employee check, so neither
                    // total includes requests still in progress.
                    inProgressAmount = 0;
                    ap.UsedSection = sectionAmount + inProgressAmount;
                    ap.LimitedSection = limit * 60;
                    ap.ErrorMessage = ap.ErrorMessage +
                                      GetErroAccess("دوره جاری", ap.UsedSection.ToTimeFormat(), "ماهیانه بخش ")
                                      + Environment.NewLine;
                    if (ap.LimitedSection < sectionAmount + DurationMinute + inProgressAmount)
                    {
                        ap.HaveAccessPerMonthAndSection = false;
                    }
                }
            }

            return ap;
        }


        /// <summary>
        /// Checks one request's duration against the manager's per-request limit for its type and
        /// fills LimitedManager. Unlike the monthly check, a null limit denies here, because the
        /// lifted comparison with 0 is false, and LimitedManager becomes 0. Hourly types convert
        /// the limit with Time2Min before comparing; day types and RSIncDec compare directly. Types
        /// with no case keep the all-true defaults.
        /// </summary>
        private static AccessToApprove HaveAccessLimitManagerPerRequest(LimitedManagerRow lmRow, int wfCardType,
            int cardNo, int duration, int startHour = 0, int endHour = 0)
        {
            AccessToApprove ap = new AccessToApprove
            {
                HaveAccessPerMonth = true,
                HaveAccessPerMonthAndSection = true,
                HaveAccessPerManager = true,
                LimitedSection = -1,
                UsedSection = -1
            };
            var requestType = (WFCardTypeEnum)wfCardType;

            switch (requestType)
            {
                case WFCardTypeEnum.Overtime:
                    ap.HaveAccessPerManager = lmRow.LimitSEz > 0 && lmRow.LimitSEz.Time2Min() >= duration;
                    ap.LimitedManager = lmRow.LimitSEz ?? 0;
                    break;
                case WFCardTypeEnum.SEsteh:
                    ap.HaveAccessPerManager = lmRow.LimitSEsteh > 0 && lmRow.LimitSEsteh.Time2Min() >= duration;
                    ap.LimitedManager = lmRow.LimitSEsteh ?? 0;
                    break;
                case WFCardTypeEnum.RSIncDec:
                    ap.HaveAccessPerManager = lmRow.LimitRSIncDec > 0 && lmRow.LimitRSIncDec >= duration;
                    ap.LimitedManager = lmRow.LimitRSIncDec ?? 0;
                    break;
                case WFCardTypeEnum.HourlyPaidLeave:
                    ap.HaveAccessPerManager = lmRow.LimitSBa > 0 && lmRow.LimitSBa.Time2Min() >= duration;
                    ap.LimitedManager = lmRow.LimitSBa ?? 0;
                    break;
                case WFCardTypeEnum.HourlyUnpaidLeave:
                    ap.HaveAccessPerManager = lmRow.LimitSBh > 0 && lmRow.LimitSBh.Time2Min() >= duration;
                    ap.LimitedManager = lmRow.LimitSBh ?? 0;
                    break;
                case WFCardTypeEnum.HourlyMission:
                    ap.HaveAccessPerManager = lmRow.LimitSMa > 0 && lmRow.LimitSMa.Time2Min() >= duration;
                    ap.LimitedManager = lmRow.LimitSMa ?? 0;
                    break;
                case WFCardTypeEnum.InOut:
                    ap.HaveAccessPerManager = lmRow.LimitInOut > 0 && lmRow.LimitInOut.Time2Min() >= duration;
                    ap.LimitedManager = lmRow.LimitInOut ?? 0;
                    break;
                case WFCardTypeEnum.HourlyInOut:
                    // HourlyInOut uses a yes/no flag. Null passes and false denies. True hands the
                    // check, by card number, to the hourly mission, SEsteh, hourly unpaid or
                    // hourly paid leave limit, and any other card passes.
                    if (lmRow.LimitSIO == null)
                    {
                        return ap;
                    }
                    if (!lmRow.LimitSIO.Value)
                    {
                        ap.HaveAccessPerManager = false;
                        ap.LimitedManager = 0;
                        return ap;
                    }

                    switch ((CardNumberEnumeration)(short)cardNo)
                    {
                        case CardNumberEnumeration.Giab:
                        case CardNumberEnumeration.Gaip:
                        case CardNumberEnumeration.GaibMamooriyatMoavagh:
                        case CardNumberEnumeration.GaipMamooriyatMoavagh:
                            return HaveAccessLimitManagerPerRequest(lmRow, (int)WFCardTypeEnum.HourlyMission,
                                cardNo, duration);
                        case CardNumberEnumeration.GaipBasooteHamrah:
                            return HaveAccessLimitManagerPerRequest(lmRow, (int)WFCardTypeEnum.SEsteh, cardNo,
                                duration);
                        case CardNumberEnumeration.GaipMorkhasiStelagi:
                        case CardNumberEnumeration.GaipMorkhasiTashvighi:
                        case CardNumberEnumeration.GaipMorkhasiEzterari:
                            return HaveAccessLimitManagerPerRequest(lmRow, (int)WFCardTypeEnum.HourlyUnpaidLeave,
                                cardNo, duration);
                        case CardNumberEnumeration.GaipBasooteBahre:
                        case CardNumberEnumeration.GaipBasooteKari:
                        case CardNumberEnumeration.GaipBasooteKasri:
                        case CardNumberEnumeration.GaipBasootePadash:
                        case CardNumberEnumeration.GaipBasooteZaat:
                            return HaveAccessLimitManagerPerRequest(lmRow, (int)WFCardTypeEnum.HourlyPaidLeave, cardNo,
                                duration);
                        default:
                            return ap;
                    }
                case WFCardTypeEnum.DailyDomesticMission:
                    ap.HaveAccessPerManager = lmRow.LimitRMa1 > 0 && lmRow.LimitRMa1 >= duration;
                    ap.LimitedManager = lmRow.LimitRMa1 ?? 0;
                    break;
                case WFCardTypeEnum.DailyForeignMission:
                    ap.HaveAccessPerManager = lmRow.LimitRMa2 > 0 && lmRow.LimitRMa2 >= duration;
                    ap.LimitedManager = lmRow.LimitRMa2 ?? 0;
                    break;
                case WFCardTypeEnum.DailyCityMission:
                    ap.HaveAccessPerManager = lmRow.LimitRMa3 > 0 && lmRow.LimitRMa3 >= duration;
                    ap.LimitedManager = lmRow.LimitRMa3 ?? 0;
                    break;
                case WFCardTypeEnum.REsteh:
                    ap.HaveAccessPerManager = lmRow.LimitREsteh > 0 && lmRow.LimitREsteh >= duration;
                    ap.LimitedManager = lmRow.LimitREsteh ?? 0;
                    break;
                case WFCardTypeEnum.DailyUnpaidLeave:
                    ap.HaveAccessPerManager = lmRow.LimitRBH > 0 && lmRow.LimitRBH >= duration;
                    ap.LimitedManager = lmRow.LimitRBH ?? 0;
                    break;
                case WFCardTypeEnum.DailyPaidLeave:
                    ap.HaveAccessPerManager = lmRow.LimitRBA > 0 && lmRow.LimitRBA >= duration;
                    ap.LimitedManager = lmRow.LimitRBA ?? 0;
                    break;
                case WFCardTypeEnum.REste:
                    ap.HaveAccessPerManager = lmRow.LimitREste > 0 && lmRow.LimitREste >= duration;
                    ap.LimitedManager = lmRow.LimitREste ?? 0;
                    break;
                case WFCardTypeEnum.MaternityLeave:
                    ap.HaveAccessPerManager = lmRow.LimitRZa > 0 && lmRow.LimitRZa >= duration;
                    ap.LimitedManager = lmRow.LimitRZa ?? 0;
                    break;
                case WFCardTypeEnum.SickLeave:
                    ap.HaveAccessPerManager = lmRow.LimitRBim > 0 && lmRow.LimitRBim >= duration;
                    ap.LimitedManager = lmRow.LimitRBim ?? 0;
                    break;
                case WFCardTypeEnum.DepartmentTransfer:
                    // DepartmentTransfer is also a yes/no flag: null or true passes, false denies,
                    // and LimitedManager is left unset.
                    if (lmRow.LimitSHR == null)
                    {
                        return ap;
                    }

                    if (!lmRow.LimitSHR.Value)
                    {
                        ap.HaveAccessPerManager = false;
                    }

                    break;
            }

            return ap;
        }

        /// <summary>
        /// Adds per-period usage from IsManagerAccess into ap and denies when any period goes over
        /// Limited. Tables[0] has one row per period with sumreq, Period, StartPeriod and
        /// EndPeriod. An optional Tables[1] lists further periods that are checked only for day
        /// requests. Each row of the first table appends a usage line to ErrorMessage and adds its
        /// sum to Used.
        /// </summary>
        private static void SetErroAccessAndSumRequest(DataSet dsRequest, AccessToApprove ap, RequestRowForAccept reqRow,
            string title = "ماهیانه")
        {
            DataTable reqTable = dsRequest.Tables[0];
            DataTable LeaveOverTable = dsRequest.Tables.Count > 1 ? dsRequest.Tables[1] : null;
            foreach (DataRow dr in reqTable.Rows)
            {
                var sum = dr["sumreq"].CastInt();
                // Day requests whose ActionId is not 5 show the sum with a fixed day suffix; all
                // others show it through ToTimeFormat.
                ap.ErrorMessage = ap.ErrorMessage +
                                  GetErroAccess("دوره " + dr["Period"]?.ToString(),
                                      (reqRow.IsDay && (reqRow.ActionId != 5))
                                          ? sum + " روز"
                                          : sum.ToTimeFormat(), title) + Environment.NewLine;
                int daysInPeriod = 0;
                // For day requests that run past a period's end, daysInPeriod is the request's days up to
                // that end. For example, a request from the 25th with the period ending on the
                // 30th gives 6.
                if (reqRow.IsDay && (reqRow.EndDate != null))
                {
                    var endPeriod = Convert.ToDateTime(dr["EndPeriod"]);
                    if (endPeriod < ((DateTime)reqRow.EndDate))
                    {
                        var startPeriod = Convert.ToDateTime(dr["StartPeriod"]);
                        daysInPeriod = (endPeriod - reqRow.StartDate).Days + 1;
                        // When the span from StartDate to the period end is over 30 days, it is
                        // cut to the period's own length with both ends counted. For example, a
                        // period whose StartPeriod and EndPeriod are 29 days apart gives 30.
                        if (daysInPeriod > 30)
                        {
                            if (((DateTime)reqRow.EndDate) > (endPeriod))
                            {
                                daysInPeriod = (endPeriod - startPeriod).Days + 1;
                            }
                            else
                            {
                                daysInPeriod = (((DateTime)reqRow.EndDate) - startPeriod).Days + 1;
                            }
                        }
                    }
                }

                // A period fails when its recorded sum plus this request's days in it exceeds
                // Limited. For hourly requests daysInPeriod stays 0, so only the sum is tested.
                if (sum + daysInPeriod > ap.Limited)
                {
                    ap.HaveAccessPerMonth = false;
                }

                ap.Used += sum;
            }


            // The second table is used only for day requests with an EndDate, and periods ending
            // after EndDate are skipped. Each remaining period fails on the request's days in it
            // alone, without any recorded sum.
            if (reqRow.IsDay && reqRow.EndDate != null && LeaveOverTable != null)
            {
                foreach (DataRow drOver in LeaveOverTable.Rows)
                {
                    var endPeriod = Convert.ToDateTime(drOver["EndPeriod"]);
                    if (endPeriod > ((DateTime)reqRow.EndDate))
                    {
                        continue;
                    }

                    var startPeriod = Convert.ToDateTime(drOver["StartPeriod"]);
                    var daysInPeriod = (endPeriod - reqRow.StartDate).Days + 1;
                    if (daysInPeriod > 30)
                    {
                        if (((DateTime)reqRow.EndDate) > (endPeriod))
                        {
                            daysInPeriod = (endPeriod - startPeriod).Days + 1;
                        }
                        else
                        {
                            daysInPeriod = (((DateTime)reqRow.EndDate) - startPeriod).Days + 1;
                        }
                    }

                    if (daysInPeriod > ap.Limited)
                    {
                        ap.HaveAccessPerMonth = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one usage line: the period label, a fixed word, the title, then the duration,
        /// ending in "\n". Callers append Environment.NewLine after it, so each entry is followed
        /// by both.
        /// </summary>
        private static string GetErroAccess(string period, string duration, string title = "ماهیانه")
        {
            return string.Format("{0} مصرفی {2} {1} \n", period, duration, title);
        }
        #endregion
        #endregion
    }
}
