/*
 * Hosts a request list and a popup editor, showing the editor with the chosen request when the
 * list raises ShowRequest and hiding it again on cancel. The popup is hidden through its inline
 * style on first load. Both event handlers are attached on every request, postbacks included,
 * because handlers added in code are not kept between requests.
 */
using System;

using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.Employee.UC;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace WorkFlows.Web.Employee
{
    public partial class InOutTypeCorrectionRequest : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای اضافه کار تردد";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
            //تنظیم رخداد نمایش پنجره جزئیات برای درخواست های ثبت شده
            Requests1.ShowRequest += Requests1_ShowRequest;
            InOutTypeCorrectionRequest1.CancelUserControl += InOutCorrectionRequest1_CancelUserControl;

        }

        void InOutCorrectionRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            // Re-enables the list's grid once the editor is closed.
            Requests1.SetEnableGrid(sender, true);
        }

        //رویداد نمایش کنترل ثبت درخواست جدید برای کاربر
        void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            // The editor receives the request and its id before it is shown, and the caption
            // differs between insert mode and any other mode.
            InOutTypeCorrectionRequest1.CurrentRequest = e.RequestInfo;
            InOutTypeCorrectionRequest1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";

            if (e.PgMode == PageModeEnum.Insert)
                LblDesc.Text = "ثبت درخواست جدید مجوز اضافه کار تردد";
            else
                LblDesc.Text = "ویرایش و حذف درخواست مجوز اضافه کار تردد";
            InOutTypeCorrectionRequest1.PageMode = e.PgMode;
            InOutTypeCorrectionRequest1.SettingPage(e.PgMode);
        }

    }
}
