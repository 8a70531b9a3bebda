/*
 * Binds the current user's notifications, looked up by employee number, into a repeater on first
 * load, and shows the repeater and its surrounding div only when at least one item was bound.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.SqlDal;

namespace WorkFlows.Web.Employee
{
    public class Notification : BasePage
    {
        protected HtmlGenericControl divLeft;
        protected Repeater newsRepeater;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                SetNewsAndQuotation();
            }
        }

        private void SetNewsAndQuotation()
        {
            newsRepeater.DataSource = WorkFlowsDatabase.Instance.Notification.GetNotification(Mc.UserData.EmpNo);
            newsRepeater.DataBind();
            // Items.Count is read after DataBind, so an empty result hides both.
            newsRepeater.Visible = newsRepeater.Items.Count > 0;
            if (newsRepeater.Visible)
            {
                divLeft.Visible = true;
            }
            else
            {
                divLeft.Visible = false;
            }
        }
    }
}
