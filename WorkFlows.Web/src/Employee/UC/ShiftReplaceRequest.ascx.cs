/*
 * Drives a form for filing, editing, approving or deleting a shift-replacement request, which
 * moves one employee, or a batch of picked employees, from their current group to a new one from a
 * start date. SettingPage must run first: it fills the new-group and employee lists, loads any
 * existing request, applies the page mode and then looks up the current group. The current group
 * number is kept in BtnOk's CommandArgument so it survives postbacks, and both validation and
 * saving read it from there. A modal popup stores a multi-employee selection in MC.SelectEmp,
 * which switches BtnOk_Click from a single insert or update to one insert per employee in
 * SaveGroup.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.UC;
using WorkFlowsDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace WorkFlows.Web.Employee.UC
{
    public partial class ShiftReplaceRequest : BaseUCRequest
    {
        #region for Group Emp No
        /// <summary>
        /// Collects the employees ticked in the popup before they are handed to MC.SelectEmp. As an
        /// instance field it starts out null on every request.
        /// </summary>
        private ListItemCollection _licEmp;
        #endregion
        /// <summary>
        /// Stored in BtnOk.CommandArgument, which keeps the value between postbacks.
        /// </summary>
        private short CurrentGrpNo
        {
            get { return BtnOk.CommandArgument.CastShort(); }
            set { BtnOk.CommandArgument = value.ToString(); }
        }
        private int CurrentEmpNo
        {
            // Reading this property also sets CurrentGrpNo as a side effect, so callers that need
            // the group must read it first.
            get
            {
                if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
                {
                    // Items in the employee list have values of the form "emp#grp". For example,
                    // "1234#5" gives employee 1234 and sets CurrentGrpNo to 5.
                    var arr = EditEmpNo.SelectedValue.Split('#');
                    CurrentGrpNo = Convert.ToInt16(arr[1]);
                    return Convert.ToInt32(arr[0]);
                }
                // With no usable selection, the logged-in user and their own group are used.
                CurrentGrpNo = (short)MC.UserData.GrpNo;
                return MC.UserData.EmpNo;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Handlers added in code are not kept between postbacks, so this one is attached again
            // on every load.
            EditRequestDate.DateChanging += EditRequestDate_DateChanging;
            // Registers the call to the client-side initChosen function on every request,
            // including partial postbacks.
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyShiftReplaceRequest", "initChosen();", true);
        }
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // When employees were picked in the group popup, the OK button files one request per
            // picked employee and skips the single-employee path. Once the shared fields pass
            // validation, the selection is replaced with an empty collection so the next click
            // falls back to the single request.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                lblErr.Text = string.Empty;
                SaveGroup();
                if (!string.IsNullOrEmpty(lblErr.Text))
                    return;
                MC.SelectEmp.Clear();
                MC.SelectEmp = new ListItemCollection();
                return;
            }
            int newGroup;
            DateTime? endDate;
            int durationDay;
            // The out values come back as 0 and null on the until-further-notice path and whenever
            // validation fails.
            if (ValidParam(out newGroup, out endDate, out durationDay) == ValidationResult.Yes)
            {
                int iRetErr = 0;
                if (PageMode == PageModeEnum.Insert)
                {
                    // The duration goes in as text, and endDate stays null when there is no fixed
                    // duration. CurrentGrpNo was set while CurrentEmpNo was read as the first
                    // argument.
                    iRetErr = MC.RequestInsert(CurrentEmpNo, (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.ShiftReplacement,
                                               WorkFlowsDefinitions.ActionEnum.ShiftReplace, EditRequestDate.Date,
                                               MC.UserData.EmpNo, 2,
                                               durationDay.ToString(), endDate, EditDescription.Text, CurrentGrpNo, EditNewGroup.SelectedValue.CastInt());
                }
                else if (PageMode == PageModeEnum.Update)
                {
                    iRetErr = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.ShiftReplacement,
                                                                         WorkFlowsDefinitions.ActionEnum.ShiftReplace, EditRequestDate.Date,
                                                                         MC.UserData.EmpNo, 2, EditDescription.Text, CurrentGrpNo, EditNewGroup.SelectedValue.CastInt()
                                          , durationDay.ToString(), endDate, WorkFlowsDefinitions.StatusEnum.Wait, WorkFlowsDefinitions.IoStatusEnum.Io);
                }
                // An empty string means the save succeeded. In that case the control closes with
                // "OK"; otherwise the message is shown and the form stays open.
                string Err = Common.GetErrorSaveRequest(iRetErr, EditRequestDate.Date);

                if (String.IsNullOrEmpty(Err))
                    On_CancelUserControl("OK", e);
                else
                    lblErr.Text = Err;


            }
        }
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            // Throws away any group selection so that the next OK click goes back to the
            // single-employee path.
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            On_CancelUserControl("Cancel", e);
        }
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // Deletion is allowed only while the request has no final approval decision. Otherwise
            // an error message is shown.
            if (CurrentRequest.IsFinalApproved == null)
            {
                MC.RequestDelete(RequestId, Page.Request);
                On_CancelUserControl("Delete", e);
            }
            else lblErr.Text = "امکان حذف این مجوز را ندارید!";
        }
        protected void EditEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the current group for the newly picked employee. An empty value leaves the
            // group as it was.
            if (EditEmpNo.SelectedValue != "")
                SetCurrentEmployeeGroupNumber(CurrentEmpNo);
        }
        protected void EditRequestDate_DateChanging(object sender, EventArgs e)
        {
            // The group depends on the date, because it comes from the work program for that day.
            SetCurrentEmployeeGroupNumber(CurrentEmpNo);
        }
        protected void chb_UntilFurtherNotice_CheckedChanged(object sender, EventArgs e)
        {
            // The duration is reset to 0 whether the box is ticked or cleared. While ticked, the
            // field is disabled and validation skips it.
            EditDuration.Text = "0";
            EditDuration.Enabled = !chb_UntilFurtherNotice.Checked;
          
        }
        public void SettingPage(PageModeEnum pgM)
        {
            lblErr.Text = string.Empty;
            // In Insert mode the editors are reset to today and a zero duration before anything is
            // bound.
            if (PageMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                ResetEditors();
            }
            else BtnDelete.Visible = true;
            // Must run before ControlBinde, which selects the saved new group by value from this
            // list.
            LoadEditNewGroup();
            lblEmpNo0.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible =false;
            // The employee picker and the group popup are shown only to managers with SetNiabati,
            // or to clerical users with the operator role for ShiftReplace. Everyone else files
            // for themselves.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration.Operator, WorkFlowsDefinitions.ActionEnum.ShiftReplace))
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            // A new request shows today as both the submitted date and the start date.
            if (CurrentRequest == null)
            {
                lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            }
            ControlBinde();
            // Runs last, after the employee list and the request have been bound, so that the
            // group matches the final employee and date.
            SetCurrentEmployeeGroupNumber(CurrentEmpNo);
        }
        private void LoadEditEmpNo()
        {
            // Values come from the EmpInfo column, which CurrentEmpNo splits on '#'.
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.ShiftReplacement);
            EditEmpNo.DataValueField = "EmpInfo";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            // Preselects the logged-in user by matching the text "empNo FullName". When no item
            // matches, IndexOf returns -1 and the list ends up with no selection.
            if (MC.UserData.EmpNo > 0) EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByText(MC.UserData.EmpNo + " " + MC.UserData.FullName));
        }
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                // A duration of "0" is read as until further notice.
                EditDuration.Text = CurrentRequest.Duration;
                chb_UntilFurtherNotice.Checked = EditDuration.Text == "0";
                EditRequestDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                // The saved new group is read from the request's EndHour field and matched against
                // the GRP_NO values.
                EditNewGroup.SelectedIndex = EditNewGroup.Items.IndexOf(EditNewGroup.Items.FindByValue(CurrentRequest.EndHour.ToString()));
                // The request's employee may be missing from the manager's list, so an item is
                // added for it. That item's key uses the logged-in user's GrpNo.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo + "#" + MC.UserData.GrpNo) == null)
                {
                    var itm = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo + "#" + MC.UserData.GrpNo);
                    EditEmpNo.Items.Add(itm);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo + "#" + MC.UserData.GrpNo));

                DateTime sDate = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(sDate);
                string sTooltip = string.Empty;
                lblParallelApprove.Visible = false;
                var count = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref sTooltip);
                // The approvers' tooltip is shown only when more than one approval exists. The
                // label grows 15 pixels per line; for example, a count of 3 gives 60 pixels.
                if (count > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = sTooltip;
                    lblParallelApprove.Text = sTooltip.Replace("\n", "<br />");
                    lblParallelApprove.Height = Unit.Pixel((count + 1) * 15);
                }
                // Only a message is set here; the mode switch below still decides what can be
                // edited.
                if(CurrentRequest.MoveUpCnt >0)
                {
                    lblErr.Text = "غیر قابل ویرایش ، ارجاع شده ";
                }
            }
            // The description is read-only by default and is made editable only in the Approve and
            // Insert modes below.
            EditDescription.ReadOnly = true;
            // Modes that match no case, such as Update, keep the control states they already had
            // along with a read-only description.
            switch (PageMode)
            {
                case PageModeEnum.Approve:
                    // Approve mode leaves every field editable and also shows Delete.
                    EditDuration.ReadOnly = false;
                    EditRequestDate.Enabled = true;
                    EditCurGroup.Enabled = true;
                    EditNewGroup.Visible = true;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = true;
                    this.BtnDelete.Visible = true;
                    this.EditEmpNo.Enabled = true;
                    this.showModalPopup.Visible = false;
                    this.EditDescription.ReadOnly = false;
                    break;
                // ManagerRead hides all three buttons, so the form is view-only with no way to
                // close it from inside.
                case PageModeEnum.ManagerRead:
                    EditDuration.ReadOnly = true;
                    EditRequestDate.Enabled = false;
                    EditCurGroup.Enabled = false;
                    EditNewGroup.Enabled = false;
                    this.BtnCancel.Visible = false;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = false;
                    this.chb_UntilFurtherNotice.Enabled = false;
                    this.showModalPopup.Visible = false;
                    break;
                case PageModeEnum.ReadOnly:
                    EditDuration.ReadOnly = true;
                    EditRequestDate.Enabled = false;
                    EditCurGroup.Enabled = false;
                    EditNewGroup.Enabled = false;
                    this.chb_UntilFurtherNotice.Enabled = false;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = false;
                    this.showModalPopup.Visible = false;
                    break;
                case PageModeEnum.Delete:
                    EditDuration.ReadOnly = true;
                    EditRequestDate.Enabled = false;
                    EditCurGroup.Enabled = false;
                    EditNewGroup.Enabled = false;
                    this.chb_UntilFurtherNotice.Enabled = false;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = true;
                    this.EditEmpNo.Enabled = false;
                    this.showModalPopup.Visible = false;
                    break;
                case PageModeEnum.Insert:
                    EditDuration.ReadOnly = false;
                    EditRequestDate.Enabled = true;
                    EditCurGroup.Enabled = true;
                    EditNewGroup.Visible = true;
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = true;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = true;
                    this.showModalPopup.Visible = false;
                    EditDescription.ReadOnly = false;
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    break;
            }
        }
        private void LoadEditNewGroup()
        {
            // Each item uses the group's GRP_NO as its value and its TITLE as the shown text.
            EditNewGroup.DataSource = WorkFlowsDatabase.Instance.Groups.GetData();
            EditNewGroup.DataValueField = "GRP_NO";
            EditNewGroup.DataTextField = "TITLE";
            EditNewGroup.DataBind();
        }

        private void SetCurrentEmployeeGroupNumber(int selectEmpNo)
        {
            lblErr.Text = string.Empty;
            // The group is taken from the first daily entry of the employee's work program on the
            // selected date.
            var workData = WorkFlowsDatabase.Instance.Employee.GetWorkProgram(selectEmpNo, ShDate.StrToDate(EditRequestDate.DateSelect));
            var workDataDay = workData.DailyInformation.FirstOrDefault();
            // When no group is found, the message is set and both CurrentGrpNo and the shown title
            // stay unchanged.
            if (workDataDay == null || workDataDay.Group == null)
            {
                lblErr.Text = "گروه برای پرسنل انتخابی تعریف نشده است";
                return;
            }
            CurrentGrpNo = workDataDay.Group.Grp_No;
            EditCurGroup.Text = workDataDay.Group.Title;
        }
        private void ResetEditors()
        {
            EditDuration.Text = "0";
            EditRequestDate.DateSelect =ShDate.CurrentDateStr();
            // Runs after the date is reset, so the group is looked up for today.
            SetCurrentEmployeeGroupNumber(CurrentEmpNo);
            lblErr.Text = "";
        }
        private ValidationResult ValidParam(out int newGroup, out DateTime? endDate, out int durationDay)
        {
            string errMsg = String.Empty;
            // Checks that involve the database for the employee run only after the form fields
            // pass. lblErr is overwritten with the message, which is empty on success.
            var result = BaseValidParam(out newGroup, out durationDay, out endDate, ref errMsg);
            if (result == ValidationResult.Yes)
                result = ValidParamForEmployee(CurrentEmpNo, newGroup, durationDay, endDate, out errMsg);
            lblErr.Text = errMsg;
            return result;
        }
        private ValidationResult BaseValidParam(out int newGroup, out int durationDay, out DateTime? endDate,
            ref string errorMsg)
        {
            // The out values get their defaults first, so they are defined on every early return.
            newGroup = 0;
            durationDay = 0;
            endDate = null;
            if (EditRequestDate.DateSelect == "")
            {
                errorMsg = "تاریخ درخواست را وارد نمایید.";
                return ValidationResult.No;
            }
            // The date is rejected when it is not 10 characters long or fails IsDateValid.
            if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                errorMsg = "تاریخ درخواست را درست وارد نمایید.";
                return ValidationResult.No;
            }
            // A group lookup that failed leaves an empty title or a non-positive number, and this
            // check stops the save.
            if (EditCurGroup.Text == "" || CurrentGrpNo <= 0)
            {
                errorMsg = "گروه جاری نامشخص میباشد";
                return ValidationResult.No;
            }
            if (!chb_UntilFurtherNotice.Checked)
            {
                // Colons are removed before parsing, so "1:5" parses as 15.
                if (!int.TryParse(EditDuration.Text.Replace(":", ""), out durationDay))
                {
                    errorMsg = "مدت را صحیح وارد نمایید.";
                    return ValidationResult.No;
                }
                // The start day is counted as part of the duration. For example, a start on day 10
                // with a duration of 3 gives an end date of day 12.
                endDate = EditRequestDate.Date.AddDays(durationDay - 1);
            }
            // The new group and the description are checked both when a duration is given and on
            // the until-further-notice path.
            if (EditNewGroup.SelectedValue == "" || !int.TryParse(EditNewGroup.SelectedValue, out newGroup))
            {
                errorMsg = "گروه جدید را وارد نمایید.";
                return ValidationResult.No;
            }
            if (String.IsNullOrEmpty(EditDescription.Text) &&
                MC.GetWCTByAction(WorkFlowsDefinitions.ActionEnum.ShiftReplace).NeedDesc)
            {
                errorMsg = "توضیحات درخواست را وارد نمایید";
                return ValidationResult.No;
            }
            return ValidationResult.Yes;
        }
        private ValidationResult ValidParamForEmployee(int empNo, int newGroup, int durationDay, DateTime? endDate, out string errorMSG)
        {
            // Three overlap checks run in order, and the first match returns No with its message.
            if (WorkFlowsDatabase.Instance.EmpGrps.ExistAnotherRequestByDate(empNo, EditRequestDate.Date, durationDay, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.ShiftReplacement,RequestId))
            {
                errorMSG = "در بازه انتخابی ، درخواست مجوز دیگری از جانب شما در حال بررسی می باشد";
                return ValidationResult.No;
            }
            if (WorkFlowsDatabase.Instance.Requests.RequestsIsExistByAction(EditRequestDate.Date.Date, empNo, (short)WorkFlowsDefinitions.ActionEnum.ShiftReplace, CurrentGrpNo, (int)newGroup, RequestId).NullCount > 0)
            {
                errorMSG = "در بازه انتخابی ، درخواست مجوز دیگری از جانب شما در حال بررسی می باشد ";
                return ValidationResult.No;
            }
            // With no end date, the daily check covers only the start day.
            if (WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(EditRequestDate.Date.Date, endDate == null ? EditRequestDate.Date : (DateTime)endDate, empNo,RequestId).NullCount > 0)
            {
                errorMSG = "در بازه انتخابی ، درخواست مجوز روزانه دیگری از جانب شما در حال بررسی می باشد ";
                return ValidationResult.No;
            }
            errorMSG = string.Empty; return ValidationResult.Yes;
        }
        private void SaveGroup()
        {
            string errMSG = string.Empty;
            int tmpG, durDay; DateTime? tmpDate;
            // The shared form fields are checked once for the whole batch. Only that failure is
            // written to lblErr, which BtnOk_Click tests to decide whether to keep the selection.
            if (BaseValidParam(out tmpG, out durDay, out tmpDate, ref errMSG) == ValidationResult.No)
            {
                lblErr.Text = errMSG; return;
            }
            // Nothing is saved in any mode other than Insert.
            if (PageMode == PageModeEnum.Insert)
            {
                var strGrpErr = string.Empty;
                foreach (ListItem item in MC.SelectEmp)
                {
                    // Popup items use the plain EMP_NO as their value, so no '#' split is needed
                    // here. Every request in the batch uses the same CurrentGrpNo and new group.
                    int empNo = Convert.ToInt32(item.Value);
                    // A failure for one employee does not stop the loop. Employees that pass are
                    // inserted, and the others are added to the report.
                    if (ValidParamForEmployee(empNo, tmpG, durDay, tmpDate, out errMSG) == ValidationResult.Yes)
                    {
                        var iRetErr = MC.RequestInsert(empNo, (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.ShiftReplacement ,
                                                   WorkFlowsDefinitions.ActionEnum.ShiftReplace, EditRequestDate.Date,
                                                                  MC.UserData.EmpNo, 2,
                                                   durDay.ToString(), tmpDate, EditDescription.Text,CurrentGrpNo,EditNewGroup.SelectedValue.CastInt());
                        string k = Common.GetErrorSaveRequest(iRetErr, EditRequestDate.Date);
                        if (k.IsNotNullOrEmpty())
                            strGrpErr += "شماره کارت " + empNo + " - " + k + "\\n";
                    }
                    else
                        strGrpErr += "شماره کارت " + empNo + " - " + errMSG + "\\n";

                }
                if (String.IsNullOrEmpty(strGrpErr))
                {
                    On_CancelUserControl("OK", null);
                }
                else
                {
                    // If any employee failed the control stays open; the requests that were saved
                    // are kept.
                    ShowAlert(strGrpErr);
                }
            }
        }
        #region GroupEmpNo
        private void LoadEditGroupEmpNo()
        {
            // Draws on the same person lookup as EditEmpNo but binds the EMP_NO column as the
            // value.
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.ShiftReplacement);
            EditGroupEmpNo.DataValueField =  "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
            {
                foreach (ListItem item in MC.SelectEmp)
                    if (item.Selected)
                        EditGroupEmpNo.Items.FindByValue(item.Value).Selected = true;
            }

            // Binding the list is done on the server, so the popup has to be shown from code once
            // it is rebound.
            programmaticModalPopup.Show();
        }
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            // Both popup buttons clear the stored selection first, so cancelling leaves no
            // employees selected.
            if (MC.SelectEmp != null) MC.SelectEmp.Clear();
            var lbn = sender as LinkButton;

            // Only the group OK button copies the ticked items and unticks them in the list. The
            // tooltip then shows how many were taken; for example, picking 4 gives a count of 4.
            if (lbn != null && lbn.ID.Equals(BtnGroupOk.ID))
            {
                if (_licEmp == null)
                    _licEmp = new ListItemCollection();
                _licEmp.Clear();
                foreach (ListItem item in EditGroupEmpNo.Items)
                {
                    if (item.Selected)
                    {
                        _licEmp.Add(item);
                        item.Selected = false;
                    }
                }
                MC.SelectEmp = _licEmp;
                showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " +  _licEmp.Count;
            }
        }
        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
                item.Selected = true;
            // The postback closes the popup, so it is shown again to keep it open.
            programmaticModalPopup.Show();
        }
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
                item.Selected =!item.Selected;

            // Inverts each tick and then reopens the popup for the same reason as Check All.
            programmaticModalPopup.Show();
        }
        #endregion

    }
}
