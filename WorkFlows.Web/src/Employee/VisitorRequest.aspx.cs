/*
 * Shows a list of visitor requests and keeps the editor panel hidden until the list raises
 * ShowRequest. That handler passes the chosen request to the editor, shows the panel, sets its
 * title by page mode and applies the mode. The editor's cancel event hides the panel again.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    /// <summary>
    /// Hosts the list and popup editor for visitor access requests.
    /// </summary>
    public class VisitorRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.VisitorRequest VisitorRequest1;
        protected UC.Requests Requests1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The caption and the hidden style are set only on the first load, not on postbacks.
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای ارباب رجوع";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
            // Re-attached on every load; skipping this on postback would leave list and cancel
            // actions unhandled.
            Requests1.ShowRequest += Requests1_ShowRequest;
            VisitorRequest1.CancelUserControl += VisitorRequest1_CancelUserControl;
        }

        private void VisitorRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            // Unlocks the list grid after the editor is closed.
            Requests1.SetEnableGrid(sender, true);
        }


        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            VisitorRequest1.CurrentRequest = e.RequestInfo;
            VisitorRequest1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            // Any mode other than Insert gets the edit-and-delete title.
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز ارباب رجوع";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز ارباب رجوع";
            }

            // PageMode is stored before SettingPage, which receives the same mode.
            VisitorRequest1.PageMode = e.PgMode;
            VisitorRequest1.SettingPage(e.PgMode);
        }
    }
}
