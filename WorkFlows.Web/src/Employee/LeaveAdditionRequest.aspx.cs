/*
 * Pairs the Requests1 list with the LeaveAdditionRequest1 editor in a popup panel. ShowRequest
 * loads the chosen request and mode into the editor and shows the panel. CancelUserControl hides
 * the panel and re-enables the list's grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class LeaveAdditionRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.LeaveAdditionRequest LeaveAdditionRequest1;
        protected UC.Requests Requests1;

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // The caption and the hidden popup style are set on the first request only.
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای افزایش مرخصی";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }

            // Handlers are attached on every request, because event subscriptions do not survive
            // postbacks.
            Requests1.ShowRequest += Requests1_ShowRequest;
            LeaveAdditionRequest1.CancelUserControl += LeaveAdditionRequest1_CancelUserControl;
        }
        private void LeaveAdditionRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }


        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            LeaveAdditionRequest1.CurrentRequest = e.RequestInfo;
            LeaveAdditionRequest1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            // Insert mode selects the new-request caption, and every other mode selects the
            // edit-and-delete caption. The editor then gets PageMode before SettingPage is called
            // with the same mode.
            LblDesc.Text = e.PgMode == PageModeEnum.Insert ? "ثبت درخواست جدید مجوز افزایش مرخصی" : "ویرایش و حذف درخواست مجوز افزایش مرخصی";

            LeaveAdditionRequest1.PageMode = e.PgMode;
            LeaveAdditionRequest1.SettingPage(e.PgMode);
        }

        #endregion
    }
}
