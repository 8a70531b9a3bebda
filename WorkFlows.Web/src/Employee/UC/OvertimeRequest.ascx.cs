/*
 * An ASP.NET user control for entering, editing, viewing and deleting an overtime request, for the
 * signed-in user or, for some managers and clerical users, for another employee or a group picked
 * in a modal popup. The host calls SettingPage with a mode. It lays out the fields from
 * configuration, binds the employee and reason lists, copies any current request in through
 * ControlBinde and loads the count labels. BtnOk_Click checks the form with BaseValidParam and
 * then ValidParamForEmployee, and inserts or updates. When MC.SelectEmp holds a group, SaveGroup
 * inserts one request per employee instead. The host hears "OK", "Cancel" or "Delete" through
 * On_CancelUserControl.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Model;

using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DtoMobile;
using Action = Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum;

namespace WorkFlows.Web.Employee.UC
{
    public partial class OvertimeRequest : WorkFlows.Web.BaseUCRequest
    {
        /// <summary>
        /// Employees ticked in the group popup, collected by hideModalPopupViaServer_Click and
        /// assigned as the same instance to MC.SelectEmp. As a plain field it is null at the start
        /// of each request until that handler sets it.
        /// </summary>
        ListItemCollection _licEmp;
        /// <summary>
        /// Text of the error label; ControlBinde writes through it when the request has already
        /// been moved up.
        /// </summary>
        public string ErrText
        {
            get
            {
                return lblErr.Text;
            }
            set
            {
                lblErr.Text = value;
            }
        }
        /// <summary>
        /// Employee the request is for: the value picked in EditEmpNo when there is one, otherwise
        /// the signed-in user's number. Picked values come from the EMP_NO column bound in
        /// LoadEditEmpNo or the request's own EmpNo.
        /// </summary>
        private int CurrentEmpNo
        {
            get
            {
                if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
                {
                    return Convert.ToInt32(EditEmpNo.SelectedValue);
                }
                return MC.UserData.EmpNo;
            }
        }
        /// <summary>
        /// Selected reason code, or null when nothing or an empty value is selected; insert and
        /// update both take it as is.
        /// </summary>
        private int? EzReasonId
        {
            get
            {
                if (EditEzReason.SelectedIndex >= 0 && EditEzReason.SelectedValue != "")
                {
                    return EditEzReason.SelectedValue.CastInt();
                }
                return null;
            }
        }
        #region page Event
        /// <summary>
        /// Handlers added in code do not survive between requests, so the start date handler is
        /// wired again on every load, and the client script that calls initChosen is registered
        /// each time as well.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditStartDate.DateChanging += new WorkFlows.Web.UC.DatePickerEventHandler(EditStartDate_DateChanging);
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "KeyOvertimeRequest", "initChosen();", true);
        }
        #endregion Page Event
        #region Private Fn
        private void ShowError(string err)
        {
            lblErr.Text = err;
        }
        /// <summary>
        /// Lists the employees returned for the user and the overtime action, then preselects the
        /// user's own row. When that row is absent, FindByValue gives null and IndexOf gives -1.
        /// </summary>
        void LoadEditEmpNo()
        {
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (short)Action.OverTime);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            if (MC.UserData.EmpNo > 0)
            {
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
            }
        }
        /// <summary>
        /// Binds the reason list with ReasonCode as the value, which EzReasonId reads back.
        /// </summary>
        void LoadEditEzReason()
        {
            EditEzReason.DataSource = WorkFlowsDatabase.Instance.EzReason.GetData();
            EditEzReason.DataValueField = "ReasonCode";
            EditEzReason.DataTextField = "Title";
            EditEzReason.DataBind();
        }
        /// <summary>
        /// When a request is loaded, copies its fields into the editors, then sets which editors
        /// are enabled and which buttons are visible for PageMode. Callers bind both lists first so
        /// the FindByValue lookups here can match.
        /// </summary>
        void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                EditStartDate.DateSelect = ShDate.DateToStr((DateTime)CurrentRequest.StartDate);
                if (CurrentRequest.EndDate.HasValue)
                {
                    EditEndDate.DateSelect = ShDate.DateToStr((DateTime)CurrentRequest.EndDate);
                }

                this.EditOverTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.Duration);

                // The request's employee may be missing from the bound list. An item is added from
                // the request's own name and number so the selection below can still show that
                // employee.
                if (this.EditEmpNo.Items.FindByValue(this.CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem li = new ListItem(this.CurrentRequest.FullName, this.CurrentRequest.EmpNo.ToString());
                    this.EditEmpNo.Items.Add(li);
                }
                this.EditEmpNo.SelectedIndex = this.EditEmpNo.Items.IndexOf(this.EditEmpNo.Items.FindByValue(this.CurrentRequest.EmpNo.ToString()));
                
                this.EditEzReason.SelectedIndex = this.EditEzReason.Items.IndexOf(this.EditEzReason.Items.FindByValue(this.CurrentRequest.EZReasonId.ToString()));

                DateTime date = Convert.ToDateTime(this.CurrentRequest.SubmittedDate);
                this.lbl_SubmittedDate.Text = ShDate.DateToStr(date);
                this.EditDescription.Text = this.CurrentRequest.Description;
                this.EditAfterTime.Text = UtilitiesTools.MakeTimeFormat(this.CurrentRequest.EndHour.ToString());
                this.EditPrevTime.Text = UtilitiesTools.MakeTimeFormat(this.CurrentRequest.StartHour.ToString());

                string tooltip = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip fills tooltip and returns how many approvers there are. The label
                // appears only for two or more, and its height allows 15 pixels per approver plus
                // one line, so three approvers give 60. The tooltip keeps the raw newlines, while
                // the text turns them into line breaks.
                int approverCount = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref tooltip);
                if (approverCount > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = tooltip;
                    lblParallelApprove.Text = tooltip.Replace("\n", "<br />");
                    lblParallelApprove.Height = (approverCount + 1) * 15;
                }

                // Only a message is shown for a moved-up request; the editors are still enabled or
                // disabled by the switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                {
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";
                }
            }

            // Only these five modes change control states; any other mode leaves them as
            // SettingPage set them. Insert does not touch showModalPopup, so the group button
            // keeps the visibility SettingPage chose, while every other mode hides it.
            switch (PageMode)
            {
                case PageModeEnum.Edit:
                    this.showModalPopup.Visible = false;
                    this.EditStartDate.Enabled = true;
                    this.EditOverTime.Enabled = true;
                    this.EditEndDate.Enabled = true;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = true;
                    this.BtnDelete.Visible = true;
                    this.EditEmpNo.Enabled = true;
                    EditDescription.Enabled = true;
                    this.EditEzReason.Enabled = true;
                    break;
                case PageModeEnum.AccessVeiw:
                    EditDescription.Enabled = false;
                    this.showModalPopup.Visible = false;
                    this.EditStartDate.Enabled = false;
                    this.EditOverTime.Enabled = false;
                    this.EditEndDate.Enabled = false;
                    this.BtnCancel.Visible = false;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.EditEzReason.Enabled = false;
                    this.EditEmpNo.Enabled = false;
                    break;
                case PageModeEnum.FormFinish:
                    this.showModalPopup.Visible = false;
                    this.EditStartDate.Enabled = false;
                    this.EditOverTime.Enabled = false;
                    this.EditEndDate.Enabled = false;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = false;
                    EditDescription.Enabled = false;
                    this.EditEzReason.Enabled = false;
                    break;
                case PageModeEnum.ConfirmViewForm:
                    this.showModalPopup.Visible = false;
                    this.EditStartDate.Enabled = false;
                    this.EditOverTime.Enabled = false;
                    this.EditEndDate.Enabled = false;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = true;
                    this.EditEmpNo.Enabled = false;
                    EditDescription.Enabled = false;
                    this.EditEzReason.Enabled = false;
                    break;
                case PageModeEnum.Insert:
                    this.EditStartDate.Enabled = true;
                    this.EditOverTime.Enabled = true;
                    this.EditEndDate.Enabled = true;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = true;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = true;
                    EditDescription.Enabled = true;
                    this.EditEzReason.Enabled = true;

                    this.lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    break;

            }
        }
        /// <summary>
        /// Loads two counts with their tooltips for the overtime action and CurrentEmpNo. The
        /// handler for EditEmpNo runs this again so the labels follow the chosen employee.
        /// </summary>
        private void SetCountInfo()
        {
            string v1;
            string v2;
            string tt1;
            string tt2;
            WorkFlowsDatabase.Instance.Cards.GetCount((int)Action.OverTime, CurrentEmpNo, out v1, out v2, out tt1, out tt2);
            lblCountInfo.Text = v1;
            lblCountInfo.ToolTip = tt1;
            lblCountMonthInfo.Text = v2;
            lblCountMonthInfo.ToolTip = tt2;
        }
        /// <summary>
        /// Single-employee check. The employee checks run only when the shared ones pass, and
        /// whichever message was set ends in lblErr, which is empty when everything passes.
        /// </summary>
        private bool ValidParam(ref int duration, ref int afterTime, ref int prevTime)
        {
            string errMSG = string.Empty;
            lblErr.Text = string.Empty;
            bool retVal = BaseValidParam(ref duration, ref afterTime, ref prevTime,ref errMSG);
            if (retVal)
                retVal &= ValidParamForEmployee(CurrentEmpNo, duration, afterTime, prevTime, ref errMSG);
            lblErr.Text = errMSG;
            return retVal;
        }
        /// <summary>
        /// Shared form checks run in a fixed order and stop at the first failure, returning its
        /// message through errMSG. They fill either duration or afterTime and prevTime, depending
        /// on DailyOverType, and leave the other values as the caller passed them (zero at both
        /// callers).
        /// </summary>
        private bool BaseValidParam(ref int duration, ref int afterTime, ref int prevTime,ref string errMSG)
        {
            if (EditStartDate.DateSelect == "")
            {
                errMSG = "تاریخ شروع را وارد نمایید.";
                return false;
            }
            if (EditStartDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditStartDate.DateSelect))
            {
                errMSG = "تاریخ شروع را درست وارد نمایید.";
                return false;
            }
            if (EditEndDate.DateSelect == "")
            {
                errMSG = "تاریخ پایان را وارد نمایید.";
                return false;
            }
            // The end date's format and range are checked only when more than one day may be
            // requested. With a limit of one, the end date only has to be non-empty.
            if (MC.CurrentParamFile.WF_EzMaxDays > 1)
            {
                if (EditEndDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditEndDate.DateSelect))
                {
                    errMSG = "تاریخ پایان را درست وارد نمایید.";
                    return false;
                }
                // A negative difference is rejected, as is one above WF_EzMaxDays; with a limit of
                // 7, a difference of 8 fails.
                int days = ShDate.DifDays(EditEndDate.Date, EditStartDate.Date);
                if (days < 0)
                {
                    errMSG = "مقدار تاریخ شروع و پایان را صحیح وارد نمایید";
                    return false;
                }
                if (days > MC.CurrentParamFile.WF_EzMaxDays)
                {
                    errMSG = string.Format("تعداد روزهای قابل درخواست شما کمتر از {0} روز می باشد", MC.CurrentParamFile.WF_EzMaxDays);
                    return false;
                }
            }
            // Description is required only when the overtime warrant configuration has NeedDesc
            // set.
            if (string.IsNullOrEmpty(EditDescription.Text) && MC.GetWCTByAction(ActionEnum.OvertimeWarrant).NeedDesc)
            {
                errMSG = "توضیحات درخواست را وارد نمایید";
                return false;
            }
            // Without DailyOverType a single total duration is entered; with it, separate
            // before-time and after-time values are entered instead, and they have no range check
            // of their own.
            if (!MC.CurrentParamFile.DailyOverType)
            {
                // The HH:MM text has its colon stripped and is read as an integer (0 when it is no
                // number), so "02:30" becomes 230. The range 1 to 2399 therefore means anything
                // above zero and below 24:00.
                duration = this.EditOverTime.Text.Replace(":", string.Empty).CastInt();
                if (duration < 1 || duration >= 2400)
                {
                    errMSG = "مدت درخواست را وارد نمایید.";
                    return false;
                }
                if (!UtilitiesTools.ValidateTime(EditOverTime.Text))
                {
                    errMSG = "مدت درخواست را وارد نمایید.";
                    return false;
                }
            }
            else
            {

                afterTime = this.EditAfterTime.Text.Replace(":", string.Empty).CastInt();
                if (!UtilitiesTools.ValidateTime(EditAfterTime.Text))
                {
                    errMSG = "مدت بعدوقت را صحیح وارد نمایید.";
                    return false;
                }
                prevTime = this.EditPrevTime.Text.Replace(":", string.Empty).CastInt();
                if (!UtilitiesTools.ValidateTime(EditPrevTime.Text))
                {
                    errMSG = "مدت قبل وقت را صحیح وارد نمایید.";
                    return false;
                }

            }
            // The values are HHMM numbers, not minutes, so this sum only tests that at least one
            // is positive. In daily mode, "00:00" in both fields gives 0 and fails here.
            if (prevTime + afterTime + duration <= 0)
            {
                errMSG = "مقدار درخواستی نمی تواند صفر باشد";
                return false;
            }
            return true;
        }
        /// <summary>
        /// Database checks for one employee over the chosen dates, stopping at the first that
        /// fails. Each failure returns the message to show through errMSG.
        /// </summary>
        private bool ValidParamForEmployee(int empNo, int duration, int afterTime, int prevTime, ref string errMSG)
        {
            // An overtime request for this employee and range, other than this RequestId, rejects
            // the new one when RequestsDailyIsExist reports a NullCount above zero.
            if (WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(EditStartDate.Date, EditEndDate.Date, empNo, (short)Action.OverTime, this.RequestId).NullCount > 0)
            {
                errMSG = "در بازه انتخابی ، درخواست مجوز اضافه کار دیگری از جانب شما در حال بررسی می باشد ";
                return false;
            }

            // Each HHMM value goes through ToMinute and the three results are summed; both later
            // checks receive this total.
            int time = duration.ToMinute() + afterTime.ToMinute() + prevTime.ToMinute();
            string workErr = string.Empty;
            if (WorkFlowsDatabase.Instance.Overs.GetWorkParameter(empNo, EditStartDate.Date, EditEndDate.Date, time, ref workErr) > 0)
            {
                errMSG = workErr;
                return false;
            }

            // The constants 1000 and null are passed unchanged. A false
            // HaveAccessPerMonthAndSection rejects the request with the message the call returns.
            AccessToApprove acessToApprove = WorkFlowsDatabase.Instance.Requests.ValidateAcessToApproveOverTime(empNo, EditStartDate.Date, EditEndDate.Date, time, (int)Action.OverTime, 1000, null);
            if (!acessToApprove.HaveAccessPerMonthAndSection)
            {
                errMSG = acessToApprove.ErrorMessage;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the duration to 00:00 and both dates to today and clears the error. Description
        /// and the before and after times are left as they are.
        /// </summary>
        void ResetEditors()
        {
            EditOverTime.Text = "00:00";
            EditEndDate.DateSelect = ShDate.CurrentDateStr();
            EditStartDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";
        }
        #endregion                         
        #region Proteceted & Public Fn
        /// <summary>
        /// Entry point for the host, run in this order: layout from configuration, the delete
        /// button, employee picker access, the reason list, default dates, then ControlBinde.
        /// SetCountInfo runs last, so CurrentEmpNo reads the selection ControlBinde set.
        /// </summary>
        public void SettingPage(PageModeEnum pgM)
        {
            this.lblErr.Text = string.Empty;

            if (MC.CurrentParamFile.DailyOverType)
            {
                this.trDailyOverType.Visible = true;
                this.lblOverTime.Visible = false;
                this.EditOverTime.Visible = false;
            }
            else
            {
                this.trDailyOverType.Visible = false;
                this.lblOverTime.Visible = true;
                this.EditOverTime.Visible = true;
            }
            // OversAction picks which of two warnings explains how the requested time is applied.
            lblWarning.Text = MC.CurrentParamFile.OversAction ? "مدت درخواست شده فقط برای مجاز کردن، اضافه کاریهای نامجاز شما درنظر گرفته میشود" : "مدت درخواست شده ، حداکثر اضافه کاری است که در تاریخ ذکر شده به شما تعلق میگیرد";

            // With a one-day limit the end date is hidden, and the save paths copy the start date
            // into it.
            if (MC.CurrentParamFile.WF_EzMaxDays == 1)
            {
                this.lblStartDate.Text = "تاریخ";
                this.lblEndDate.Visible = false;
                this.EditEndDate.Visible = false;
            }
            else
            {
                this.lblStartDate.Text = "از تاریخ";
                this.lblEndDate.Visible = true;
                this.EditEndDate.Visible = true;
            }
            // ControlBinde later sets BtnDelete again for every mode its switch handles.
            if (PageMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                this.ResetEditors();
            }
            else
            {
                BtnDelete.Visible = true;
            }
            // The employee picker and group button stay hidden unless one of the two branches
            // below shows them. Both branches do the same thing.
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                this.lblEmpNo.Visible = true;
                this.EditEmpNo.Visible = true;
                this.LoadEditEmpNo();
                this.showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, RoleEnumeration.Clerical, ActionEnum.OvertimeWarrant))
            {
                this.lblEmpNo.Visible = true;
                this.EditEmpNo.Visible = true;
                this.LoadEditEmpNo();
                this.showModalPopup.Visible = true;
            }

            LoadEditEzReason();

            // With no request loaded, the dates default to today; in Insert mode ResetEditors has
            // already done so.
            if (this.CurrentRequest == null)
            {
                this.lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                this.EditStartDate.DateSelect = ShDate.CurrentDateStr();
                this.EditEndDate.DateSelect = ShDate.CurrentDateStr();
            }

            ControlBinde();
            SetCountInfo();
        }
        #endregion               
        #region Handle Event
        /// <summary>
        /// Keeps the end date from falling before the start date by copying the start date when it
        /// moves past the end.
        /// </summary>
        void EditStartDate_DateChanging(object sender, EventArgs e)
        {
            if (EditStartDate.Date > EditEndDate.Date)
            {
                EditEndDate.DateSelect = EditStartDate.DateSelect;
            }
        }
        #endregion     

        /// <summary>
        /// Drops the group selection from both the field and MC.SelectEmp and resets the popup
        /// tooltip and button text before telling the host "Cancel".
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            MC.SelectEmp?.Clear();
            _licEmp?.Clear();
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            BtnOk.Text = "ثبت";
            On_CancelUserControl("Cancel", e);
        }
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // The group path runs whenever MC.SelectEmp has items, whatever the mode. SaveGroup
            // reports per-employee failures through ShowAlert, not lblErr, so the selection is
            // cleared in that case too.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                lblErr.Text = string.Empty;
                this.SaveGroup();
                // A failed shared check leaves its message in lblErr and keeps the selection.
                if (!string.IsNullOrEmpty(lblErr.Text))
                    return;
                MC.SelectEmp.Clear();
                MC.SelectEmp = new System.Web.UI.WebControls.ListItemCollection();
            }
            else
            {
                int duration = 0;
                int afterTime = 0;
                int prevTime = 0;
                // With a one-day limit the end date is copied before validation, so the checked
                // range is that single day.
                if (MC.CurrentParamFile.WF_EzMaxDays == 1) EditEndDate.DateSelect = EditStartDate.DateSelect;
                if (ValidParam(ref duration, ref afterTime, ref  prevTime))
                {
                    int result = 0;
                    // Insert goes through MC.RequestInsert and Edit through Requests.Update; any
                    // other mode leaves result at 0 for the error lookup below.
                    if (PageMode == PageModeEnum.Insert)
                    {
                        result = MC.RequestInsert(CurrentEmpNo, (short)Action.OverTime, ActionEnum.OvertimeWarrant, EditStartDate.Date, MC.UserData.EmpNo, 1,
                           duration.ToString(), EditEndDate.Date, this.EditDescription.Text, prevTime, afterTime,
                           StatusEnum.Approve, IoStatusEnum.InAdministration, null, null, null, null, null,
                           null, null, false, "", "", EzReasonId, null);
                    }
                    else if (PageMode == PageModeEnum.Edit)
                    {
                        result = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, (short)Action.OverTime, ActionEnum.OvertimeWarrant, EditStartDate.Date, MC.UserData.EmpNo, 1, this.EditDescription.Text, prevTime, afterTime,
                            duration.ToString(), EditEndDate.Date, StatusEnum.Approve, IoStatusEnum.InAdministration, "", "", null, null, null,
                            null, null, false, "", "", EzReasonId, null);
                    }
                    // GetErrorSaveRequest turns the save result into a message; an empty message
                    // counts as success and closes the control with "OK".
                    string err = Common.GetErrorSaveRequest(result, EditStartDate.Date);
                    if (string.IsNullOrEmpty(err))
                    {
                        On_CancelUserControl("OK", e);
                    }
                    else
                    {
                        ShowError(err);
                    }
                }
            }
        }
        /// <summary>
        /// Ticks every employee in the popup list. Show is called again so the popup stays open
        /// after the postback.
        /// </summary>
        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem li in EditGroupEmpNo.Items)
            {
                li.Selected = true;
            }
            programmaticModalPopup.Show();
        }
        /// <summary>
        /// Flips every tick in the popup list, then reopens the popup for the same reason.
        /// </summary>
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem li in EditGroupEmpNo.Items)
            {
                li.Selected = !li.Selected;
            }
            programmaticModalPopup.Show();
        }
        protected void EditEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCountInfo();
        }
        /// <summary>
        /// Deletes the request by RequestId, then tells the host "Delete".
        /// </summary>
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            MC.RequestDelete(RequestId, this.Request);
            On_CancelUserControl("Delete", e);
        }
        /// <summary>
        /// Rebinds the group list each time it opens, then reticks the entries that are selected in
        /// MC.SelectEmp.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();

            if (MC.SelectEmp != null)
            {
                foreach (ListItem li in MC.SelectEmp)
                {
                    if (li.Selected)
                    {
                        EditGroupEmpNo.Items.FindByValue(li.Value).Selected = true;
                    }
                }
            }

            programmaticModalPopup.Show();
        }
        /// <summary>
        /// Closes the popup and empties MC.SelectEmp for any sender. Only BtnGroupOk rebuilds the
        /// selection from the ticked entries, and it unticks them in the list. The button text
        /// changes only when at least one was picked.
        /// </summary>
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            MC.SelectEmp?.Clear();
            LinkButton lb = sender as LinkButton;
            if (lb != null && lb.ID.Equals(BtnGroupOk.ID))
            {
                if (_licEmp == null)
                {
                    _licEmp = new System.Web.UI.WebControls.ListItemCollection();
                }
                _licEmp.Clear();
                foreach (ListItem li in EditGroupEmpNo.Items)
                {
                    if (li.Selected)
                    {
                        _licEmp.Add(li);
                        li.Selected = false;
                    }
                }
                MC.SelectEmp = _licEmp;
                showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " + _licEmp.Count.ToString();
                if (_licEmp.Count > 0)
                {
                    BtnOk.Text = "ثبت گروهی";
                }
            }

        }

        /// <summary>
        /// Fills the popup's checkbox list with EMP_NO values and FullName text, from GetPerson
        /// with the Mission action.
        /// </summary>
        private void LoadEditGroupEmpNo()
        {
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (short)Action.Mission);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }
        /// <summary>
        /// Runs the shared checks once for the whole form; on failure the message goes to lblErr,
        /// which BtnOk_Click treats as a stop. Requests are inserted only in Insert mode. Each
        /// employee is checked and inserted in turn, and the loop continues past failures.
        /// </summary>
        private void SaveGroup()
        {
            int duration = 0;
            int afterTime = 0;
            int prevTime = 0;
            string errMSG = string.Empty;
            if (!BaseValidParam(ref duration, ref afterTime, ref  prevTime,ref errMSG))
            {
                lblErr.Text = errMSG;
                return;
            }
            if (MC.CurrentParamFile.WF_EzMaxDays == 1) EditEndDate.DateSelect = EditStartDate.DateSelect;
            if (PageMode == PageModeEnum.Insert)
            {
                string err = string.Empty;
                foreach (ListItem li in MC.SelectEmp)
                {
                    int empNo = Convert.ToInt32(li.Value);
                    if (ValidParamForEmployee(empNo, duration, afterTime, prevTime, ref errMSG))
                    {
                        if (Common.GetErrorSaveRequest(MC.RequestInsert(empNo, (short)Action.OverTime, ActionEnum.OvertimeWarrant, EditStartDate.Date, MC.UserData.EmpNo, 1,
                       duration.ToString(), EditEndDate.Date, this.EditDescription.Text, prevTime, afterTime,
                       StatusEnum.Approve, IoStatusEnum.InAdministration, null, null, null, null, null,
                       null, null, false, "", "", EzReasonId, null), EditStartDate.Date).IsNotNullOrEmpty())
                        {
                            // Each failure adds a line with the employee number and errMSG. @"\n"
                            // is the two characters backslash and n, not a newline.
                            err += "شماره کارت " + empNo.ToString() + " - " + errMSG + @"\n";
                        }
                    }
                    else
                    {
                        err += "شماره کارت " + empNo.ToString() + " - " + errMSG + @"\n";
                    }
                }
                // The host gets "OK" only when no employee failed; otherwise the collected text is
                // shown with ShowAlert and the control stays open.
                if (string.IsNullOrEmpty(err))
                {
                    On_CancelUserControl("OK", null);
                }
                else
                {
                    ShowAlert(err);
                }
            }
        }
    }
}
