/*
 * Fills a view of a request's flow. CreateFlow loads the request for its title, binds the MoveUp
 * flow steps to one repeater and the parallel approval states to another. It sizes the flow area
 * at 60% when approvals exist and at 100% otherwise. As shown it always returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowFlow : BaseUCRequest
    {
        protected void Page_Load(object sender, EventArgs e) { }
        #region Method And Function
        /// <summary>
        ///     نمایش پنجره جزئیات جریان
        /// </summary>
        public bool CreateFlow(int requestId)
        {
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(requestId);
            divRequestId.InnerText = "درخواست شماره " + requestId + " " + CurrentRequest.Title;

            FlowRepeater.DataSource = WorkFlowsDatabase.Instance.MoveUp.GetFlows(requestId);
            FlowRepeater.DataBind();
            var dt = WorkFlowsDatabase.Instance.ParallelApprove.GetAcceptState(requestId);
            var parallelApproveRows = new List<ParallelApproveRow>();
            foreach (var r in dt.Rows)
            {
                var par = new ParallelApproveRow((DataRow)r);
                parallelApproveRows.Add(par);
            }

            // Anonymous types compare by the values of all their properties, so Distinct drops
            // rows that match in every listed field.
            var result = parallelApproveRows.Select(c => new
            {
                c.CardNo,
                c.CardTitle,
                c.CardType,
                c.FromDate,
                c.ImgUrl,
                c.IsApprove,
                c.IsDaily,
                c.ParallelApproveEmp_No,
                c.ParallelApproveFullName,
                c.PersianDate,
                c.RequestDuration,
                c.RequestId,
                c.SecNo,
                c.Section,
                c.State,
                c.StateColor,
                c.PersianModiDate
            }).Distinct();
            ParallelApproveRepeater.DataSource = result;
            ParallelApproveRepeater.DataBind();
            // Visibility follows the raw row count in dt, not the count left after Distinct.
            if (dt != null && dt.Rows.Count > 0)
            {
                ParallelApproveRepeater.Visible = true;
                divParallelApprove.Visible = true;
                divFlow.Style.Remove("width");
                divFlow.Style.Add("width", "60%");
            }
            else
            {
                ParallelApproveRepeater.Visible = false;
                divParallelApprove.Visible = false;
                divFlow.Style.Remove("width");
                divFlow.Style.Add("width", "100%");
            }

            return true;
        }


        protected void btnClose_Click(object sender, EventArgs e)
        {
            On_CancelUserControl(sender, e);
        }
        #endregion
    }
}
