/*
 * Backs a form for creating, editing, viewing or deleting one request of the
 * LeaveAdditionDeduction type, made of a date, a duration, a description and the employee it is
 * for. The host calls SettingPage, which prepares the editors for the current PageMode and then
 * calls ControlBinde to fill them from CurrentRequest and set which controls are enabled.
 * BtnOk_Click saves one request through MC.RequestInsert or Requests.Update. When a popup has
 * stored a group of employees in MC.SelectEmp, it hands the save to SaveGroup, which writes one
 * request per employee. The OK, Cancel and Delete handlers report back to the host through
 * On_CancelUserControl with "OK", "Cancel" or "Delete".
 */
using System;
using WorkFlows.Model;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ServiceModel;
using WorkFlows.Tools;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Web;

namespace WorkFlows.Web.Employee.UC
{
    public partial class LeaveAdditionRequest : BaseUCRequest
    {
        /// <summary>
        /// Rebuilt when the group popup is confirmed and then assigned to MC.SelectEmp. ASP.NET
        /// creates a new control instance for every request, so the selection is carried across
        /// postbacks by MC.SelectEmp, not by this field.
        /// </summary>
        ListItemCollection _licEmp;
        public string ErrText { get { return this.lblErr.Text; } set { this.lblErr.Text = value; } }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included, so initChosen is re-run after each render.
            // The fixed key stops the block from being registered twice on one page.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "KeyLeaveAdditionRequest", "initChosen();", true);

        }
        private void ShowError(string err)
        {
            lblErr.Text = err;
        }
        #region SettingPage
        /// <summary>
        /// Order matters here: visibility defaults and the employee picker are set first, and
        /// ControlBinde runs last. Its per-mode settings therefore override what was set above,
        /// such as the visibility of showModalPopup.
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
            {
                BtnDelete.Visible = true;
            }
            // These defaults apply when there is no parameter file: the day editor is shown and
            // the time editor is hidden.
            this.Edit_SIncDec_Day.Visible = true;
            this.Edit_SIncDec.Visible = false;
            // With a parameter file, exactly one duration editor is visible, chosen by Is_Mor_Day.
            // BtnOk_Click and SaveGroup read the same flag to pick which text to save.
            if (MC.CurrentParamFile != null)
            {
                Edit_SIncDec.Visible = !MC.CurrentParamFile.Is_Mor_Day;
                Edit_SIncDec_Day.Visible = MC.CurrentParamFile.Is_Mor_Day;

            }
          
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            // The employee picker is loaded only for managers with SetNiabati, or for clerical
            // users with access to that role and action. For everyone else the list stays unbound,
            // and CurrentEmpNo falls back to the user's own number.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole
              .IsAccess(MC.UserData.EmpNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration.NoeKarmandIsArmaniOrMovaghat,
              Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.F))
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            // A new request gets today's date both as the submitted date and as the default
            // request date.
            if (CurrentRequest == null)
            {
                this.lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            }

            ControlBinde();
            BtnCancel.CommandArgument = RequestId.ToString();
        }
        /// <summary>
        /// Returns the value of the selected list item when there is one. For example, a selected
        /// value "1234" gives 1234, and an empty list or blank value gives MC.UserData.EmpNo.
        /// ControlBinde may add the request's own employee to the list, so an existing request
        /// keeps its employee even for users who never see the picker.
        /// </summary>
        private int CurrentEmpNo
        {
            get
            {
                if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
                    return Convert.ToInt32(EditEmpNo.SelectedValue);
                else
                    return MC.UserData.EmpNo;
            }
        }
        private void LoadEditEmpNo()
        {

            // Loads the people returned for the current user and this request type.
            // LoadEditGroupEmpNo binds the group popup list from the same call.
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.LeaveAdditionDeduction);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            // Preselects the user's own entry so that, by default, the request is filed for
            // themselves.
            if (MC.UserData.EmpNo > 0)
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
        }
        private void ControlBinde()
        {
            // Copies the stored request into the editors. Without a CurrentRequest only the
            // mode-dependent settings below apply.
            if (CurrentRequest != null)
            {
                EditRequestDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                // Duration is held as a string. In time mode it is passed through ToTimeFormat
                // before display; in day mode it is shown as stored.
                if (!MC.CurrentParamFile.Is_Mor_Day)
                    this.Edit_SIncDec.Text = CurrentRequest.Duration.ToTimeFormat();
                else
                    this.Edit_SIncDec_Day.Text = CurrentRequest.Duration;
            
                EditDescription.Text = CurrentRequest.Description;
                // The request's employee may not be in the list this user can choose from. That
                // employee is appended so the following selection can find the entry.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem li = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                   EditEmpNo.Items.Add(li);

                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));
                var dtSubmit = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(dtSubmit);
                string strTooptip = string.Empty;
                lblParallelApprove.Visible = false;

                // GetTooltip returns the count of signed actions and fills strTooptip through the
                // ref argument. The label appears only when the count is above one, and its height
                // grows 15 px per line: a count of 3 gives (3+1)*15 = 60 px.
                var cntActionSigned = WorkFlowsDatabase.Instance.ParallelApprove
                    .GetTooltip(CurrentRequest.RequestId, ref strTooptip);
                if (cntActionSigned > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = strTooptip;
                    // The label renders HTML, so newlines become <br />, while the tooltip keeps
                    // the raw text.
                    lblParallelApprove.Text = strTooptip.Replace("\n", "<br />");
                    lblParallelApprove.Height = Unit.Pixel((cntActionSigned + 1) * 15);
                }

                // A referred request only gets a message here. Whether its controls can be edited
                // is decided by the PageMode switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                {
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";

                }
            }

            // In Edit and Insert the editors are enabled; View, MsgView and Delete are read-only.
            // MsgView keeps only Cancel, and Delete keeps Cancel and Delete.
            switch (PageMode)
            {
                case PageModeEnum.Edit:
                    {
                        showModalPopup.Visible = false;

                        EditRequestDate.Enabled = true;
                        Edit_SIncDec.Enabled = true;
                        Edit_SIncDec_Day.Enabled = true;
                        EditDescription.Enabled = true;
                        BtnCancel.Visible = true;
                        BtnOk.Visible = true;
                        BtnDelete.Visible = true;
                        EditEmpNo.Enabled = true;  

                        break;
                    }
                case PageModeEnum.View:
                    {
                        EditDescription.Enabled = false;
                        showModalPopup.Visible = false;
                        EditRequestDate.Enabled = false;
                        Edit_SIncDec.Enabled = false;
                        Edit_SIncDec_Day.Enabled = false;
                        BtnCancel.Visible = false;
                        BtnOk.Visible = false;
                        BtnDelete.Visible = false;
                        EditEmpNo.Enabled = false;

                        break;
                    }
                case PageModeEnum.MsgView:
                    {

                        showModalPopup.Visible = false;
                        EditRequestDate.Enabled = false;
                        Edit_SIncDec.Enabled = false;
                        Edit_SIncDec_Day.Enabled = false;
                        EditDescription.Enabled = false;
                        BtnCancel.Visible = true;
                        BtnOk.Visible = false;
                        BtnDelete.Visible = false;
                        EditEmpNo.Enabled = false;

                        break;
                    }
                case PageModeEnum.Delete:
                    {
                        showModalPopup.Visible = false;
                        EditRequestDate.Enabled = false;
                        Edit_SIncDec.Enabled = false;
                        Edit_SIncDec_Day.Enabled = false;
                        EditDescription.Enabled = false;
                        BtnCancel.Visible = true;
                        BtnOk.Visible = false;
                        BtnDelete.Visible = true;

                        EditEmpNo.Enabled = false;

                        break;
                    }
                case PageModeEnum.Insert:
                    {

                        showModalPopup.Visible = false;

                        EditRequestDate.Enabled = true;
                        Edit_SIncDec.Enabled = true;
                        Edit_SIncDec_Day.Enabled = true;
                        EditDescription.Enabled = true;
                        BtnCancel.Visible = true;
                        BtnOk.Visible = true;
                        BtnDelete.Visible = false;
                        EditEmpNo.Enabled = true;
                        // Insert always shows today as the submitted date, replacing any value
                        // bound above.
                        lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                        break;
                    }
            }
        }
        #endregion
        #region Button
        /// <summary>
        /// Clears the stored group selection and the popup link's count tooltip, so the next use of
        /// the form starts without a group, then tells the host "Cancel".
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            _licEmp = null;
            MC.SelectEmp = null;
            this.showModalPopup.ToolTip = "";
            On_CancelUserControl("Cancel", e);
        }
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // When a group of employees was chosen in the popup, the whole save goes through
            // SaveGroup and the single-employee path below is skipped. SaveGroup clears the
            // selection once the group is saved, so a later click does not resubmit the same group.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                SaveGroup();
                return;
            }
            // A description is required only when the workflow configuration for action F sets
            // NeedDesc.
            if (string.IsNullOrEmpty(EditDescription.Text) && MC.GetWCTByAction(Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.F).NeedDesc)
            {
                lblErr.Text = @"توضیحات درخواست را وارد نمایید";
                return;
            }

            int res = 0;
            string duration = "";

            // Reads whichever duration editor matches Is_Mor_Day, the same rule SettingPage uses
            // to show it.
            duration = MC.CurrentParamFile.Is_Mor_Day ? Edit_SIncDec_Day.Text : Edit_SIncDec.Text;
            try
            {
                // Checks the minutes after the colon. For example, "010:75" gives 75, which is
                // over 59, so the value is rejected. Values with no colon, such as day counts,
                // skip this check.
                string[] arrTm = duration.Split(':');
                if (arrTm.Length > 1 && Convert.ToInt32(arrTm[1]) > 59)
                {
                    lblErr.Text = @"مدت دخواست را صحیح وارد نمایید"; return;
                }
            }
            catch { return; }

            // The stored duration is the digits without the colon: "010:30" becomes "01030". The
            // reset value "000:00" becomes "00000", which is 0 and leads to the message below.
            duration = duration.Replace(":", "");
            if (Convert.ToDouble(duration) > 0)
            {

                if (PageMode == PageModeEnum.Insert)
                {
                    // The request is filed for CurrentEmpNo, with the logged-in user recorded as
                    // the one submitting it.
                    res = MC.RequestInsert(CurrentEmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.LeaveAdditionDeduction,
                       Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.F, EditRequestDate.Date, MC.UserData.EmpNo, 5, duration, null,
                       EditDescription.Text, null, null, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.StatusEnum.Normal,
                       Dalnoro.SharedConcepts.DalnoroDefinitions.WF.IoStatusEnum.Unspecified, null, null);


                }
                else if (PageMode == PageModeEnum.Edit)
                {
                    // Overwrites the existing request identified by RequestId with the edited
                    // values.
                    res = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo,
                       (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.LeaveAdditionDeduction, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.F,
                        EditRequestDate.Date, MC.UserData.EmpNo, 5, EditDescription.Text, null, null,
                         duration);

                }
                // Common.GetErrorSaveRequest turns the result code and date into a message. An
                // empty message means success and closes the form with "OK"; otherwise the form
                // stays open and shows the message.
                var err = Common.GetErrorSaveRequest(res, EditRequestDate.Date);
                if (string.IsNullOrEmpty(err))
                {
                    On_CancelUserControl("OK", e);
                }
                else
                    ShowError(err);

            }
            else
                lblErr.Text = @"مدت درخواست را وارد نمایید!";
        }
       
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // The host is told "Delete" right after the delete call, whatever that call did.
            MC.RequestDelete(RequestId, this.Page.Request);
            On_CancelUserControl("Delete", e);
        }
        #endregion




        #region ResetEditors
        /// <summary>
        /// Sets both duration editors to zero in their mask formats and the date to today, so no
        /// editor is left empty.
        /// </summary>
        private void ResetEditors()
        {
            Edit_SIncDec.Text = "000:00";
            Edit_SIncDec_Day.Text = "0000";
            EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";

        }
        #endregion
        #region Function
        /// <summary>
        /// Checks run in order and stop at the first failure, leaving its message in lblErr. A date
        /// must be 10 characters long and pass ShDate.IsDateValid. A duration editor is checked
        /// only when it is enabled.
        /// </summary>
        private bool ValidFirstForGroup()
        {
            var rtn = true;
            if (EditRequestDate.DateSelect == "")
            {
                lblErr.Text = @"تاریخ شروع را وارد نمایید.";
                rtn = false;
            }
            else if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                lblErr.Text = @"تاریخ شروع را درست وارد نمایید.";
                rtn = false;
            }

            else if (Edit_SIncDec.Enabled && Edit_SIncDec.Text.Replace(":", "") == "")
            {
                lblErr.Text = @"مدت زمان را وارد نمایید.";
                rtn = false;
            }
            else if (Edit_SIncDec_Day.Enabled && Edit_SIncDec_Day.Text.Replace(":", "") == "")
            {
                lblErr.Text = @"مدت زمان را وارد نمایید.";
                rtn = false;
            }
            else if (string.IsNullOrEmpty(EditDescription.Text) && MC.GetWCTByAction(Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.F).NeedDesc)
            {
                lblErr.Text = @"توضیحات درخواست را وارد نمایید";
                rtn = false;
            }

            return rtn;
        }
        
        #endregion

        #region Group
        /// <summary>
        /// Rebinds the popup list, re-checks the entries stored in MC.SelectEmp whose Selected flag
        /// is set, and opens the popup from the server.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
                foreach (ListItem item in MC.SelectEmp)
                {

                    if (item.Selected)
                        this.EditGroupEmpNo.Items.FindByValue(item.Value).Selected = true;
                }
            this.programmaticModalPopup.Show();
        }
        /// <summary>
        /// Handles both popup buttons and tells them apart by the sender's ID. The stored selection
        /// is cleared first, so closing by any button other than BtnGroupOk leaves no group.
        /// </summary>
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            this.programmaticModalPopup.Hide();
            if (MC.SelectEmp != null)
                MC.SelectEmp.Clear();

            var b = sender as LinkButton;

            if (b != null && b.ID.Equals(this.BtnGroupOk.ID))
            {
                // On OK the checked entries are copied into _licEmp and unchecked in the list. The
                // collection is then stored in MC.SelectEmp, and its count is shown in the popup
                // link's tooltip.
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
                this.showModalPopup.ToolTip = @"تعداد پرسنل انتخاب شده : " + _licEmp.Count.ToString();
                return;
            }
        }
        private void LoadEditGroupEmpNo()
        {

            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.LeaveAdditionDeduction);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }
        /// <summary>
        /// Runs only after ValidFirstForGroup passes. Each selected employee gets its own insert or
        /// update call, and a positive return counts as a success.
        /// </summary>
        private void SaveGroup()
        {
            if (ValidFirstForGroup())
            {
                // The colon is stripped before the integer check, so "010:30" becomes 1030, and a
                // zero duration is rejected with a message.
                var duration = MC.CurrentParamFile.Is_Mor_Day ? Edit_SIncDec_Day.Text.Replace(":", "") : Edit_SIncDec.Text.Replace(":", "");
                if (Convert.ToInt32(duration) > 0)
                {
                    var errCnt = 0;
                    var okCnt = 0;
                    int empNo;
                    if (PageMode == PageModeEnum.Insert)
                    {
                        foreach (ListItem lic in MC.SelectEmp)
                        {
                            empNo = Convert.ToInt32(lic.Value);
                            if (MC.RequestInsert(empNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.LeaveAdditionDeduction,
                               Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.F, EditRequestDate.Date, MC.UserData.EmpNo, 5, duration, null,
                               EditDescription.Text, null, null, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.StatusEnum.Normal,
                               Dalnoro.SharedConcepts.DalnoroDefinitions.WF.IoStatusEnum.Unspecified, null, null) > 0)
                                okCnt++;
                            else
                                errCnt++;

                        }
                    }
                    else if (PageMode == PageModeEnum.Edit)
                    {
                        foreach (ListItem lic in MC.SelectEmp)
                        {
                            empNo = Convert.ToInt32(lic.Value);
                            if (WorkFlowsDatabase.Instance.Requests.Update(RequestId, empNo,
                              (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.RequestTypeEnum.LeaveAdditionDeduction, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.J,
                               EditRequestDate.Date, MC.UserData.EmpNo, 5, EditDescription.Text, null, null,
                                duration) > 0)
                                okCnt++;
                            else
                                errCnt++;


                        }

                    }

                    // Either part of the summary is left out when its count is zero. For example,
                    // 3 successes and 1 failure produce both lines.
                    ShowError((okCnt > 0 ? okCnt.ToString() + " درخواست با موفقیت ثبت شد<br />" : "") +
                        (errCnt > 0 ? errCnt.ToString() + " درخواست ناموفق ثبت شد." : ""));
                    // Leaves an empty collection behind so the Count check in BtnOk_Click sends
                    // later clicks to the single-request path.
                    MC.SelectEmp.Clear();
                    MC.SelectEmp = new ListItemCollection();

                }
                else
                    lblErr.Text = @"مدت زمان را صحیح وارد نمایید.";
            }
        }

        /// <summary>
        /// Checks every employee in the popup list. The postback closes the popup, so it is shown
        /// again.
        /// </summary>
        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
            {

                item.Selected = true;

            }
            this.programmaticModalPopup.Show();
        }
        /// <summary>
        /// Inverts each entry's checked state and reopens the popup for the same reason.
        /// </summary>
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
            {
                item.Selected = !item.Selected;
            }
            this.programmaticModalPopup.Show();
        }
        #endregion
    }
}
