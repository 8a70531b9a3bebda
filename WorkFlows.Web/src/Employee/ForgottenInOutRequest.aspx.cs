/*
 * Pairs the Requests1 list with the ForgottenInOutRequest1 editor in a popup panel. When the list
 * raises ShowRequest, the editor receives the chosen request and the mode, a caption is set and
 * the panel is shown. When the editor raises CancelUserControl, the panel is hidden and the list's
 * grid is enabled again.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class ForgottenInOutRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.ForgottenInOutRequest ForgottenInOutRequest1;
        protected UC.Requests Requests1;

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // The caption and the hidden popup style are applied on the first request only.
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای ورود و خروج فراموش شده";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }

            // Handlers are wired on every request, postbacks included, since subscriptions are not
            // kept between requests.
            Requests1.ShowRequest += Requests1_ShowRequest;
            ForgottenInOutRequest1.CancelUserControl += ForgottenInOutRequest1_CancelUserControl;
        }
        /// <summary>
        /// Hides the popup and calls SetEnableGrid with true, passing the cancelling editor as
        /// sender.
        /// </summary>
        private void ForgottenInOutRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }


        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            ForgottenInOutRequest1.CurrentRequest = e.RequestInfo;
            ForgottenInOutRequest1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            // Insert mode gets the new-request caption, and any other mode gets the
            // edit-and-delete caption.
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز ورود و خروج فراموش شده";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز ورود و خروج فراموش شده";
            }

            ForgottenInOutRequest1.PageMode = e.PgMode;
            ForgottenInOutRequest1.SettingPage(e.PgMode);
        }

        #endregion
    }
}
