/*
 * A web user control for creating, editing, viewing and deleting overtime-out-of-card requests,
 * each covering a start and end date, a duration typed as HH:MM, an optional reason and a
 * description. The host calls SettingPage, which decides whether the employee dropdown and group
 * popup are shown, loads the lists, seeds the dates and then lets ControlBinde copy CurrentRequest
 * into the editors and enable controls for the current PageMode. BtnOk_Click checks the inputs
 * through ValidParam, then saves one request for CurrentEmpNo or, when employees were picked in
 * the popup, one request per picked employee through SaveGroup. The popup selection is kept in
 * MC.SelectEmp across postbacks: hideModalPopupViaServer_Click fills it, and cancel or a group
 * save empties it. Results reach the host through On_CancelUserControl with "OK", "Cancel" or
 * "Delete".
 */
using AjaxControlToolkit;
using Dalnoro.SharedConcepts;
using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.UC;

namespace WorkFlows.Web.Employee.UC
{
    public partial class OvertimeOutOfCardRequest : BaseUCRequest
    {
        /// <summary>
        /// Collects the employees ticked in the popup; after BtnGroupOk, MC.SelectEmp refers to
        /// this same collection object. As an instance field it starts null on every postback, so
        /// the popup handler creates it when needed.
        /// </summary>
        private ListItemCollection _licEmp;
        /// <summary>
        /// Exposes lblErr.Text; ControlBinde sets it to show that a request which has moved up
        /// cannot be edited.
        /// </summary>
        public string ErrText
        {
            get { return lblErr.Text; }
            set { lblErr.Text = value; }
        }

        /// <summary>
        /// Uses the employee picked in EditEmpNo when there is a non-empty selection, and otherwise
        /// the logged-in user's EmpNo. If "1234" is selected the result is 1234; with no selection
        /// it falls back to MC.UserData.EmpNo.
        /// </summary>
        private int CurrentEmpNo
        {
            get
            {
                if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
                    return Convert.ToInt32(EditEmpNo.SelectedValue);
                return MC.UserData.EmpNo;
            }
        }
        /// <summary>
        /// Gives null when no reason is chosen, and that null is passed straight to the insert and
        /// update calls.
        /// </summary>
        private int? EzReasonId
        {
            get
            {
                if (EditEzReason.SelectedIndex >= 0 && EditEzReason.SelectedValue != "")
                    return EditEzReason.SelectedValue.CastInt();
                return null;
            }
        }

        /// <summary>
        /// Runs on every request, so the DateChanging handler is attached again each time and the
        /// initChosen() script block is registered under a fixed key once per page load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditStartDate.DateChanging += EditStartDate_DateChanging;
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyOvertimeOutOfCardRequest", "initChosen();", true);
        }

        private void ShowError(string err)
        {
            lblErr.Text = err;
        }

