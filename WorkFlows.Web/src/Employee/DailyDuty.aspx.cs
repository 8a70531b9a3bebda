/*
 * Pairs the Requests1 list with the DailyDuty1 editor inside a popup panel. ShowRequest from the
 * list loads the chosen request into the editor and shows the panel. CancelUserControl from the
 * editor hides the panel and re-enables the list's grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.Web.Employee.UC;

namespace WorkFlows.Web.Employee
{
    public class DailyDuty : BasePage
    {
        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected UC.DailyDuty DailyDuty1;
        protected UC.Requests Requests1;

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // The caption and the hidden popup style are set on the first request only.
            if (!IsPostBack)
            {
                Requests1.CaptionRequest = "درخواستهای ماموریت روزانه";
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }

            // Handlers are attached on every request, postbacks included, because event
            // subscriptions are not kept between requests.
            Requests1.ShowRequest += Requests1_ShowRequest;
            DailyDuty1.CancelUserControl += DailyDuty1_CancelUserControl;
        }
        private void DailyDuty1_CancelUserControl(object sender, EventArgs e)
        {
            PnlprogrammaticPopup.Attributes["style"] = "display:none";
            Requests1.SetEnableGrid(sender, true);
        }


        private void Requests1_ShowRequest(object sender, ActionEventArgs e)
        {
            DailyDuty1.CurrentRequest = e.RequestInfo;
            DailyDuty1.RequestId = e.IdRequest;
            PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            // Insert mode gets the new-request caption, and any other mode gets the
            // edit-and-delete caption.
            if (e.PgMode == PageModeEnum.Insert)
            {
                LblDesc.Text = "ثبت درخواست جدید مجوز ماموریت روزانه";
            }
            else
            {
                LblDesc.Text = "ویرایش و حذف درخواست مجوز ماموریت روزانه";
            }

            DailyDuty1.PageMode = e.PgMode;
            DailyDuty1.SettingPage(e.PgMode);
        }

        #endregion


    }
}
