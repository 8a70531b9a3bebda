/*
 * Pairs a request list control with a request editor shown in a popup panel. The list raises
 * ShowRequest, whose handler copies the request, its id and the mode into the editor, shows the
 * panel, titles it by insert or edit mode and calls SettingPage. The editor's CancelUserControl
 * hides the panel and re-enables the list grid.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class InOutRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.InOutRequest InOutRequest1;
        protected UC.Requests Requests1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای مجوز تردد";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
            // Handlers are attached on every load, postbacks included, because event subscriptions
            // are not kept between requests and these events are raised during postback handling.
            Requests1.ShowRequest += Requests1_ShowRequest;
            InOutRequest1.CancelUserControl += InOutRequest1_CancelUserControl;
        }

        private void InOutRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }

        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            InOutRequest1.CurrentRequest = e.RequestInfo;
            InOutRequest1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            LblDesc.Text = e.PgMode == PageModeEnum.Insert ? "ثبت درخواست جدید مجوز تردد" : "ویرایش و حذف درخواست مجوز تردد";

            InOutRequest1.PageMode = e.PgMode;
            InOutRequest1.SettingPage(e.PgMode);
        }
    }
}