        /// <summary>
        /// Binds the people that GetPerson returns for the current user and this request type, then
        /// tries to preselect the user's own entry. If that entry is absent, FindByValue gives
        /// null, IndexOf gives -1 and the selection is cleared, so CurrentEmpNo falls back to the
        /// user.
        /// </summary>
        private void LoadEditEmpNo()
        {
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)RequestTypeEnum.OverTimeOutOfCard);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            if (MC.UserData.EmpNo > 0)
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
        }

        private void LoadEditEzReason()
        {
            EditEzReason.DataSource = WorkFlowsDatabase.Instance.EzReason.GetData();
            EditEzReason.DataValueField = "ReasonCode";
            EditEzReason.DataTextField = "Title";
            EditEzReason.DataBind();
        }

        /// <summary>
        /// Does nothing with request data when CurrentRequest is null; the mode switch below runs
        /// in either case.
        /// </summary>
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                EditStartDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                if (CurrentRequest.EndDate.HasValue) EditEndDate.DateSelect = ShDate.DateToStr(CurrentRequest.EndDate.Value);
                EditOverTime.Text = CurrentRequest.StartHour.ToTimeFormat();
                // Adds the request's employee when GetPerson did not return them, so an existing
                // request can still show its owner as selected.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem empitem = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(empitem);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));
                EditEzReason.SelectedIndex = EditEzReason.Items.IndexOf(EditEzReason.Items.FindByValue(CurrentRequest.EZReasonId.ToString()));
                var d = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(d);
                EditDescription.Text = CurrentRequest.Description;
                string toolText = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip returns a count and fills toolText through the ref argument. The
                // label appears only when the count is above 1, and its height is 15 px per line
                // plus one line, so a count of 3 gives 60.
                var parallel = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref toolText);
                if (parallel > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = toolText;
                    lblParallelApprove.Text = toolText.Replace("\n", "<br />");
                    lblParallelApprove.Height = (parallel + 1) * 15;
                }

                // Only sets the message; the editors are still enabled or disabled by the mode
                // switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";
            }

            // Edit and Insert enable every editor. ConfirmOfReferOrRefuse disables the editors and
            // hides all three buttons, ViewMode leaves only Cancel, and Remove leaves Cancel and
            // Delete. Every listed case also hides showModalPopup.
            switch (PageMode)
            {
                case PageModeEnum.Edit:
                    showModalPopup.Visible = false;
                    EditStartDate.Enabled = true;
                    EditOverTime.Enabled = true;
                    EditEmpNo.Enabled = true;
                    EditDescription.Enabled = true;
                    EditEzReason.Enabled = true;
                    EditEndDate.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    BtnDelete.Visible = true;
                    break;
                case PageModeEnum.ConfirmOfReferOrRefuse:
                    EditDescription.Enabled = false;
                    showModalPopup.Visible = false;
                    EditStartDate.Enabled = false;
                    EditOverTime.Enabled = false;
                    EditEndDate.Enabled = false;
                    BtnCancel.Visible = false;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    EditEzReason.Enabled = false;
                    break;
                case PageModeEnum.ViewMode:
                    showModalPopup.Visible = false;
                    EditStartDate.Enabled = false;
                    EditOverTime.Enabled = false;
                    EditEmpNo.Enabled = false;
                    EditDescription.Enabled = false;
                    EditEzReason.Enabled = false;
                    EditEndDate.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    break;
                case PageModeEnum.Remove:
                    showModalPopup.Visible = false;
                    EditStartDate.Enabled = false;
                    EditOverTime.Enabled = false;
                    EditEmpNo.Enabled = false;
                    EditDescription.Enabled = false;
                    EditEzReason.Enabled = false;
                    EditEndDate.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = true;
                    break;
                case PageModeEnum.Insert:
                    showModalPopup.Visible = false;
                    EditStartDate.Enabled = true;
                    EditOverTime.Enabled = true;
                    EditEmpNo.Enabled = true;
                    EditDescription.Enabled = true;
                    EditEzReason.Enabled = true;
                    EditEndDate.Enabled = true;
                    // A new request takes today's date as its submission date.
                    lbl_SubmittedDate.Text = WorkFlows.Tools.ShDate.CurrentDateStr();
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    BtnDelete.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure, writing its message to lblErr.
        /// overTime is 0 unless every date and description check passes, and it is parsed only
        /// after those checks. Dates must be exactly 10 characters long and accepted by
        /// ShDate.IsDateValid.
        /// </summary>
        private bool ValidParam(out int overTime)
        {
            overTime = 0;
            var result = true;
            if (EditStartDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ شروع را وارد نمایید.";
                result = false;
            }
            else if (EditStartDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditStartDate.DateSelect))
            {
                lblErr.Text = "تاریخ شروع را درست وارد نمایید.";
                result = false;
            }
            else if (EditEndDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ پایان را وارد نمایید.";
                result = false;
            }
            else if (EditEndDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditEndDate.DateSelect))
            {
                lblErr.Text = "تاریخ پایان را درست وارد نمایید.";
                result = false;
            }
            else if (ShDate.DifDays(EditEndDate.Date, EditStartDate.Date) < 0)
            {
                lblErr.Text = "مقدار تاریخ شروع و پایان را صحیح وارد نمایید";
                return false;
            }
            else if (string.IsNullOrEmpty(EditDescription.Text) && MC.GetWCTByAction(ActionEnum.OverTimeOutOfCard).NeedDesc)
            {
                lblErr.Text = "توضیحات درخواست را وارد نمایید";
                result = false;
            }
            else
            {
                // Removes the colon and reads the rest as a number: "02:30" becomes 230 and
                // "00:00" becomes 0. Values outside 1..2399 are rejected before the format check
                // below.
                overTime = EditOverTime.Text.Replace(":", "").CastInt();
                if (overTime < 1 || overTime >= 2400)
                {
                    lblErr.Text = "مدت درخواست را وارد نمایید.";
                    return false;
                }

                if (!UtilitiesTools.ValidateTime(EditOverTime.Text))
                {
                    lblErr.Text = "مدت درخواست را صحیح وارد نمایید.";
                    return false;
                }

                // Passes RequestId so that, when editing, the request does not clash with itself.
                // A NullCount above zero means another request of this type overlaps the range for
                // CurrentEmpNo. This message is appended to lblErr instead of replacing it.
                if (WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(EditStartDate.Date, EditEndDate.Date, CurrentEmpNo, (int)RequestTypeEnum.OverTimeOutOfCard, RequestId).NullCount > 0)
                {
                    lblErr.Text += "در بازه انتخابی ، درخواست مجوز اضافه کار خارج از کارت دیگری از جانب شما در حال بررسی می باشد ";
                    return false;
                }
            }
            return result;
        }

        /// <summary>
        /// Puts the duration back to 00:00, sets both dates to today and clears the error text.
        /// </summary>
        private void ResetEditors()
        {
            EditOverTime.Text = "00:00";
            EditEndDate.DateSelect = WorkFlows.Tools.ShDate.CurrentDateStr();
            EditStartDate.DateSelect = WorkFlows.Tools.ShDate.CurrentDateStr();
            lblErr.Text = "";
        }

        /// <summary>
        /// The host's entry point. It reads the PageMode property to decide whether to reset the
        /// editors, then sets up employee selection and binds the data.
        /// </summary>
        public void SettingPage(PageModeEnum pgM)
        {
            lblErr.Text = string.Empty;
            if (PageMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                ResetEditors();
            }
            else
                BtnDelete.Visible = true;
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            // Only managers with SetNiabati, or clerical staff with SystemAdmin access for this
            // action, get the employee picker and the group popup link. Everyone else stays on
            // their own EmpNo through CurrentEmpNo.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, WorkflowDefinitions.RoleEnumeration.SystemAdmin, ActionEnum.OverTimeOutOfCard))
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }

            // The reason list is bound before ControlBinde so that an existing request's
            // EZReasonId can be found and selected.
            LoadEditEzReason();
            // A new request starts with today as its submission, start and end date.
            if (CurrentRequest == null)
            {
                lbl_SubmittedDate.Text = WorkFlows.Tools.ShDate.CurrentDateStr();
                EditStartDate.DateSelect = WorkFlows.Tools.ShDate.CurrentDateStr();
                EditEndDate.DateSelect = WorkFlows.Tools.ShDate.CurrentDateStr();
            }
            ControlBinde();
        }
        /// <summary>
        /// When the start date moves past the end date, the end date is set to the new start date
        /// so the range never runs backward.
        /// </summary>
        private void EditStartDate_DateChanging(object sender, EventArgs e)
        {
            if (EditStartDate.Date > EditEndDate.Date)
                EditEndDate.DateSelect = EditStartDate.DateSelect;
        }

        /// <summary>
        /// Empties the group selection in both the field and MC.SelectEmp, clears the count tooltip
        /// and then tells the host.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            MC.SelectEmp?.Clear();
            _licEmp?.Clear();
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            On_CancelUserControl("Cancel", e);
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // When a group has been picked in the popup, SaveGroup alone runs and the
            // single-employee path is skipped. Once the group passes the checks and is saved, the
            // selection is replaced with an empty collection, so the next click falls back to
            // CurrentEmpNo.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                SaveGroup();
                return;
            }

            if (ValidParam(out var overTime))
            {
                // The day count includes both ends, so a range on a single day gives 1 and a range
                // ending three days later gives 4. It is sent as an invariant-culture string.
                var difDay = ShDate.DifDays(EditEndDate.Date, EditStartDate.Date) + 1;
                var countDay = difDay.ToString(CultureInfo.InvariantCulture);
                var rId = 0;
                // Inserts in Insert mode and updates in Edit mode. In any other mode rId stays 0
                // and still goes to GetErrorSaveRequest.
                if (PageMode == PageModeEnum.Insert)
                    rId = MC.RequestInsert(CurrentEmpNo, (int)RequestTypeEnum.OverTimeOutOfCard, ActionEnum.OverTimeOutOfCard,
                        EditStartDate.Date, MC.UserData.EmpNo, 1, countDay.ToString(), EditEndDate.Date,
                        EditDescription.Text, overTime, null, 0, 0, null,
                        null, null, null, null, null, null, false, "", "", EzReasonId, null, null, null);
                else if (PageMode == PageModeEnum.Edit)
                    rId = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, (int)RequestTypeEnum.OverTimeOutOfCard,
                        ActionEnum.OverTimeOutOfCard, EditStartDate.Date, MC.UserData.EmpNo, 1, EditDescription.Text,
                        overTime, null, countDay.ToString(), EditEndDate.Date, 0, 0, "", "", null, null, null, null, null, false, "", "", EzReasonId, null, null, null);
                // An empty error string means the save worked and the host gets "OK". Otherwise
                // the message is shown and the control stays open.
                var err = Common.GetErrorSaveRequest(rId, EditStartDate.Date);
                if (string.IsNullOrEmpty(err))
                    On_CancelUserControl("OK", e);
                else
                    ShowError(err);
            }
        }

        /// <summary>
        /// Ticks every employee, then calls Show() again so the popup stays open after the
        /// postback.
        /// </summary>
        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem li in EditGroupEmpNo.Items)
                li.Selected = true;

            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Inverts each checkbox and reopens the popup the same way.
        /// </summary>
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem li in EditGroupEmpNo.Items)
                li.Selected = !li.Selected;

            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Deletes the request by RequestId through MC.RequestDelete and then reports "Delete" to
        /// the host.
        /// </summary>
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            MC.RequestDelete(RequestId, Page.Request);
            On_CancelUserControl("Delete", e);
        }

        /// <summary>
        /// Reloads the employee list for the popup and ticks again the entries that MC.SelectEmp
        /// holds as selected, so an earlier choice shows when the popup is reopened.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
            {
                foreach (ListItem li in MC.SelectEmp)
                    if (li.Selected)
                        EditGroupEmpNo.Items.FindByValue(li.Value).Selected = true;
            }

            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Hides the popup and empties MC.SelectEmp first. Only a click on BtnGroupOk then builds a
        /// new selection, so any other sender leaves the selection empty.
        /// </summary>
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            MC.SelectEmp?.Clear();
            if (sender is LinkButton lButton && lButton.ID.Equals(BtnGroupOk.ID))
            {
                if (_licEmp == null) _licEmp = new ListItemCollection();
                _licEmp.Clear();
                foreach (ListItem li in EditGroupEmpNo.Items)
                    if (li.Selected)
                    {
                        // Each ticked item is collected and then unticked in the list.
                        _licEmp.Add(li);
                        li.Selected = false;
                    }
                MC.SelectEmp = _licEmp;
                // The link's tooltip shows how many employees were picked.
                showModalPopup.ToolTip = @"تعداد پرسنل انتخاب شده : " + _licEmp.Count;
            }
        }
        /// <summary>
        /// Uses the same GetPerson source as the single-employee dropdown.
        /// </summary>
        private void LoadEditGroupEmpNo()
        {
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)RequestTypeEnum.OverTimeOutOfCard);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }
        /// <summary>
        /// Validates the shared dates, duration and description once, then inserts one request per
        /// employee in MC.SelectEmp. An rId above zero is counted in errCount and anything else in
        /// err. Requests are inserted only in Insert mode; in other modes both counts stay zero and
        /// the message is empty.
        /// </summary>
        private void SaveGroup()
        {
            if (ValidParam(out var overTime))
            {
                var errCount = 0;
                var err = 0;
                if (PageMode == PageModeEnum.Insert)
                {
                    var difDay = ShDate.DifDays(EditEndDate.Date, EditStartDate.Date) + 1;
                    var countDay = difDay.ToString(CultureInfo.InvariantCulture);
                    foreach (ListItem li in MC.SelectEmp)
                    {
                        var empNo = Convert.ToInt32(li.Value);
                        var rId = MC.RequestInsert(empNo, (int)RequestTypeEnum.OverTimeOutOfCard, ActionEnum.OverTimeOutOfCard,
                            EditStartDate.Date, MC.UserData.EmpNo, 1, countDay.ToString(), EditEndDate.Date,
                            EditDescription.Text, overTime, null, 0, 0, null,
                            null, null, null, null, null, null, false, "", "", EzReasonId, null, null, null);
                        if (rId > 0)
                            errCount++;
                        else
                            err++;
                    }
                }

                // With 3 saved and 1 failed, both parts are shown joined by <br />; a part whose
                // count is zero is left out. The control stays open and the host is not notified.
                ShowError((errCount <= 0 ? "" : errCount.ToString() + " درخواست با موفقیت ثبت شد<br />") + (err <= 0 ? "" : err.ToString() + " درخواست ناموفق ثبت شد."));
                // Swapping in an empty collection makes the next OK click take the single-employee
                // path.
                MC.SelectEmp.Clear(); MC.SelectEmp = new ListItemCollection();
            }
        }
    }
}
