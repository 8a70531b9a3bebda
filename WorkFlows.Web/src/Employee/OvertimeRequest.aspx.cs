/*
 * Pairs the Requests1 list with two editors that share one popup panel, OvertimeRequest1 and
 * InOutTypeCorrectionRequest1. ShowRequest sets the caption, shows the panel and loads the request
 * into just one editor, chosen by the request's ActionId. A CancelUserControl from either editor
 * hides the panel and re-enables the list's grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class OvertimeRequest : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.OvertimeRequest OvertimeRequest1;
        protected UC.InOutTypeCorrectionRequest InOutTypeCorrectionRequest1;
        protected UC.Requests Requests1;

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both editors start hidden on the first request, and ShowRequest later makes one of
            // them visible.
            if (!IsPostBack)
            {
                InOutTypeCorrectionRequest1.Visible = false;
                OvertimeRequest1.Visible = false;
                Requests1.CaptionRequest = "درخواستهای اضافه کاری";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }

            // Handlers are attached on every request because subscriptions are not kept between
            // requests. Each editor needs its own cancel subscription.
            Requests1.ShowRequest += Requests1_ShowRequest;
            OvertimeRequest1.CancelUserControl += OvertimeRequest1_CancelUserControl;
            InOutTypeCorrectionRequest1.CancelUserControl += InOutTypeCorrectionRequest1_CancelUserControl;
        }
        /// <summary>
        /// Does the same as OvertimeRequest1_CancelUserControl. The sender passed to SetEnableGrid
        /// is whichever editor cancelled.
        /// </summary>
        private void InOutTypeCorrectionRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }

        private void OvertimeRequest1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }


        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز اضافه کاری";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز اضافه کاری";
            }

            // Only a request whose ActionId is 13 goes to InOutTypeCorrectionRequest1. A null
            // RequestInfo or any other ActionId goes to OvertimeRequest1. The other editor is
            // hidden in each branch, so just one shows in the panel.
            if (e.RequestInfo != null && e.RequestInfo.ActionId == 13)
            {
                OvertimeRequest1.Visible = false;
                InOutTypeCorrectionRequest1.Visible = true;

                InOutTypeCorrectionRequest1.CurrentRequest = e.RequestInfo;
                InOutTypeCorrectionRequest1.RequestId = e.IdRequest;
                InOutTypeCorrectionRequest1.PageMode = e.PgMode;
                InOutTypeCorrectionRequest1.SettingPage(e.PgMode);
            }
            else
            {
                InOutTypeCorrectionRequest1.Visible = false;
                OvertimeRequest1.Visible = true;
                OvertimeRequest1.CurrentRequest = e.RequestInfo;
                OvertimeRequest1.RequestId = e.IdRequest;
                OvertimeRequest1.PageMode = e.PgMode;
                OvertimeRequest1.SettingPage(e.PgMode);
            }
        }

        #endregion
    }
}
