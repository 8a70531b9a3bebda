/*
 * Workflow request data access runs through Dapper on the shared Connection, mixing stored
 * procedures with inline SQL. It reads manager limits for a list of requests, accept counts and
 * approved overtime sums, reads, inserts or deletes parallel-approval rows, and records a
 * manager's acceptance of a request. Every call runs with no transaction and the default command
 * timeout. The scalar readers return -1 when the query yields null or DBNull instead of a number.
 */
using System;
using System.Data;
using System.Linq;
using Dapper;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public partial class RequestBusinessObject : SharedBaseBusinessObject
    {


        public DataTable GetLimitManagerByRequests(string requestList)
        {
            var result = Connection.ExecuteReader(
                sql: "WF_GetLimitManagerByRequests",
                param: new
                {
                    requestList
                },
                transaction: null,
                commandTimeout: null,
                commandType: CommandType.StoredProcedure);

            // Loading the reader into a DataTable materialises all returned rows, so callers work
            // with an in-memory table rather than an open reader.
            var dt = new DataTable();
            dt.Load(result);
            return dt;
        }

        public int GetAcceptCount(int empNo, int wfCardType, DateTime startDate, DateTime endDate)
        {
            var result = Connection.ExecuteScalar(
            sql: "WF_RequestGetAcceptCount",
            param: new { empNo, wfCardType, startDate, endDate },
            transaction: null,
            commandTimeout: null,
            commandType: CommandType.StoredProcedure);


            // The `as DBNull` test is true for any non-DBNull value; together with the null check,
            // a missing or NULL scalar falls through to -1.
            if (result as DBNull == null)
            {
                if (result != null) return Convert.ToInt32(result);
            }

            return -1;

        }

        public int GetSumOverTimeByEmployee(int empNo, DateTime startDate, DateTime endDate)
        {
            // Only final-approved rows with AcceptCode 0, ActionId 13 and a Duration that passes
            // ISNUMERIC are summed, each Duration converted by dbo.Time2Min with NULL counted as
            // zero.
            string sql = @"SELECT 
	SUM(ISNULL(dbo.Time2Min(wr.Duration),0)) SumOverTime   
 FROM WF_Requests AS wr 
WHERE 
ISNUMERIC(wr.Duration) = 1 
AND wr.ActionId IN (13) 
AND wr.IsFinalApproved=1 
AND wr.AcceptCode=0 
AND wr.Emp_No =@empNo 
AND wr.StartDate BETWEEN @startDate AND @endDate 
";

            var result = Connection.ExecuteScalar(
            sql: sql,
            param: new
            {
                empNo,
                startDate = startDate.Date.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US")),
                endDate = endDate.Date.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"))
            },
            transaction: null,
            commandTimeout: null,
            commandType: CommandType.Text);


            // SUM over no matching rows yields SQL NULL, which arrives as DBNull, so an employee
            // with nothing in the range gets -1 rather than 0.
            if (result as DBNull == null)
            {
                if (result != null) return Convert.ToInt32(result);
            }

            return -1;

        }

        public int GetSumOverTimeBySection(int secNo, DateTime startDate, DateTime endDate)
        {
            // Rows are matched to the section through the Employee join; ActionId 5 rows add
            // StartHour, EndHour and Duration, while ActionId 13 rows skip StartHour and add only
            // EndHour and Duration.
            string sql = @"SELECT 
	SUM( 
		CASE WHEN wr.ActionId=13 THEN 0 ELSE ISNULL(dbo.Time2Min(wr.StartHour),0) END+ 
		ISNULL(dbo.Time2Min(wr.EndHour),0)+ 
		ISNULL(dbo.Time2Min(wr.Duration),0) 
	) SumOverTime   
 FROM WF_Requests AS wr 
JOIN Employee AS e ON e.Emp_No = wr.Emp_No  
WHERE 
ISNUMERIC(wr.Duration) = 1 
AND wr.ActionId IN (5,13) 
AND wr.IsFinalApproved=1 
AND wr.AcceptCode=0 
AND e.Sec_No =@secNo 
AND wr.StartDate BETWEEN @startDate AND @endDate 
";

            var result = Connection.ExecuteScalar(
            sql: sql,
            param: new
            {
                secNo,
                startDate = startDate.Date.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US")),
                endDate = endDate.Date.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"))
            },
            transaction: null,
            commandTimeout: null,
            commandType: CommandType.Text);


            if (result as DBNull == null)
            {
                if (result != null) return Convert.ToInt32(result);
            }

            return -1;

        }

        public DtoMobileRequestParallelApproval GetParallelApprove(int requestId)
        {
            // Only finalized rows are considered, and the one with the latest Modi_Date wins;
            // FirstOrDefault returns null when the request has none.
            string sql = "SELECT TOP 1 * FROM WF_RequestParallelApproval wpa WHERE  wpa.Finalize=1 AND wpa.RequestId=@requestId ORDER BY wpa.Modi_Date DESC";
            return Connection.Query<DtoMobileRequestParallelApproval>(
                sql: sql,
                param: new { requestId },
                transaction: null,
                commandTimeout: null,
                commandType: CommandType.Text).FirstOrDefault();
        }


        public bool InsertParallel(int requestId, double parallelApprovalEmpNo, bool isApprove, DateTime fromDate, int? duration, bool isParallelForCard)
        {
            // Any exception from the procedure is swallowed and reported as false, the same result
            // as when it reports no affected rows.
            try
            {
                var result = Connection.Execute(
                    sql: "WF_RequestParallelApprovalInsert",
                    param: new { requestId, parallelApprovalEmpNo, isApprove, fromDate, duration, isParallelForCard },
                    transaction: null,
                    commandTimeout: null,
                    commandType: CommandType.StoredProcedure);
                return result > 0;
            }
            catch {
                return false;
            }
        }

        public bool DeleteParallel(int requestId, double parallelApprovalEmpNo, bool isParallelForCard)
        {
            // Rows are matched on request, employee and the card flag together, so a row with the
            // other IsParallelForCard value is left in place; false means nothing matched.
            string sql = "DELETE FROM WF_RequestParallelApproval WHERE RequestId=@requestId AND Emp_No=@parallelApprovalEmpNo AND IsParallelForCard=@isParallelForCard";
            var result = Connection.Execute(
                    sql: sql,
                    param: new { requestId, parallelApprovalEmpNo, isParallelForCard },
                    transaction: null,
                    commandTimeout: null,
                    commandType: CommandType.Text);

            return result > 0;

        }


        public int AcceptRequest(bool isFinalApproved, double approvalByManagerEmpNo, int requestId, string managerIdea, short acceptCode, int? requestedTime, short? ioTime, int? tolerance)
        {
            var result = Connection.Execute(
            sql: "WF_RequestsAcceptRequest",
            param: new { isFinalApproved, approvalByManagerEmpNo, requestId, managerIdea, acceptCode, requestedTime, ioTime, tolerance },
            transaction: null,
            commandTimeout: null,
            commandType: CommandType.StoredProcedure);


            // The raw affected-row count from the procedure is returned without interpretation.
            return result;
        }
    }
}
