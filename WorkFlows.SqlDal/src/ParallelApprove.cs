/*
 * Reads and maintains parallel-approval settings in WF_ParallelApprove and reports the approval
 * state of requests. Settings rows are matched by Card_No, Sec_No and Emp_No; Insert, Update and
 * Delete build SQL text with the values written into it, while reads go through stored procedures
 * or a count query via the BaseDAL helpers. GetTooltip and IsNeedParallelApproved both start from
 * GetAcceptState, the per-request result set, and interpret its rows differently.
 */
using System.Data;
using WorkFlows.Model;
using WorkFlows.Tools;

namespace WorkFlows.SqlDal
{
    using System;
    using System.Data.SqlClient;

    public class ParallelApprove : BaseDAL
    {
        public ParallelApprove(WorkFlowsDatabase owner) : base(owner)
        {
        }

        /// <summary>
        /// Builds a multi-line tooltip with one numbered line per approver row and returns the row
        /// count. With no rows it returns 1 and leaves toolTipStr unchanged, so the count alone
        /// does not separate that case from a single approver.
        /// </summary>
        public int GetTooltip(int requestId, ref string toolTipStr)
        {
            var dtAcceptState = GetAcceptState(requestId);

            if (dtAcceptState == null || dtAcceptState.Rows.Count <= 0)
            {
                return 1;
            }

            if (dtAcceptState.Rows.Count > 0)
            {
                toolTipStr = "اطلاعات تایید مدیر موازی ::. \n";

                int i = 0;
                foreach (DataRow dr in dtAcceptState.Rows)
                {
                    i++;
                    ParallelApproveRow apAcceptState = new ParallelApproveRow(dr);

                    // A null IsApprove means still pending, true means approved and false means
                    // rejected; the pending and rejected lines are wrapped in red span markup.
                    if (apAcceptState.IsApprove.HasValue)
                    {
                        if (apAcceptState.IsApprove.Value)
                        {
                            // Daily approvals also show FromDate and RequestDuration, read through
                            // .Value, so such rows need both set.
                            if (apAcceptState.IsDaily)
                            {
                                toolTipStr +=
                                    $"{i}: تایید شده توسط {apAcceptState.ParallelApproveFullName}({apAcceptState.Section}) از تاریخ {ShDate.DateToStr(apAcceptState.FromDate.Value)} به مدت {apAcceptState.RequestDuration.Value}";
                                // The unit word is appended for every CardNo except 100.
                                if (apAcceptState.CardNo.Value != 100) toolTipStr += " روز";
                            }
                            else
                            {
                                toolTipStr += $"{i}: تایید شده توسط {apAcceptState.ParallelApproveFullName}({apAcceptState.Section})";
                            }
                        }
                        else
                        {
                            toolTipStr += $"<span style='color: red'>درخواست توسط {apAcceptState.ParallelApproveFullName} رد شده است</span>";
                        }
                    }
                    else
                    {
                        toolTipStr +=
                            $"<span style='color: red'>{i}: نیاز به تایید {apAcceptState.ParallelApproveFullName}({apAcceptState.Section})</span>";
                    }

                    toolTipStr += "\n";
                }
            }

            return dtAcceptState.Rows.Count;
        }

        public int GetDataByEmp_No(int Emp_No, bool isNull)
        {
            var procResult = ExecuteScalar("WF_ParallelApproveCountAcceptState", Emp_No, isNull);
            // A null scalar counts as 0; isNull is passed straight to the procedure.
            return (procResult != null) ? Convert.ToInt32(procResult) : 0;
        }

        public int Insert(int card_No, int Emp_No, int Sec_No, int MinDuration, DateTime startDate)
        {
            // StartDate is written as a yyyy-MM-dd literal using ENUSCulture, so the text does not
            // follow the current culture's calendar, and only the date part is kept.
            var query = "INSERT INTO WF_ParallelApprove" +
                        "(Card_No     ,Sec_No     ,Emp_No     ,MinDuration    ,StartDate) \n" +
                        $"           VALUES({card_No}   ,{Sec_No}   ,{Emp_No}   ,{MinDuration}  ,'{startDate.ToString("yyyy-MM-dd", ENUSCulture)}')";
            return ExecuteNonQuery(CommandType.Text, query);
        }

        public int Update(int oldCard_No, double oldEmp_No, int oldSec_No, int Card_No, int Emp_No, int Sec_No, int MinDuration, DateTime startDate)
        {
            // The old key triple selects the rows to change, and the new values replace all five
            // columns.
            var query = "UPDATE WF_ParallelApprove SET " +
                        $"   Card_No = {Card_No}," +
                        $"   Sec_No = {Sec_No}," +
                        $"   Emp_No = {Emp_No}," +
                        $"   MinDuration = {MinDuration}, " +
                        $"   StartDate = '{startDate.ToString("yyyy-MM-dd", ENUSCulture)}' where " +
                        $"   Card_No = {oldCard_No} AND " +
                        $"   Sec_No = {oldSec_No} AND " +
                        $"   Emp_No = {oldEmp_No} ";
            return ExecuteNonQuery(CommandType.Text, query);
        }

        public int Delete(int Card_No, int Emp_No, int Sec_No)
        {
            var query = $"DELETE FROM WF_ParallelApprove WHERE Card_No = {Card_No} and Sec_No = {Sec_No} and Emp_No = {Emp_No}";
            return ExecuteNonQuery(CommandType.Text, query);
        }

        public DataTable GetAcceptState(int requestId)
        {
            return ExecuteDataTable("WF_ParallelApproveGetAcceptState", requestId);
        }

        public bool IsNeedParallelApproved(int requestId)
        {
            var dtAcceptState = GetAcceptState(requestId);

            // True only when some row has Finalize null or 0; the filter uses DataTable.Select
            // expression syntax on the Finalize column.
            return (dtAcceptState != null && dtAcceptState.Rows.Count > 0 && (dtAcceptState.Select("Finalize is null OR Finalize = 0").Length > 0));
        }

        public bool IsParallelApprove(int Emp_No)
        {
            // Any settings row with this Emp_No counts, whatever its Card_No or Sec_No.
            var procResult = ExecuteScalar(CommandType.Text, "SELECT COUNT(1) cnt FROM WF_ParallelApprove wa WHERE wa.Emp_No=" + Emp_No);
            return (procResult != null && Convert.ToInt32(procResult) > 0);
        }

        public DataTable GetNewRequest(int Emp_No)
        {
            return ExecuteDataTable("WF_GetNewRequestForParallel", Emp_No);
        }
    }
}
