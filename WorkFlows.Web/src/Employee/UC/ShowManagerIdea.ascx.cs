/*
 * Shows the manager reviews of one request in a grid, with the first review selected and its
 * description and date displayed. The request id is saved as a grid attribute when data is bound,
 * so a postback raised by the grid can recover it when RequestId is not set. Choosing another row
 * shows that review's text and date.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;


namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowManagerIdea : BaseUCRequest
    {

        void SetEnable(bool isEnabled)
        {
            EditDesc.Enabled = isEnabled;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds when a request id is known, or when the control named by the fourth
                // request parameter is this grid. Any exception in this check is swallowed.
                if (RequestId > 0 || this.Page != null && this.Page.FindControl(this.Page.Request.Params[3]).ID == GrdEmployees.ID)
                {
                    if (RequestId < 1)
                        RequestId = Convert.ToInt32(((GridViewEx)this.Page.FindControl(this.Page.Request.Params[3])).Attributes["RequestId"]);
                    GrdEmployees.BindDataSource();
                    if (!EditDesc.Enabled)
                        SetEnable(false);
                }
            }
            catch { }
        }

        protected void GrdEmployees_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance.Reviews.GetManagerReviewsByRequestId(RequestId,true);
            // Saves the id on the grid, where Page_Load can read it back on the grid's own
            // postbacks.
            GrdEmployees.Attributes.Add("RequestId", RequestId.ToString());

            if (dataSource != null && dataSource.Rows != null && dataSource.Rows.Count > 0)
            {
                tdGrdEmployees.Visible = true;
                GrdEmployees.SelectedIndex = 0;
                SetReview(dataSource.Rows[0]);
            }
        }

        void SetReview(DataRow drReview)
        {
            // A row with an empty ID clears the shown text and date.
            if (drReview["ID"].ToString() != "")
            {
                var r = new ReviewsRow(drReview);
                EditDesc.Text = r.Description;
                lblDate.Text = ShDate.CompleteDateName(r.ReviewDate);
            }
            else
            {
                EditDesc.Text = "";
                lblDate.Text = "";
            }
        }
        protected void btnClose_Click(object sender, EventArgs e)
        {
            On_CancelUserControl(sender, e);
        }

        protected void GrdEmployees_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GrdEmployees.SelectedDataKey != null && GrdEmployees.SelectedDataKey.Values != null && GrdEmployees.SelectedDataKey.Values["ID"].ToString() != "")
            {
                var r = new ReviewsRow(GrdEmployees.SelectedDataKey.Values);
                EditDesc.Text = r.Description;
                lblDate.Text = ShDate.CompleteDateName(r.ReviewDate);
            }
            else
            {
                EditDesc.Text = "";
                lblDate.Text = "";
            }
        }

        protected void GrdEmployees_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.DataItem == null) return;
                var view = e.Row.DataItem as DataRowView;
                if (view == null) return;
                // Appends the reviewer id to the second cell. For example, "Ali" with id 42
                // becomes "Ali - 42".
                e.Row.Cells[1].Text += String.Format(" - {0}", view["ReviewedByEmployeeID"]);
            }
        }

    }
}
