/*
 * Reads, inserts and deletes parallel-approval rows in WF_RequestParallelApproval, keyed by
 * request id and employee number, through the BaseDAL execution helpers. Lookups and the delete
 * build their SQL text by concatenating values, while the insert calls a named stored procedure.
 */
using System;
using System.Data;
using WorkFlows.Tools;
using WorkFlows.SqlDal;

namespace WorkFlows.SqlDal
{
    public class RequestParallelApproval : BaseDAL
    {
        public RequestParallelApproval(WorkFlowsDatabase owner)
            : base(owner)
        {
        }
        public DataTable Get(int RequestId)
        {
            string MyQuery = "SELECT * FROM WF_RequestParallelApproval WHERE RequestId=" + RequestId;

            return (this.ExecuteDataTable(CommandType.Text, MyQuery));
        }

        public DataRow Get(int RequestId, double parallelApprovalEmpNo)
        {
            // The double is written into the text in its string form, so employee 1234 gives
            // Emp_No=1234.
            string MyQuery = "SELECT * FROM WF_RequestParallelApproval WHERE RequestId=" + RequestId + " AND Emp_No=" + parallelApprovalEmpNo;

            return (this.ExecuteDataRow(CommandType.Text, MyQuery));
        }


        public DataRow GetApprove(int requestId)
        {
            // When several finalized rows exist, the one with the latest Modi_Date is returned.
            string MyQuery = @"SELECT TOP 1 * FROM WF_RequestParallelApproval wpa WHERE  wpa.Finalize=1 AND wpa.RequestId=" + requestId + " ORDER BY wpa.Modi_Date DESC";

            return (this.ExecuteDataRow(CommandType.Text, MyQuery));
        }

        public bool Insert(int requestId, double parallelApprovalEmpNo, bool isApprove, DateTime fromDate, int duration)
        {
            try
            {
                // The arguments are passed by position, so their order must match the procedure's
                // parameters.
                return this.ExecuteNonQuery("WF_RequestParallelApprovalInsert", requestId, parallelApprovalEmpNo, isApprove, fromDate, duration) > 0;
            }
            catch
            {
                // Any exception is reported as false, the same as zero rows inserted.
                return false;
            }
        }

        public bool Delete(int requestId, double parallelApprovalEmpNo)
        {
            string MyQuery = string.Format("DELETE FROM WF_RequestParallelApproval WHERE RequestId={0} AND Emp_No={1} ", requestId, parallelApprovalEmpNo);

            // Returns false when no row matched.
            return this.ExecuteNonQuery(CommandType.Text, MyQuery) > 0;
        }
    }
}
