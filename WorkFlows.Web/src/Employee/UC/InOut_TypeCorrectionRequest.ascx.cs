/*
 * Drives a form for entering, editing, viewing or deleting one request of type TypeCorrection with
 * action InOutTypeCorrection, made of a request date, start time, duration, description and an
 * optional employee. SettingPage is called first: it decides whether the employee selector is
 * shown and filled, seeds dates, and then ControlBinde copies CurrentRequest into the editors and
 * enables or hides controls by PageMode. BtnOk_Click runs ValidParam, which parses the editors
 * into integer start, end and duration values and checks for overlaps, then inserts or updates and
 * either shows an error or closes the control. The embedded ucSelectDataFile lets the user pick a
 * time that is copied into EditStartTime. CurrentEmpNo is the employee every save, check and
 * lookup uses.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using ExtensionMethods = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.ExtensionMethods;

namespace WorkFlows.Web.Employee.UC
{
    public partial class InOutTypeCorrectionRequest : BaseUCRequest
    {
        #region Property
        /// <summary>
        /// Uses the employee picked in EditEmpNo, and falls back to MC.UserData.EmpNo when nothing
        /// is selected or the selected value is empty, as when the selector was never loaded.
        /// </summary>
        private int CurrentEmpNo => EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != ""
            ? EditEmpNo.SelectedValue.CastInt()
            : MC.UserData.EmpNo;

        #endregion

        #region Event

        /// <summary>
        /// Web Forms rebuilds controls on every request, so the DateChanging and CancelUserControl
        /// handlers are attached on each load, postbacks included; otherwise the child events would
        /// not reach this control.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditRequestDate.DateChanging += EditRequestDate_DateChanging;
            ucSelectDataFile.CancelUserControl += UcSelectDataFile_CancelUserControl;
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyInOutTypeCorrectionRequest", "initChosen();", true);
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // ValidParam has already written any message to lblErr, so an error just stops here
            // without saving.
            if (ValidParam(out var startTime, out var endTime, out var durationTime) ==
                ValidationResult.Error)
                return;

            var result = 0;
            if (PageMode == PageModeEnum.Insert)
            {
                // The employee the request is about is CurrentEmpNo, while the logged-in user's
                // number goes in as the submitter, so a user with the selector can file for
                // someone else.
                result = MC.RequestInsert(CurrentEmpNo,
                    (short)RequestTypeEnum.TypeCorrection,
                    ActionEnum.InOutTypeCorrection, EditRequestDate.Date, MC.UserData.EmpNo,
                    2, durationTime.ToString(), null, Edit_Description.Text,
                    startTime, endTime, StatusEnum.NotCheck, IoStatusEnum.CLOSE);
            }
            else if (PageMode == PageModeEnum.Edit)
            {
                result = WorkFlowsDatabase.Instance.Requests.Update(RequestId,
                    CurrentEmpNo, (short)RequestTypeEnum.TypeCorrection, ActionEnum.InOutTypeCorrection, EditRequestDate.Date,
                    MC.UserData.EmpNo, 2, Edit_Description.Text, startTime, endTime, durationTime.ToString());
            }

            // GetErrorSaveRequest turns the save result into a message; an empty message is
            // treated as success.
            var error = Common.GetErrorSaveRequest(result, EditRequestDate.Date);
            if (string.IsNullOrEmpty(error))
            {
                ShowWarningForSaveRequest(CurrentEmpNo);
                // The control is closed with "OK" only when the time picker is not open; otherwise
                // it stays up after saving.
                if (!ucSelectDataFile.Visible)
                    On_CancelUserControl("OK", e);
            }
            else
            {
                lblErr.Text = error;
            }

        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // The parent is told "Delete" right after the delete call, so it can refresh its list.
            MC.RequestDelete(RequestId, Page.Request);
            On_CancelUserControl("Delete", e);
        }

        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            // SelectEmp is cleared before closing, so it does not carry over to the next time the
            // control is opened.
            MC.SelectEmp = null;
            On_CancelUserControl("Cancel", e);
        }
        #endregion

        #region Method AndEvent

        /// <summary>
        /// Loads the picker with CurrentEmpNo's data for the chosen date, so it follows the current
        /// selector and date values.
        /// </summary>
        protected void BtnSowHours_Click(object sender, EventArgs e)
        {
            ucSelectDataFile.FillDataFile(CurrentEmpNo, EditRequestDate.Date);
            ucSelectDataFile.Visible = true;
        }

        void UcSelectDataFile_CancelUserControl(object sender, EventArgs e)
        {

            // The picker raises this event both when an entry is clicked (a BulletedList sender
            // with BulletedListEventArgs) and when it is simply closed; only a click copies a
            // time. A three-digit value such as 730 is padded to 0730 before it is formatted.
            if (sender is BulletedList bulletedList)
                if (e is BulletedListEventArgs bulletedListEventArgs)
                {
                    var val = bulletedList.Items[bulletedListEventArgs.Index].Value.PadLeft(4, '0');
                    EditStartTime.Text = val.ToTimeFormat();
                }

            // In both cases the picker is hidden.
            ucSelectDataFile.Visible = false;
        }

        /// <summary>
        /// A new date resets the start time to 00:00 and clears the message, so a time picked for
        /// the old date is not kept.
        /// </summary>
        void EditRequestDate_DateChanging(object sender, EventArgs e)
        {
            EditStartTime.Text = "00:00";
            lblErr.Text = "";
        }

        /// <summary>
        ///     درخواست تصحیح الگوی تردد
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

            // The selector starts hidden and is shown and filled only for a manager with
            // SetNiabati, or for a clerical user who has the requestor role for this action;
            // otherwise CurrentEmpNo is always the logged-in user.
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo,
                RoleEnumeration.RequestorDefaultRole, ActionEnum.InOutTypeCorrection))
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

        void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                EditStartTime.Text = CurrentRequest.StartHour.ToString().MakeTimeFormat();
                EditRequestDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                Edit_Description.Text = CurrentRequest.Description;
                EditDuration.Text = CurrentRequest.Duration.MakeTimeFormat();
                // If the request's employee is not in the bound list, or the list was never
                // loaded, an item is added for them so the selection below can find it.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    var li = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(li);
                }

                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));
                var dateTime = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(dateTime);

                var toolTip = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip returns a count and fills toolTip through ref. The label appears only
                // for more than one approver, and its height is 15 px per line plus one; a count
                // of 3 gives 60 px.
                var parallelApproveCount =
                    WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref toolTip);
                if (parallelApproveCount > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = toolTip;
                    // The tooltip keeps the raw newlines, while the visible text turns them into
                    // HTML breaks.
                    lblParallelApprove.Text = toolTip.Replace("\n", "<br />");
                    lblParallelApprove.Height = new Unit((parallelApproveCount + 1) * 15);
                }

                // The key includes ClientID, so several instances of this control on one page each
                // register their own script.
                ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(),
                    ClientID + "Key12",
                    "SetVisibleTaradod(null);",
                    true);

                // This only shows a message; whether the fields can still be edited is decided by
                // PageMode below.
                if (CurrentRequest?.MoveUpCnt > 0)
                    lblErr.Text = "غیر قابل ویرایش ، ارجاع شده ";
            }

            // Edit and Insert enable every editor; View hides all three buttons; Reveiw leaves
            // only Cancel; Loock leaves Cancel and Delete. Any other mode leaves the controls as
            // they were.
            if (PageMode == PageModeEnum.Edit)
            {
                EditStartTime.Enabled = true;
                EditRequestDate.Enabled = true;
                BtnCancel.Visible = true;
                BtnOk.Visible = true;
                BtnDelete.Visible = true;
                EditEmpNo.Enabled = true;
                BtnSowHours.Visible = true;
                Edit_Description.Enabled = true;
                EditDuration.Enabled = true;
            }
            else if (PageMode == PageModeEnum.View)
            {
                EditDuration.Enabled = false;
                EditStartTime.Enabled = false;
                EditRequestDate.Enabled = false;
                BtnCancel.Visible = false;
                BtnOk.Visible = false;
                BtnDelete.Visible = false;
                EditEmpNo.Enabled = false;
                BtnSowHours.Visible = false;
                Edit_Description.Enabled = false;
            }
            else if (PageMode == PageModeEnum.Reveiw)
            {
                EditStartTime.Enabled = false;
                EditRequestDate.Enabled = false;
                BtnCancel.Visible = true;
                BtnOk.Visible = false;
                BtnDelete.Visible = false;
                EditEmpNo.Enabled = false;
                BtnSowHours.Visible = false;
                Edit_Description.Enabled = false;
                EditDuration.Enabled = false;
            }
            else if (PageMode == PageModeEnum.Loock)
            {
                EditStartTime.Enabled = false;
                EditRequestDate.Enabled = false;
                BtnCancel.Visible = true;
                BtnOk.Visible = false;
                BtnDelete.Visible = true;
                EditEmpNo.Enabled = false;
                BtnSowHours.Visible = false;
                Edit_Description.Enabled = false;
                EditDuration.Enabled = false;
            }
            else if (PageMode == PageModeEnum.Insert)
            {
                Edit_Description.Enabled = true;
                EditStartTime.Enabled = true;
                EditRequestDate.Enabled = true;
                BtnCancel.Visible = true;
                BtnOk.Visible = true;
                BtnDelete.Visible = false;
                EditEmpNo.Enabled = true;
                BtnSowHours.Visible = true;
                Edit_Description.Enabled = true;
                lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditDuration.Enabled = true;
            }
        }

        /// <summary>
        /// Binds the people returned for the logged-in user using the EMP_NO and FullName columns,
        /// then preselects the logged-in user when that number is in the list.
        /// </summary>
        void LoadEditEmpNo()
        {
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, 5);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();

            if (MC.UserData.EmpNo > 0)
            {
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
            }
        }

        void ResetEditors()
        {
            EditStartTime.Text = "00:00";
            EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";
        }

        #endregion

        #region Valid
        /// <summary>
        /// Base checks run first, and the overlap check runs only if they pass. lblErr is written
        /// on success too, where error is empty, so an earlier message is cleared.
        /// </summary>
        ValidationResult ValidParam(out int startTime, out int endTime, out int durationTime)
        {
            var result = BaseValidParam(out startTime, out endTime, out durationTime, out var error);
            if (result == ValidationResult.Success)
                result = ValidParamForEmployee(CurrentEmpNo, startTime, endTime, out error);

            lblErr.Text = error;

            return result;
        }

        /// <summary>
        /// All outputs are zeroed first, so every early return leaves start, end and duration at 0.
        /// </summary>
        ValidationResult BaseValidParam(out int startTime, out int endTime, out int durationTime, out string errorMsg)
        {
            startTime = 0;
            durationTime = 0;
            endTime = 0;

            if (EditRequestDate.DateSelect == "")
            {
                errorMsg = "تاریخ درخواست را وارد نمایید.";
                return ValidationResult.Error;
            }

            // A date is rejected when it is not 10 characters long or is not a valid date.
            if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                errorMsg = "تاریخ شروع را درست وارد نمایید.";
                return ValidationResult.Error;
            }

            if (!EditStartTime.Text.TimeTryParse(ref startTime))
            {
                errorMsg = "ساعت تردد را صحیح وارد نمایید.";
                return ValidationResult.Error;
            }

            if (!EditDuration.Text.TimeTryParse(ref durationTime))
            {
                errorMsg = "مدت را صحیح وارد نمایید.";
                return ValidationResult.Error;
            }

            // A zero duration is rejected only when the parameter WF_OverDurationIsMandatory is
            // set.
            if (MC.CurrentParamFile.WF_OverDurationIsMandatory && durationTime <= 0)
            {

                errorMsg = "مدت نمی تواند صفر باشد.";
                return ValidationResult.Error;
            }

            // A description is required only when the action's setting NeedDesc is true.
            if (string.IsNullOrEmpty(Edit_Description.Text) && MC.GetWCTByAction(ActionEnum.InOutTypeCorrection).NeedDesc)
            {
                errorMsg = "توضیحات درخواست را وارد نمایید";
                return ValidationResult.Error;
            }

            if (!TimeSpan.TryParse(EditDuration.Text, out var durationTs) || durationTs.TotalMinutes < 0)
            {
                errorMsg = "مدت را صحیح وارد نمایید";
                return ValidationResult.Error;
            }

            // A start of 00:00 has zero minutes and is rejected, and that is the value
            // ResetEditors and a date change leave in the field.
            if (!TimeSpan.TryParse(EditStartTime.Text, out var startTs) || startTs.TotalMinutes <= 0)
            {
                errorMsg = "ساعت تردد را صحیح وارد نمایید";
                return ValidationResult.Error;
            }

            if ((durationTs.Hours + durationTs.Minutes.ConvertToTowDigitNumber()).CastInt() < 0)
            {
                errorMsg = "مدت نمی تواند منفی باشد";
                return ValidationResult.Error;
            }

            // The end is the start plus the duration; any whole days mean it passes midnight. For
            // example, 22:30 plus 03:00 gives 1 day and 01:30, so the label shows the next day.
            var endTs = durationTs.Add(startTs);
            if (endTs.Days > 0)
            {
                lblEndTime.Text = endTs.Days == 1 ? "روز بعد" : endTs.Days + " روز بعد";
            }
            else lblEndTime.Text = "";

            // Days are dropped here: in the example above, only hour 1 and the minutes from
            // ConvertToTowDigitNumber make up endTime.
            endTime = Convert.ToInt32(endTs.Hours + endTs.Minutes.ConvertToTowDigitNumber());
            errorMsg = string.Empty;
            return ValidationResult.Success;
        }

        /// <summary>
        /// Blocks the save when any other hourly request exists for this employee on the request
        /// date within start to end. RequestId is passed along with the range.
        /// </summary>
        ValidationResult ValidParamForEmployee(int empNo, int startTime, int endTime, out string errorMSG)
        {
            errorMSG = string.Empty;
            if (WorkFlowsDatabase.Instance.Requests.RequestsHourlyIsExist(EditRequestDate.Date, empNo, startTime,
                endTime, RequestId).NullCount > 0)
            {
                errorMSG = "در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما در حال بررسی می باشد \n";
                return ValidationResult.Error;
            }

            return ValidationResult.Success;
        }

        #endregion

        #region Extra

        /// <summary>
        /// Runs after a successful save and counts MorMam records for the employee on the request
        /// date, used as both start and end. Any match only raises an alert; the saved request
        /// stays.
        /// </summary>
        void ShowWarningForSaveRequest(int empNo)
        {
            var countMorMam =
                WorkFlowsDatabase.Instance.MorMam.GetDataByEmpNo(EditRequestDate.Date, EditRequestDate.Date,
                    empNo);
            if (countMorMam > 0) ShowAlert("شما در این روز درخواست مجوز روزانه دارید ");
        }
        #endregion
    }
}
