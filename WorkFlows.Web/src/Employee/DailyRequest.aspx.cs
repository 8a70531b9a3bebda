/*
 * Pairs the Requests1 list with the DailyRequest1 editor shown in a popup panel. A ShowRequest
 * event fills the editor and reveals the panel. A CancelUserControl event hides the panel again
 * and re-enables the list's grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class DailyRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.DailyRequest DailyRequest1;
        protected UC.Requests Requests1;

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // The caption and the hidden popup style are set only on the first request, not on
            // postbacks.
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای مرخصی روزانه";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }

            // Both handlers are wired on every request, because delegate subscriptions do not
            // survive postbacks.
            Requests1.ShowRequest += Requests1_ShowRequest;
            DailyRequest1.CancelUserControl += DailyRequest1_CancelUserControl;
        }

        /// <summary>
        /// Hides the popup and calls SetEnableGrid with true, passing the editor that raised the
        /// event as sender.
        /// </summary>
        private void DailyRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }


        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            DailyRequest1.CurrentRequest = e.RequestInfo;
            DailyRequest1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            // Insert mode selects the new-request caption, and every other mode selects the
            // edit-and-delete caption.
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز مرخصی روزانه";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز مرخصی روزانه";
            }

            DailyRequest1.PageMode = e.PgMode;
            DailyRequest1.SettingPage(e.PgMode);
        }

        #endregion
    }
}
