/*
 * Pairs the Requests1 list with the TimeLeave1 editor in a popup panel. ShowRequest loads the
 * chosen request and mode into the editor and shows the panel. CancelUserControl hides the panel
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
    public class TimeLeave : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.TimeLeave TimeLeave1;
        protected UC.Requests Requests1;

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // The caption and the hidden popup style are set on the first request only.
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای مرخصی ساعتی";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }

            // Handlers are attached on every request, because event subscriptions do not survive
            // postbacks.
            Requests1.ShowRequest += Requests1_ShowRequest;
            TimeLeave1.CancelUserControl += TimeLeave1_CancelUserControl;
        }
        private void TimeLeave1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }


        /// <summary>
        /// The editor receives CurrentRequest, RequestId and PageMode before SettingPage is called
        /// with the same mode.
        /// </summary>
        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            TimeLeave1.CurrentRequest = e.RequestInfo;
            TimeLeave1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز مرخصی ساعتی";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز مرخصی ساعتی";
            }

            TimeLeave1.PageMode = e.PgMode;
            TimeLeave1.SettingPage(e.PgMode);
        }

        #endregion
    }
}
