/*
 * Lets a user create, edit, view, approve or delete an in/out time correction request. The host
 * calls SettingPage first. SettingPage clears errors and decides whether the employee picker is
 * shown and filled, then calls ControlBinde. ControlBinde copies CurrentRequest into the editors
 * and enables or hides controls for PageMode. On OK, ValidParam turns the date and the old and new
 * times into integers, the request is inserted or updated by mode, and the returned code becomes
 * an error text. Outcomes reach the host through On_CancelUserControl as "OK", "Delete" or
 * "Cancel".
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.Model;
using WorkFlows.Tools;
using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace WorkFlows.Web.Employee.UC
{
    public class InOutCorrectionRequest : BaseUCRequest
    {
        protected SelectDataFile ucSelectDataFile;
        protected Label lblParallelApprove;
        protected WorkFlows.Web.UC.DatePicker EditRequestDate;
        protected Label lbl_SubmittedDate;
        protected TextBox EditOldTime;
        protected AjaxControlToolkit.MaskedEditExtender EditOldTime_MaskedEditExtender;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator6;
        protected Button BtnSowHours;
        protected TextBox EditNewTime;
        protected AjaxControlToolkit.MaskedEditExtender EditNewTime_MaskedEditExtender;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator7;
        protected TextBox Edit_Description;
        protected Label lblEmpNo;
        protected DropDownList EditEmpNo;
        protected Label lblErr;
        protected Button BtnDelete;
        protected Button BtnOk;
        protected Button BtnCancel;

        /// <summary>
        /// Reads and writes go straight to lblErr, so ControlBinde and callers can place a message
        /// in the same label the validators use.
        /// </summary>
        public string ErrText
        {
            get => lblErr.Text; 
            set => lblErr.Text = value;
        }

        /// <summary>
        /// The picker's value is used only when an item is selected and the value is non-empty;
        /// otherwise the logged-in user's number is used. A hidden, unbound picker has
        /// SelectedIndex -1, so the user's own number is used. Convert.ToInt32 throws if the
        /// selected value is not numeric.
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

        /// <summary>
        /// Event subscriptions are not kept across postbacks, so they are attached on every load.
        /// Without them the date-change and picker-close events would never reach this control.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditRequestDate.DateChanging += EditRequestDate_DateChanging;
            ucSelectDataFile.CancelUserControl += ucSelectDataFile_CancelUserControl;
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyInOutCorrectionRequest", "initChosen();", true);
        }

        /// <summary>
        /// ValidParam fills these with the parsed times; when it fails nothing is saved and its
        /// message stays in lblErr.
        /// </summary>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            int startHour = 0;
            int endhour = 0;

            if (ValidParam(ref startHour, ref endhour))
            {
                int ret = 0;
                // Only EditNew and Edit save; in any other mode ret stays 0 and is still passed to
                // GetErrorSaveRequest.
                if (PageMode == PageModeEnum.EditNew)
                {
                    ret = MC.RequestInsert(CurrentEmpNo, 301, ActionEnum.InOutCorrection, EditRequestDate.Date, MC.UserData.EmpNo,
                      2, null, null, Edit_Description.Text, startHour, endhour, 0, 0, null, null, null, null);
                }
                else if (PageMode == PageModeEnum.Edit)
                {
                    ret = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, 301, ActionEnum.InOutCorrection, EditRequestDate.Date, MC.UserData.EmpNo,
                      2, Edit_Description.Text, startHour, endhour);
                }
                // An empty string from GetErrorSaveRequest is treated as a successful save.
                string err = Common.GetErrorSaveRequest(ret, EditRequestDate.Date);
                if (string.IsNullOrEmpty(err))
                {
                    // While the data-file picker is open, the control stays on screen after saving
                    // instead of reporting OK to the host.
                    if (!ucSelectDataFile.Visible)
                        On_CancelUserControl("OK", e);
                }
                else
                {
                    ShowError(err);
                }


            }

        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // Deletes by RequestId and then tells the host, with no confirmation or result check
            // in this method.
            MC.RequestDelete(RequestId, Page.Request);
            On_CancelUserControl("Delete", e);
        }
        /// <summary>
        /// Opens the picker filled for the selected employee and the chosen date, so its list
        /// follows whatever CurrentEmpNo returns at this moment.
        /// </summary>
        protected void BtnSowHours_Click(object sender, EventArgs e)
        {
            ucSelectDataFile.Visible = true;
            ucSelectDataFile.FillDataFile(CurrentEmpNo, EditRequestDate.Date);
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears MC.SelectEmp and restores the OK caption before the host is notified.
            MC.SelectEmp = null;
            BtnOk.Text = "ثبت";
            On_CancelUserControl("Cancel", e);

        }

        /// <summary>
        /// The picker raises this both when an item is chosen and when it is closed.
        /// </summary>
        private void ucSelectDataFile_CancelUserControl(object sender, EventArgs e)
        {
            // The old time is taken only when the sender is a non-empty BulletedList with item
            // event args. The value is left-padded to four digits, so "830" becomes "0830", before
            // ConvertToTimeFormat.
            if (sender is BulletedList bl && e is BulletedListEventArgs bea && bl.Items.Count > 0)
            {
                EditOldTime.Text = bl.Items[bea.Index].Value.PadLeft(4, '0').ConvertToTimeFormat();
            }
            ucSelectDataFile.Visible = false;
            // The type and key match those in EditRequestDate_DateChanging and ControlBinde, so
            // ASP.NET adds this script block only once per response even if several of these run.
            ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), ClientID + "Key12", "SetVisibleTaradod(null);", true);

        }

        /// <summary>
        /// Both times reset to "00:00" and the error clears, so times entered for the previous date
        /// are not carried over.
        /// </summary>
        private void EditRequestDate_DateChanging(object sender, EventArgs e)
        {
            EditNewTime.Text = "00:00";
            EditOldTime.Text = "00:00";
            lblErr.Text = "";
            ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), ClientID + "Key12", "SetVisibleTaradod(null);", true);
        }
        private void ShowError(string err)
        {
            lblErr.Text = err;

        }
        /// <summary>
        /// The Delete button is shown for every mode except EditNew here; ControlBinde's mode
        /// switch then sets visibility again.
        /// </summary>
        public void SettingPage(PageModeEnum pgM)
        {
            lblErr.Text = string.Empty;
            if (PageMode == PageModeEnum.EditNew)
            {

                BtnDelete.Visible = false;
                ResetEditors();
            }
            else
            {
                BtnDelete.Visible = true;
            }


            // The picker is hidden by default. It is shown and filled only for managers with
            // SetNiabati, or for clerical users who have operator access to InOutCorrection.
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, RoleEnumeration.OperatorRole_Employee, ActionEnum.InOutCorrection))
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
            }
            // With no loaded request, both the submitted date and the request date default to
            // today.
            if (CurrentRequest == null)
            {
                lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            }

            ControlBinde();
        }

        /// <summary>
        /// Binds the people returned by GetPerson, using EMP_NO as value and FullName as text, then
        /// tries to preselect the current user. If the user is not in the list, IndexOf(null) gives
        /// -1 and no item is selected, so CurrentEmpNo falls back to the user's number anyway.
        /// </summary>
        private void LoadEditEmpNo()
        {
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, 301);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            if (MC.UserData.EmpNo > 0)
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
        }

        /// <summary>
        /// Stored times are integers and are turned back into text with MakeTimeFormat before being
        /// shown.
        /// </summary>
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                EditNewTime.Text = CurrentRequest.EndHour.ToString().MakeTimeFormat();
                EditOldTime.Text = CurrentRequest.StartHour.ToString().MakeTimeFormat();
                EditRequestDate.DateSelect = CurrentRequest.StartDate.DateToStr();

                // The request's employee is added when missing, for example when the picker was
                // never bound, so the saved employee can still be selected and shown.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem li = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(li);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));
                var SubmittedD = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = SubmittedD.DateToStr();


                Edit_Description.Text = CurrentRequest.Description;

                string tooltipParallelApp = string.Empty;

                lblParallelApprove.Visible = false;
                // GetTooltip returns the approval count and fills the tooltip text through the ref
                // argument. The label appears only for more than one approval. Its height is 15
                // per line plus one line, so 3 approvals give 60.
                var cntPApprove = WorkFlowsDatabase.Instance.ParallelApprove
                                    .GetTooltip(CurrentRequest.RequestId, ref tooltipParallelApp);
                if (cntPApprove > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = tooltipParallelApp;
                    lblParallelApprove.Text = tooltipParallelApp.Replace("\n", "<br />");
                    lblParallelApprove.Height = (cntPApprove + 1) * 15;
                }

                // A request with MoveUpCnt above zero only gets a message here; what stays
                // editable is decided by the mode switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                {
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";
                }
            }
            ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), ClientID + "Key12", "SetVisibleTaradod(null);", true);
            // Each listed mode sets every editor and button explicitly. Modes not listed keep
            // whatever SettingPage left.
            switch (PageMode)
            {
                case PageModeEnum.Display:
                    EditNewTime.Enabled = false;
                    EditOldTime.Enabled = false;
                    EditRequestDate.Enabled = false;
                    BtnCancel.Visible = false;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    Edit_Description.Enabled = false;
                    break;
                // Same as Display, except Cancel stays visible so the user can close the control.
                case PageModeEnum.Approve:
                    EditNewTime.Enabled = false;
                    EditOldTime.Enabled = false;
                    EditRequestDate.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    Edit_Description.Enabled = false;
                    break;
                case PageModeEnum.Edit:
                    EditNewTime.Enabled = true;
                    EditOldTime.Enabled = true;
                    EditRequestDate.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = true;
                    BtnSowHours.Visible = true;
                    Edit_Description.Enabled = true;
                    break;
                // Every editor is read-only, and only Delete and Cancel stay available.
                case PageModeEnum.Delete:
                    EditNewTime.Enabled = false;
                    EditOldTime.Enabled = false;
                    EditRequestDate.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    Edit_Description.Enabled = false;
                    break;
                case PageModeEnum.EditNew:
                    EditNewTime.Enabled = true;
                    EditOldTime.Enabled = true;
                    EditRequestDate.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = true;
                    BtnSowHours.Visible = true;
                    Edit_Description.Enabled = true;
                    // A new request always shows today as its submitted date.
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Restores the defaults used for a new request: zero times, today's date, no error.
        /// </summary>
        private void ResetEditors()
        {
            EditNewTime.Text = "00:00";
            EditOldTime.Text = "00:00";
            EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";
        }

        /// <summary>
        /// The per-employee check runs only when the base checks pass. The label is then set to
        /// errMSG, which is empty on success.
        /// </summary>
        private bool ValidParam(ref int startHour, ref int endHour)
        {
            string errMSG = string.Empty;
            lblErr.Text = string.Empty;
            bool ret = BaseValidParam(ref startHour, ref endHour, ref errMSG);
            if (ret)
                ret = ValidParamForEmployee(CurrentEmpNo, startHour, ref errMSG);

            lblErr.Text = errMSG;
            return ret;
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: date present, date 10
        /// characters and valid, old time parses, new time parses, then description if the action's
        /// settings need one. TimeTryParse writes the parsed values into startHour and endHour.
        /// </summary>
        private bool BaseValidParam(ref int startHour, ref int endHour, ref string errMSG)
        {
            bool ret = true;
            if (EditRequestDate.DateSelect == "")
            {
                errMSG = "تاریخ را وارد نمایید.";
                ret = false;
            }
            else if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                errMSG = "تاریخ را درست وارد نمایید.";
                ret = false;
            }
            else if (!UtilitiesTools.TimeTryParse(EditOldTime.Text, ref startHour))
            {
                errMSG = "ساعت قدیم را صحیح وارد نمایید.";
                ret = false;
            }
            else if (!UtilitiesTools.TimeTryParse(EditNewTime.Text, ref endHour))
            {
                errMSG = "ساعت جدید را صحیح وارد نمایید.";
                ret = false;
            }
            else if (string.IsNullOrEmpty(Edit_Description.Text) && MC.GetWCTByAction(ActionEnum.InOutCorrection).NeedDesc)
            {
                errMSG = "توضیحات درخواست را وارد نمایید";
                ret = false;
            }

            if (ret && endHour == 0)
            {
                lblErr.Text = "ساعت جدید شروع را صفر وارد کردید !! <br \\> این درخواست به عنوان درخواست حذف در نظر گرفته شد!!<br \\>";
            }

            return ret;
        }
        /// <summary>
        /// Returns true for every input, so only BaseValidParam can reject a request.
        /// </summary>
        private bool ValidParamForEmployee(int empNo, int startHour, ref string errMSG)
        {

            return true;

        }
    }
}
