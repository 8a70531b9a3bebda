/*
 * Pairs a request list control with an out-of-card overtime request editor in a popup panel. On
 * ShowRequest the panel is shown and titled by insert or edit mode, and the editor is made visible
 * and given the request, its id and the mode before SettingPage runs; CancelUserControl hides the
 * panel and re-enables the list grid.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class OvertimeOutOfCardRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.OvertimeOutOfCardRequest OvertimeOutOfCardRequest1;
        protected UC.Requests Requests1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The editor starts hidden server-side as well as behind the popup style, and is
                // made visible only when a request is shown.
                OvertimeOutOfCardRequest1.Visible = false;
                Requests1.CaptionRequest = "درخواستهای اضافه کاری خارج از کارت";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
            // Subscribed on every load, since event handlers are not kept across postbacks.
            Requests1.ShowRequest += Requests1_ShowRequest;
            OvertimeOutOfCardRequest1.CancelUserControl += OvertimeOutOfCardRequest1_CancelUserControl;
        }

        private void OvertimeOutOfCardRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }

        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز اضافه کاری خارج از کارت";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز اضافه کاری خارج از کارت";
            }

            OvertimeOutOfCardRequest1.Visible = true;
            OvertimeOutOfCardRequest1.CurrentRequest = e.RequestInfo;
            OvertimeOutOfCardRequest1.RequestId = e.IdRequest;
            OvertimeOutOfCardRequest1.PageMode = e.PgMode;
            OvertimeOutOfCardRequest1.SettingPage(e.PgMode);
        }
    }
}
