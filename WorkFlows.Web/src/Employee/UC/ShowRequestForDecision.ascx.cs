/*
 * Hosts one workflow request for a manager's decision: it loads the request, places the matching
 * request-type user control in PH_Container, and keeps a review editor next to a grid of earlier
 * manager reviews. SettingControl is the entry point. It calls SetUc to load CurrentRequest, then
 * binds GrdEmployees, whose data-source handler needs that CurrentRequest, then fills the editor
 * from the selected review. Because the child control is added at run time, event handlers rebuild
 * it with SetUc after each postback, and save and close actions end by raising
 * On_CancelUserControl with "OK" or "Cancel". For overtime requests, a separate editor lets an
 * approver change the times, write them back and record a parallel approval.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WorkFlows.Model;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace WorkFlows.Web.Employee.UC
{
    public partial class ShowRequestForDecision : BaseUCRequest
    {
        /// <summary>
        /// Kept in ViewState under "spage" as the string form of the bool, so it survives
        /// postbacks. GrdEmployees_DataSourceRequested reads it to pick the layout when no reviews
        /// exist.
        /// </summary>
        public bool IsParallel
        {
            get
            {
                return ViewState["spage"].CastBool();
            }
            set
            {
                ViewState.Add("spage", value.ToString());
            }
        }

        /// <summary>
        /// Kept in ViewState under "IsNew". It only matters when IsParallel is true and there are
        /// no reviews: true shows the editor at full width, false hides it.
        /// </summary>
        public bool IsParallelNew
        {
            get
            {
                return ViewState["IsNew"].CastBool();
            }
            set
            {
                ViewState.Add("IsNew", value.ToString());
            }
        }

        /// <summary>
        /// Pass isClose true to empty the placeholder only. Otherwise the control rebuilds fully,
        /// and the order matters: SetUc loads CurrentRequest, which the grid's data-source handler
        /// reads, and ManageReviewStatus runs after binding so the selected data key matches the
        /// fresh rows.
        /// </summary>
        public void SettingControl(bool isClose)
        {
            // When RequestId is lost, it is recovered from the grid attribute that
            // GrdEmployees_DataSourceRequested writes. If the attribute is absent, Convert.ToInt32
            // of a null string gives 0, and SetUc then returns without loading anything.
            if (RequestId < 1)
                RequestId = Convert.ToInt32(GrdEmployees.Attributes["RequestId"]);
            if (!isClose)
            {
                SetIsEnableIdeaPan(true);
                lblDate.Text = ShDate.CurrentDateStr();
                SetUc();
                GrdEmployees.BindDataSource();
                ManageReviewStatus();
            }
            else
                PH_Container.Controls.Clear();
        }

        /// <summary>
        /// Copies the selected grid review into the editor. An empty "ID" value means the row holds
        /// no review, so the editor is reset and the save command argument is cleared.
        /// </summary>
        void ManageReviewStatus()
        {
            if (GrdEmployees.SelectedDataKey?.Values != null)
            {
                var reviewedByEmployeeID = GrdEmployees.SelectedDataKey.Values["ReviewedByEmployeeID"].ToString();

                if (GrdEmployees.SelectedDataKey.Values["ID"].ToString() != "")
                {
                    var r = new ReviewsRow(GrdEmployees.SelectedDataKey.Values);

                    EditDesc.Text = r.Description;
                    lblDate.Text = ShDate.DateToStr(r.ReviewDate, true);
                    EditIs_ShowPersonal.Checked = r.IsShowPersonal;
                    // "IsUpdate" is set only when the current user wrote this review.
                    // BtnSaveReview_Click treats every other value, including "IsInsert" and "",
                    // as an insert.
                    btnSaveReview.CommandArgument = Convert.ToInt32(reviewedByEmployeeID) == MC.UserData.EmpNo ? "IsUpdate" : "IsInsert";
                }
                else
                {
                    EditDesc.Text = "";
                    lblDate.Text = ShDate.CurrentDateStr();
                    EditIs_ShowPersonal.Checked = false;
                    btnSaveReview.CommandArgument = "";
                }
            }
        }

        /// <summary>
        /// Turns the review editor on or off as one unit: the save button, the description box and
        /// the show-personal check box.
        /// </summary>
        void SetIsEnableIdeaPan(bool isEnabled)
        {
            btnSaveReview.Enabled = isEnabled;
            EditDesc.Enabled = isEnabled;
            EditIs_ShowPersonal.Enabled = isEnabled;
        }
        /// <summary>
        /// Returns true only when the request is not NotConfirmByLimit, is not a Visitor request,
        /// the current user holds it (special cartable, substitute or current employee), and all
        /// three access checks pass. SetUc shows the overtime edit panel only on true.
        /// </summary>
        bool IsNotAccessApprove()
        {
            if (CurrentRequest.AcceptCode == (short)AcceptCodeEnum.NotConfirmByLimit)
                return false;
            if (CurrentRequest.ActionId == (short)ActionEnum.Visitor)
                return false;
            // The limited-manager table for this request is fetched before the holder check and
            // passed to HaveAccessToApprove for the per-manager limits.
            var dtManager = WorkFlowsDatabase.Instance.LimitedManager.GetLimitManagerByRequests(CurrentRequest.RequestId.ToString());
            if(CurrentRequest.SpecialKartabl == MC.UserData.EmpNo || CurrentRequest.SubstituteEmpNo == MC.UserData.EmpNo || CurrentRequest.CurEmpNo == MC.UserData.EmpNo)
            {
                var access = WorkFlowsDatabase.Instance.Requests.HaveAccessToApprove(new RequestRowForAccept(CurrentRequest), dtManager);
                if (!access.HaveAccessPerMonth || !access.HaveAccessPerManager || !access.HaveAccessPerMonthAndSection)
                    return false;
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Finds which control caused the postback. Controls posting through __doPostBack name
        /// themselves in __EVENTTARGET. A plain Button or ImageButton does not, so its form field
        /// name is matched instead, and the first Button or ImageButton found wins.
        /// </summary>
        public Control GetPostBackControl(Page page)
        {
            string ctlName = page.Request.Params.Get("__EVENTTARGET");
            if (ctlName != null && ctlName != string.Empty)
            {
                return page.FindControl(ctlName);
            }
            try
            {
                foreach (string item in page.Request.Form)
                {
                    if (item != null)
                    {
                        // An ImageButton posts its click as "name.x" and "name.y" fields. Only the
                        // ".x" suffix of a control ending in "$BtnOk" is stripped here, so other
                        // image buttons are found only through a field that already matches their
                        // name.
                        var ctr = item.Replace("$BtnOk.x", "$BtnOk");
                        Control control = page.FindControl(ctr);
                        if (control is ImageButton || control is Button)
                        {
                            return control;
                        }
                    }
                }
                return null;
            }
            catch
            {
                // Any failure while walking the form is reported as "no control" rather than
                // thrown.
                return null;
            }
        }

        /// <summary>
        /// Loads CurrentRequest for RequestId as seen by the current user and rebuilds the
        /// placeholder with the user control for the request's action. It is called after every
        /// postback event here because a control added at run time is not recreated by the page on
        /// its own.
        /// </summary>
        private void SetUc()
        {
            if (RequestId < 1)
                return;
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId, MC.UserData.EmpNo);
            // The overtime editor starts hidden on every rebuild, and only the OverTime branch can
            // show it again.
            divEditOverTime.Visible = false;
            if (CurrentRequest != null)
            {
                // Reviews can be saved only while the final approval is still undecided (null).
                btnSaveReview.Visible = CurrentRequest.IsFinalApproved == null;
                PageMode = PageModeEnum.AcceptRequest;
                // Cleared before adding, so repeated rebuilds in one request never stack two child
                // controls.
                PH_Container.Controls.Clear();
                switch (ActionHelper.GetAction(CurrentRequest))
                {
                    case ActionEnum.InOutCorrection:
                        var ucinOut = (InOutCorrectionRequest)LoadControl("~/Employee/UC/InOutCorrectionRequest.ascx");
                        // The ID includes RequestId and stays the same across postbacks, so the
                        // rebuilt control gets back its view state and posted values. Every branch
                        // below follows the same pattern, and only the control type differs.
                        ucinOut.ID = "InOutCorrectionRequest" + RequestId.ToString();
                        ucinOut.CurrentRequest = CurrentRequest;
                        ucinOut.PageMode = PageMode;
                        ucinOut.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucinOut);
                        break;
                    case ActionEnum.InOutTypeCorrection:
                        var ucinOutType = (InOutTypeCorrectionRequest)LoadControl("~/Employee/UC/InOutTypeCorrectionRequest.ascx");
                        ucinOutType.ID = "InOutTypeCorrectionRequest" + RequestId.ToString();
                        ucinOutType.CurrentRequest = CurrentRequest;
                        ucinOutType.PageMode = PageMode;
                        ucinOutType.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucinOutType);
                        break;
                    case ActionEnum.LeaveAddition:
                        var ucLeaveAdditionRequest = (LeaveAdditionRequest)LoadControl("~/Employee/UC/LeaveAdditionRequest.ascx");
                        ucLeaveAdditionRequest.ID = "LeaveAdditionRequest" + RequestId.ToString();
                        ucLeaveAdditionRequest.CurrentRequest = CurrentRequest;
                        ucLeaveAdditionRequest.PageMode = PageMode;
                        ucLeaveAdditionRequest.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucLeaveAdditionRequest);
                        break;
                    case ActionEnum.OverTime:
                        if (IsNotAccessApprove())
                        {
                            divEditOverTime.Visible = true;
                            // With DailyOverType off, only the single duration field is shown. For
                            // example, a Duration of "230" is shown through MakeTimeFormat, and
                            // the before and after fields are zeroed. With it on, StartHour fills
                            // the "before" field and EndHour the "after" field, and the duration
                            // is zeroed.
                            if (!MC.CurrentParamFile.DailyOverType)
                            {
                                EditAfterTime.Text = "0";
                                EditPrevTime.Text = "0";
                                EditOverTime.Text = WorkFlows.Tools.UtilitiesTools.MakeTimeFormat(CurrentRequest.Duration);
                                divOverTime.Visible = true;
                                divPrevOverTime.Visible = false;
                                divAfterOverTime.Visible = false;
                            }
                            else
                            { 
                                EditAfterTime.Text = WorkFlows.Tools.UtilitiesTools.MakeTimeFormat(CurrentRequest.EndHour.ToString());
                                EditPrevTime.Text = WorkFlows.Tools.UtilitiesTools.MakeTimeFormat(CurrentRequest.StartHour.ToString());
                                EditOverTime.Text = "0";
                                divOverTime.Visible = false;
                                divPrevOverTime.Visible = true;
                                divAfterOverTime.Visible = true;
                            }
                        }
                        var ucOvertimeRequest = (OvertimeRequest)LoadControl("~/Employee/UC/OvertimeRequest.ascx");
                        ucOvertimeRequest.ID = "OvertimeRequest" + RequestId.ToString();
                        ucOvertimeRequest.CurrentRequest = CurrentRequest;
                        ucOvertimeRequest.PageMode = PageMode;
                        ucOvertimeRequest.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucOvertimeRequest);
                        break;
                    case ActionEnum.OverTimeOutOfCard:
                        var ucOvertimeOutOfCardRequest = (OvertimeOutOfCardRequest)LoadControl("~/Employee/UC/OvertimeOutOfCardRequest.ascx");
                        ucOvertimeOutOfCardRequest.ID = "OvertimeOutOfCardRequest" + RequestId.ToString();
                        ucOvertimeOutOfCardRequest.CurrentRequest = CurrentRequest;
                        ucOvertimeOutOfCardRequest.PageMode = PageMode;
                        ucOvertimeOutOfCardRequest.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucOvertimeOutOfCardRequest);
                        break;
                    case ActionEnum.ShiftChanging:
                        var ucShiftReplaceRequest = (ShiftReplaceRequest)LoadControl("~/Employee/UC/ShiftReplaceRequest.ascx");
                        ucShiftReplaceRequest.ID = "ShiftReplaceRequest" + RequestId.ToString();
                        ucShiftReplaceRequest.CurrentRequest = CurrentRequest;
                        ucShiftReplaceRequest.PageMode = PageMode;
                        ucShiftReplaceRequest.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucShiftReplaceRequest);
                        break;
                    case ActionEnum.ForgottenInOut:
                        var ucforgetInOut = (ForgottenInOutRequest)LoadControl("~/Employee/UC/ForgottenInOutRequest.ascx");
                        ucforgetInOut.ID = "ForgottenInOutRequest" + RequestId.ToString();
                        ucforgetInOut.CurrentRequest = CurrentRequest;
                        ucforgetInOut.PageMode = PageMode;
                        ucforgetInOut.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucforgetInOut);
                        break;
                    case ActionEnum.DailyDuty:
                        var ucDailyDuty = (DailyDuty)LoadControl("~/Employee/UC/DailyDuty.ascx");
                        ucDailyDuty.ID = "DailyDuty" + RequestId.ToString();
                        ucDailyDuty.CurrentRequest = CurrentRequest;
                        ucDailyDuty.PageMode = PageMode;
                        ucDailyDuty.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucDailyDuty);
                        break;
                    case ActionEnum.DailyLeave:
                        var ucDailyRequest = (DailyRequest)LoadControl("~/Employee/UC/DailyRequest.ascx");
                        ucDailyRequest.ID = "DailyRequest" + RequestId.ToString();
                        ucDailyRequest.CurrentRequest = CurrentRequest;
                        ucDailyRequest.PageMode = PageMode;
                        ucDailyRequest.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucDailyRequest);
                        break;
                    case ActionEnum.TimeDuty:
                        var ucTimeDuty = (TimeDuty)LoadControl("~/Employee/UC/TimeDuty.ascx");
                        ucTimeDuty.ID = "TimeDuty" + RequestId.ToString();
                        ucTimeDuty.CurrentRequest = CurrentRequest;
                        ucTimeDuty.PageMode = PageMode;
                        ucTimeDuty.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucTimeDuty);
                        break;
                    case ActionEnum.TimeLeave:
                        var ucTimeLeave = (TimeLeave)LoadControl("~/Employee/UC/TimeLeave.ascx");
                        ucTimeLeave.ID = "TimeLeave" + RequestId.ToString();
                        ucTimeLeave.CurrentRequest = CurrentRequest;
                        ucTimeLeave.PageMode = PageMode;
                        ucTimeLeave.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucTimeLeave);
                        break;
                    case ActionEnum.Visitor:
                        var ucVisitorRequest = (VisitorRequest)LoadControl("~/Employee/UC/VisitorRequest.ascx");
                        ucVisitorRequest.ID = "ucVisitorRequest" + RequestId.ToString();
                        ucVisitorRequest.CurrentRequest = CurrentRequest;
                        ucVisitorRequest.PageMode = PageMode;
                        // Only the visitor control also receives RequestId directly, on top of
                        // CurrentRequest.
                        ucVisitorRequest.RequestId = RequestId;
                        ucVisitorRequest.SettingPage(PageMode);
                        PH_Container.Controls.Add(ucVisitorRequest);
                        break;
                    default:
                        // An action with no matching control leaves the placeholder empty.
                        return;
                }
            }
        }

        /// <summary>
        /// Does the same work as ManageReviewStatus but reads a DataRow. The data-source handler
        /// calls it with the first review row.
        /// </summary>
        private void SetReview(DataRow drReview)
        {
            string reviewedByEmployeeID = drReview["ReviewedByEmployeeID"].ToString();

            if (drReview["ID"].ToString() != "")
            {
                ReviewsRow r = new ReviewsRow(drReview);

                EditDesc.Text = r.Description;
                lblDate.Text = ShDate.DateToStr(r.ReviewDate, true);
                EditIs_ShowPersonal.Checked = r.IsShowPersonal;
                btnSaveReview.CommandArgument = Convert.ToInt32(reviewedByEmployeeID) == MC.UserData.EmpNo ? "IsUpdate" : "IsInsert";
            }
            else
            {
                EditDesc.Text = "";
                lblDate.Text = ShDate.CurrentDateStr();
                EditIs_ShowPersonal.Checked = false;
                btnSaveReview.CommandArgument = "";
            }
        }

        /// <summary>
        /// Closes the message panel and rebuilds the request control lost on postback.
        /// </summary>
        protected void btn_cancelMSG_Click(object sender, EventArgs e)
        {
            TBL_MSG.Visible = false;
            SetUc();
            return;
        }

        /// <summary>
        /// Called directly from BtnSaveReview_Click with a null sender and null EventArgs, and the
        /// null e is passed on to On_CancelUserControl. "ReviewOK" closes the whole control with
        /// "OK", while "Review" only dismisses the message.
        /// </summary>
        protected void btn_okMSG_Click(object sender, EventArgs e)
        {
            TBL_MSG.Visible = false;
            SetUc();
            var str = btn_okMSG.CommandArgument;
            switch (str)
            {
                case "Review":
                    break;
                case "ReviewOK":
                    On_CancelUserControl("OK", e);
                    break;
            }
        }

        /// <summary>
        /// Shows the message panel. The command argument is stored on the OK button so
        /// btn_okMSG_Click knows what to do. Alert mode hides the cancel button and uses a confirm
        /// label, and question mode shows both buttons with a yes label.
        /// </summary>
        void Message(bool isAlert, string str, string commandArgument)
        {
            btn_okMSG.CommandArgument = commandArgument;
            SetUc();
            lblConfirm.Text = str;
            if (isAlert)
            {
                btn_cancelMSG.Visible = false;
                btn_okMSG.Text = "تایید";
            }
            else
            {
                btn_cancelMSG.Visible = true;
                btn_okMSG.Text = "بله";
            }
            TBL_MSG.Visible = true;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On first load the editor is enabled and dated today. Later postbacks keep whatever
            // state the event handlers set.
            if (!this.IsPostBack)
            {
                SetIsEnableIdeaPan(true);
                lblDate.Text = ShDate.CurrentDateStr();
            }
        }

        /// <summary>
        /// Supplies the grid's rows and sets the layout. The selected index is captured before the
        /// query, and an index of 0 or less becomes 0. RequestId is saved in a grid attribute so
        /// SettingControl can recover it later.
        /// </summary>
        protected void GrdEmployees_DataSourceRequested(out DataTable dataSource)
        {
            var index = GrdEmployees.SelectedIndex;
            dataSource = WorkFlowsDatabase.Instance.Reviews.GetManagerReviewsByRequestId(RequestId, false);
            GrdEmployees.Attributes.Add("RequestId", RequestId.ToString());
            if (dataSource != null && dataSource.Rows.Count > 0)
            {
                trReviewed.Visible = true;
                divGrdEmployees.Visible = true;
                GrdEmployees.SelectedIndex = index > 0 ? index : 0;
                // The editor is filled from the first row, whatever row is selected.
                SetReview(dataSource.Rows[0]);

                divGrdEmployees.Style["width"] = "30%";
                divReviewed.Style["width"] = "70%";
                return;
            }
            else if (IsParallel)
            {
                if (IsParallelNew)
                {
                    trReviewed.Visible = true;
                    divReviewed.Style["width"] = "100%";
                }
                else
                {
                    trReviewed.Visible = false;
                    divGrdEmployees.Style["width"] = "30%";
                    divReviewed.Style["width"] = "70%";
                }
            }
            else if (CurrentRequest.IsFinalApproved == null )
            {
                trReviewed.Visible = true;
                divReviewed.Style["width"] = "100%";
            }
            else
            {
                trReviewed.Visible = false;
                divGrdEmployees.Style["width"] = "30%";
                divReviewed.Style["width"] = "70%";
            }
            divGrdEmployees.Visible = false;
        }

        /// <summary>
        /// Ends the control with "Cancel" and saves nothing.
        /// </summary>
        protected void BtnClose_Click(object sender, EventArgs e)
        {
            On_CancelUserControl("Cancel", e);
        }

        /// <summary>
        /// Any command argument other than "IsUpdate" inserts a new review. In the update path, an
        /// empty description deletes the review instead of updating it. On success, btn_okMSG_Click
        /// closes the control with "OK". On failure, saveSuccess stays false and SetUc rebuilds the
        /// request control for the redisplayed page.
        /// </summary>
        protected void BtnSaveReview_Click(object sender, EventArgs e)
        {
            bool saveSuccess = false;
            if(RequestId > 0)
            {
                if (btnSaveReview.CommandArgument != "IsUpdate")
                {
                    // An empty new review is not an error: the control closes as if the save had
                    // worked, and no row is written.
                    if (String.IsNullOrEmpty(EditDesc.Text.Trim()))
                    {
                        btn_okMSG.CommandArgument = "ReviewOK";
                        btn_okMSG_Click(null, null);
                        return;
                    }
                    // The review is dated today with no time part. A return value above zero
                    // counts as saved, and a zero leaves the control open.
                    if (WorkFlowsDatabase.Instance.Reviews.Insert(RequestId, MC.UserData.EmpNo, EditDesc.Text, 4, DateTime.Now.Date, EditIs_ShowPersonal.Checked) > 0)
                    {
                        saveSuccess = true;
                        btn_okMSG.CommandArgument = "ReviewOK";
                        btn_okMSG_Click(null, null);
                    }
                }
                else
                {
                    // A negative index means no grid row is selected, so the user is alerted
                    // instead of an update being tried on nothing.
                    if (GrdEmployees.SelectedIndex < 0)
                    {
                        Message(true, "یک ردیف انتخاب کنید", "Review");
                    }
                    else if (GrdEmployees.SelectedDataKey != null)
                    {
                        ReviewsRow r = new ReviewsRow(GrdEmployees.SelectedDataKey.Values);

                        if (String.IsNullOrWhiteSpace(EditDesc.Text.Trim()))
                        {
                            WorkFlowsDatabase.Instance.Reviews.Delete(r.Id);
                            saveSuccess = true;
                            btn_okMSG.CommandArgument = "ReviewOK";
                            btn_okMSG_Click(null, null);
                            
                        }
                        else if (WorkFlowsDatabase.Instance.Reviews.Update(r.Id, MC.UserData.EmpNo, EditDesc.Text, 4, DateTime.Now.Date, EditIs_ShowPersonal.Checked) > 0)
                        {
                            saveSuccess = true;
                            btn_okMSG.CommandArgument = "ReviewOK";
                            btn_okMSG_Click(null, null);
                        }
                    }
                }
            }
            
            if (!saveSuccess)
                SetUc();
        }

        /// <summary>
        /// Locks the editor and rebuilds the request control, and the review text is not saved.
        /// </summary>
        protected void BtnCancelReview_Click(object sender, EventArgs e)
        {
            SetIsEnableIdeaPan(false);
            SetUc();
        }

        /// <summary>
        /// Reloads the editor from the newly selected review.
        /// </summary>
        protected void GrdEmployees_SelectedIndexChanged(object sender, EventArgs e)
        {
            ManageReviewStatus();
        }
       
        /// <summary>
        /// Reads the edited overtime values. The colon is removed and the rest is parsed as an HHMM
        /// integer, so "02:30" becomes 230. Any parse or ValidateTime failure returns quietly and
        /// changes nothing.
        /// </summary>
        protected void btnAccpetDuaration_Click(object sender, EventArgs e)
        {
            int tmpOverTime = 0;
            int tmpEndHour = 0;
            int tmpStartHour = 0;
            if (!MC.CurrentParamFile.DailyOverType)
            {
                if (!int.TryParse(EditOverTime.Text.Replace(":", ""), out tmpOverTime))
                    return;
                // The single duration must be from 1 to 2399 in HHMM form, so "00:00" and "24:00"
                // are both rejected.
                if (tmpOverTime < 1 || tmpOverTime >= 2400)
                    return;
                if (!UtilitiesTools.ValidateTime(EditOverTime.Text))
                    return;
            }
            else
            {
                // In daily mode the before and after fields are parsed the same way. For example,
                // "01:00" becomes 100 for StartHour and "00:45" becomes 45 for EndHour, and
                // tmpOverTime stays 0.
                if (!int.TryParse(EditAfterTime.Text.Replace(":", ""), out tmpEndHour))
                    return;
                if (!UtilitiesTools.ValidateTime(EditAfterTime.Text))
                    return;
                if (!int.TryParse(EditPrevTime.Text.Replace(":", ""), out tmpStartHour))
                    return;
                if (!UtilitiesTools.ValidateTime(EditPrevTime.Text))
                    return;
            }

            // At least one value must be positive, so all-zero input is refused. The values that
            // were not entered stay 0.
            if ((tmpStartHour + tmpEndHour + tmpOverTime) <= 0)
                return;
            // The in-memory request is updated after the database so that the parallel approval
            // record and SaveToZaltaVel below get the edited times, not the loaded ones. Duration
            // keeps the HHMM form without a colon, such as "230".
            WorkFlowsDatabase.Instance.Requests.UpdateOverTime(RequestId, tmpStartHour, tmpEndHour, tmpOverTime);
            CurrentRequest.StartHour = tmpStartHour;
            CurrentRequest.EndHour = tmpEndHour;
            CurrentRequest.Duration = tmpOverTime.ToString();

            // ساخت رکورد تایید جدید
            WorkFlowsDatabase.Instance.RequestParallelApproval.Insert(CurrentRequest.RequestId, MC.UserData.EmpNo, true, CurrentRequest.StartDate, tmpOverTime);
            // Saving to the time-keeping side happens only for a holder of the request or a
            // finally approved request. The control closes with "OK" only when no error text comes
            // back, and otherwise it stays open with the new times already written.
            if (CurrentRequest.SpecialKartabl == MC.UserData.EmpNo || CurrentRequest.SubstituteEmpNo == MC.UserData.EmpNo || CurrentRequest.CurEmpNo == MC.UserData.EmpNo || CurrentRequest.IsFinalApproved == true)
            {
                string error;
                WorkFlowsDatabase.Instance.Requests.SaveToZaltaVel(CurrentRequest, MC.UserData.EmpNo, MC.UserData.UserPassword, out error);
                if (string.IsNullOrEmpty(error))
                    On_CancelUserControl("OK", e);
            }
        }
    }
}
