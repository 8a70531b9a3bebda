/*
 * Lets a user enter, edit or delete a request saved with action ForgottenInOut, either for one
 * employee or, through a popup, for a chosen group. SettingPage prepares the form for the current
 * page mode and role. It loads the card list and, for managers and some clerical users, the staff
 * list. ControlBinde then fills the fields from CurrentRequest and enables or locks them per mode.
 * On OK, ValidParam runs the shared field checks in BaseValidParam and then the per-employee
 * checks in ValidParamForEmployee before an insert or update. Popup choices are kept in
 * MC.SelectEmp across postbacks, and BtnOk_Click uses that to choose between single and group
 * saving.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkflowDefinitions = Dalnoro.SharedConcepts.WorkflowDefinitions;

namespace WorkFlows.Web.Employee.UC
{
    public partial class ForgottenInOutRequest : BaseUCRequest
    {
        /// <summary>
        /// Filled only while the popup's confirm postback is handled and then handed to
        /// MC.SelectEmp. As a plain field of the control it does not carry over to later requests
        /// by itself.
        /// </summary>
        ListItemCollection EmployeeSelectForGroupSave;
        /// <summary>
        /// Uses the staff dropdown's value when an item with a non-empty value is selected.
        /// Otherwise it uses the signed-in user's number, which is the case for users who never see
        /// the list.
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

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registered on every load, postbacks included, so initChosen runs again after each
            // round trip. The fixed key stops it being added twice within one request.
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyForgottenInOutRequest", "initChosen();", true);
        }
        /// <summary>
        /// With employees chosen in the group popup, this click saves for all of them, and the
        /// single-request path below is skipped. Once the shared fields pass validation, the
        /// selection is replaced with an empty collection, so the next click goes back to saving
        /// for one person.
        /// </summary>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            if(MC.SelectEmp!=null && MC.SelectEmp.Count>0)
            {
                lblErr.Text = string.Empty;
                SaveGroup();
                // SaveGroup writes to lblErr only when a shared field check fails. Per-employee
                // failures go to an alert instead, so the selection is still cleared after a run
                // where some employees failed.
                if (!string.IsNullOrEmpty(lblErr.Text))
                    return;
                MC.SelectEmp.Clear();
                MC.SelectEmp = new ListItemCollection();
                return;
            }
            int startHour;
            int? endTime;
            int durationTime;
            short cardNo;
            // On failure ValidParam has already put the message in lblErr, so nothing more is done
            // here.
            if (ValidParam(out startHour, out endTime, out durationTime, out cardNo) == ValidationResult.Done)
            {
                int error = 0;
                // Only Insert and Modify write anything. In any other mode error stays 0, and that
                // 0 is still passed to GetErrorSaveRequest.
                if (PageMode == PageModeEnum.Insert)
                {
                    // Saves for CurrentEmpNo while recording the signed-in user as the registrant.
                    // The duration goes in as its integer form turned into a string.
                    error = MC.RequestInsert(CurrentEmpNo, cardNo, ActionEnum.ForgottenInOut, EditForgetDate.Date, MC.UserData.EmpNo, 2, durationTime.ToString(),
                       null, Edit_Description.Text, startHour, endTime, StatusEnum.Unknown, IoStatusEnum.Unknown);
                }
                else if (PageMode == PageModeEnum.Modify)
                {
                    error = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, cardNo, ActionEnum.ForgottenInOut, EditForgetDate.Date,
                        MC.UserData.EmpNo,2, Edit_Description.Text, startHour, endTime, durationTime.ToString(),null, StatusEnum.Unknown, IoStatusEnum.Unknown);
                }
                // An empty message means the save is accepted and the control closes with "OK".
                // Otherwise the message is shown and the form stays open for correction.
                string errMSG = Common.GetErrorSaveRequest(error, EditForgetDate.Date);
                if (string.IsNullOrEmpty(errMSG))
                    On_CancelUserControl("OK", e);
                else
                    lblErr.Text = errMSG;
            }
        }
        protected void btnCheckAll_Click(object sender,EventArgs e)
        {
            // Items enumerates as object here, hence the cast on each item.
            foreach(var item in EditGroupEmpNo.Items)
            {
                ((ListItem)item).Selected = true;
            }
            // Shown again so the popup stays open after the postback and the user can keep editing
            // the selection.
            programmaticModalPopup.Show();
        }
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach(ListItem item in EditGroupEmpNo.Items)
            {
                item.Selected = !item.Selected;
            }
            programmaticModalPopup.Show();
        }

        protected void EditEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCountInfo();
        }
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first card in the list hides the duration fields. Any later card shows them
            // and asks the client script to adjust its controls.
            if (EditCards.SelectedIndex > 0)
            {
                EditDuration.Visible = true; lblDuration.Visible = true;
                ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), ClientID + "Key12", "SetVisibleTaradod(null);", true);
            }
            else
            {
                EditDuration.Visible = false; lblDuration.Visible = false;
            }
            // The staff list depends on the selected card, so it is reloaded whenever the card
            // changes while the list is shown.
            if (EditEmpNo.Visible)
            {
                LoadEditEmpNo();
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Restores the single-save caption, replacing the group-save caption set after a group
            // choice. Clearing MC.SelectEmp also takes the next OK back to the single path.
            BtnOk.Text = "ثبت";
            EmployeeSelectForGroupSave = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            On_CancelUserControl("Cancel", e);
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // The request is deleted before the control is closed with "Delete".
            MC.RequestDelete(RequestId, Page.Request);
            On_CancelUserControl("Delete", e);
        }

        public void SettingPage(PageModeEnum pgM)
        {
            lblErr.Text = string.Empty;
            EditDuration.Visible = false; lblDuration.Visible = false;
            // Only Insert clears the editors. Other modes keep their fields for ControlBinde to
            // fill from CurrentRequest.
            if (PageMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                ResetEditors();
            }
            else
            {
                BtnDelete.Visible = true;
            }
            // Staff selection starts hidden and is shown again only for the two roles checked
            // below. Everyone else saves for themselves through the CurrentEmpNo fallback.
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            // Cards must be bound before the staff list, because LoadEditEmpNo reads the selected
            // card. Right after binding, that is the first card.
            LoadEditCards();
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true; LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical &&
                WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, WorkflowDefinitions.RoleEnumeration.Bayegani, ActionEnum.ForgottenInOut))
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true; LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            // Defaults to today. ControlBinde overwrites it with the stored date when a request is
            // being shown.
            lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
            // Runs after both lists are bound, since it selects the request's card and employee
            // inside them.
            ControlBinde();
            SetCountInfo();
        }

        private static void SetCountInfo()
        {
        }

        private void LoadEditEmpNo()
        {
            int cardNo = StringMethods.ToInt32(EditCards.SelectedValue);
            // Card 305 is looked up as 1100 when asking for the staff list.
            if (cardNo == 305) cardNo = 1100;
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();

            if (MC.UserData.EmpNo > 0)
            {
                // If the user is not in the returned list, FindByValue yields null, IndexOf gives
                // -1 and the dropdown ends with no selection.
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
            }
        }
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                // Selects the request's card and appends it with its stored title when the
                // filtered list lacks it, for example a card whose CardType is 1.
                SetEditCardsSelectedIndex(CurrentRequest.CardNo);
                EditCards.SelectedIndex = EditCards.Items.IndexOf(EditCards.Items.FindByValue(CurrentRequest.CardNo.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                EditForgetDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                EditTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.StartHour.ToString());
                // The request's employee may be missing from the bound staff list, or the list may
                // be unbound for this user. The item is added so that the selection below can
                // still find it.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem item = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(item);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));
                DateTime submittedDate = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(submittedDate);
                Edit_Description.Text = CurrentRequest.Description;

                string toolTip = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip fills toolTip and returns a count. The label appears only for more
                // than one entry, and its height allows 15 pixels per line plus one spare line, so
                // a count of 3 gives 60 pixels.
                int tooltipCnt = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref toolTip);
                if (tooltipCnt > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = $"شماره درخواست:{CurrentRequest.RequestId}";
                    lblParallelApprove.Text = toolTip.Replace("\n", "<br />");
                    lblParallelApprove.Height = Unit.Pixel((tooltipCnt + 1) * 15);
                }
                // A request that has already moved up only gets this notice. The buttons are still
                // set by the page mode below.
                if (CurrentRequest.MoveUpCnt > 0)
                    lblErr.Text = "غیر قابل ویرایش ، ارجاع شده ";
            }
            // Sets which editors are enabled and which buttons are visible for each mode. Every
            // mode except Insert hides the group popup, and SaveGroup only saves in Insert mode.
            // DisapprovalAccept leaves EditDuration's enabled state as it was.
            switch (PageMode)
            {
                case PageModeEnum.Modify:
                    showModalPopup.Visible = false;
                    EditCards.Enabled = true; EditForgetDate.Enabled = true; EditTime.Enabled = true;
                    BtnCancel.Visible = true; BtnOk.Visible = true; BtnDelete.Visible = true;
                    EditEmpNo.Enabled = true; Edit_Description.Enabled = true;
                    EditDuration.Enabled = true;
                    break;
                case PageModeEnum.DisapprovalAccept:
                    showModalPopup.Visible = false;
                    EditCards.Enabled = false; EditForgetDate.Enabled = false; EditTime.Enabled = false;
                    BtnCancel.Visible = false; BtnOk.Visible = false; BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false; Edit_Description.Enabled = false;
                    break;
                case PageModeEnum.ConfirmReject:
                    Edit_Description.Enabled = false;
                    showModalPopup.Visible = false;
                    EditCards.Enabled = false; EditForgetDate.Enabled = false; EditTime.Enabled = false;
                    BtnCancel.Visible = true; BtnOk.Visible = false; BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false; 
                    EditDuration.Enabled = false;
                    break;
                case PageModeEnum.ConfirmAccept:
                    Edit_Description.Enabled = false;
                    showModalPopup.Visible = false;
                    EditCards.Enabled = false; EditForgetDate.Enabled = false; EditTime.Enabled = false;
                    BtnCancel.Visible = true; BtnOk.Visible = false; BtnDelete.Visible = true;
                    EditEmpNo.Enabled = false; EditDuration.Enabled = false;
                    break;
                case PageModeEnum.Insert:
                    EditCards.Enabled = true; EditForgetDate.Enabled = true; EditTime.Enabled = true;
                    BtnCancel.Visible = true; BtnOk.Visible = true; BtnDelete.Visible = false; EditEmpNo.Enabled = true; Edit_Description.Enabled = true;
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    EditDuration.Enabled = true;
                    break; default: break;
            }
        }
        private void LoadEditCards()
        {
            EditCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetCardsData(false, 305, MC.UserData.EmpNo);
            var dt = (System.Data.DataTable)EditCards.DataSource;
            // The filter sits on the table's DefaultView, which is what DataBind uses for a
            // DataTable, so rows with CardType 1 never reach the list.
            if (dt != null)
                dt.DefaultView.RowFilter = " CardType<>1";
            EditCards.DataValueField = "CARD_NO";
            EditCards.DataTextField = "TITLE";
            EditCards.DataBind();
        }
        private void ResetEditors()
        {
            // A start time of 00:00 fails BaseValidParam, which rejects a start hour of 0, so a
            // real time must be entered before saving.
            EditTime.Text = "00:00";
            EditForgetDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";
        }
        /// <summary>
        /// Selects the card whose value equals param. If the list has no such item, it appends one
        /// titled by GetTitleByCardNo and selects that last item.
        /// </summary>
        private void SetEditCardsSelectedIndex(int param)
        {
            int index = EditCards.Items.IndexOf(EditCards.Items.FindByValue(param.ToString()));
            if (index == -1)
            {
                index = EditCards.Items.IndexOf(EditCards.Items.FindByValue(param.ToString()));
                if (index == -1)
                {
                    EditCards.Items.Add(new ListItem(WorkFlowsDatabase.Instance.Cards.GetTitleByCardNo(param.ToString()), param.ToString()));
                    EditCards.SelectedIndex = EditCards.Items.Count - 1;
                }
                else
                    EditCards.SelectedIndex = index;
            }
            else
                EditCards.SelectedIndex = index;
        }
        /// <summary>
        /// Runs the shared checks, then the per-employee checks for CurrentEmpNo. The final message
        /// always ends up in lblErr, and any pending leave total from the second step becomes
        /// lblErr's tooltip.
        /// </summary>
        private ValidationResult ValidParam(out int startHour, out int? endTime, out int duration, out short cardNo)
        {
            string errMSG = string.Empty;
            lblErr.Text = string.Empty;
            ValidationResult result = BaseValidParam(out startHour, out endTime, out duration, out cardNo, ref errMSG);
            if (result == ValidationResult.Done)
            {
                string toolTip;
                result = ValidParamForEmployee(CurrentEmpNo, startHour, endTime, cardNo, ref errMSG,duration, out toolTip);
                lblErr.ToolTip = toolTip;
            }
            lblErr.Text = errMSG;
            return result;
        }
        /// <summary>
        /// Checks run in order and the first failure returns Undone with its message. The outputs
        /// are zeroed first, so every exit leaves them set, and endTime stays 0 unless it is
        /// computed below.
        /// </summary>
        private ValidationResult BaseValidParam(out int startHour, out int? endTime, out int durationTime, out short cardNo, ref string errMSG)
        {
            startHour = 0; endTime = 0; durationTime = 0;

            cardNo = 0;
            if (EditForgetDate.DateSelect == "")
            {
                errMSG = "تاریخ را وارد نمایید.";
                return ValidationResult.Undone;
            }
            // The date string must be exactly 10 characters and also pass ShDate.IsDateValid.
            if (EditForgetDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditForgetDate.DateSelect))
            {
                errMSG = "تاریخ را درست وارد نمایید.";
                return ValidationResult.Undone;
            }
            // The non-short-circuit | evaluates both sides. A time that parses to 0, such as the
            // reset value 00:00, is rejected just like one that fails to parse.
            if (!UtilitiesTools.TimeTryParse(EditTime.Text, ref startHour) | startHour == 0)
            {
                errMSG = "ساعت انجام تردد را صحیح انتخاب نمایید";
                return ValidationResult.Undone;
            }
            if (!UtilitiesTools.TimeTryParse(EditDuration.Text, ref durationTime))
            {
                errMSG = "مدت درخواست را صحیح انتخاب نمایید";
                return ValidationResult.Undone;
            }


            // The card must be present and fit in a short, and that parsed value becomes cardNo
            // for the save.
            if (EditCards.SelectedValue == "" || !short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                errMSG = "نوع تردد را مشخص کنید";
                return ValidationResult.Undone;
            }
            // Rejects only days after now. The finer check at the end also adds the start time.
            if (EditForgetDate.Date > DateTime.Now)
            {
                errMSG = "تاریخ درخواست نمی تواند از تاریخ جاری بزرگتر باشد!!";
                return ValidationResult.Undone;
            }
            // A description is required only when the workflow settings for ForgottenInOut set
            // NeedDesc.
            if (string.IsNullOrEmpty(Edit_Description.Text) && MC.GetWCTByAction(ActionEnum.ForgottenInOut).NeedDesc)
            {
                errMSG = "توضیحات درخواست را وارد نمایید";
                return ValidationResult.Undone;
            }
            // Card 305 skips the duration rules and the end-time calculation, so its endTime stays
            // 0.
            if (cardNo != 305)
            {
                // A zero duration is refused only for card 17, and only when the parameter file
                // asks for it.
                if (cardNo == 17 && MC.CurrentParamFile.WF_SMor_Duration_Need && durationTime <= 0)
                {
                    errMSG = "مدت نمی تواند صفر باشد.";
                    return ValidationResult.Undone;
                }
                TimeSpan durationTimeSpan;
                if (!TimeSpan.TryParse(EditDuration.Text, out durationTimeSpan) || durationTimeSpan.TotalMinutes < 0)
                {
                    lblErr.Text = "مدت را صحیح وارد نمایید";
                    return ValidationResult.Undone;
                }
                TimeSpan startHourTimeSpan;
                if (!TimeSpan.TryParse(EditTime.Text, out startHourTimeSpan) || startHourTimeSpan.TotalMinutes <= 0)
                {
                    lblErr.Text = "ساعت شروع را صحیح وارد نمایید";
                    return ValidationResult.Undone;
                }
                // The end time is start plus duration. For example, 22:30 plus 03:00 gives one day
                // and 01:30, so the next-day label is shown.
                TimeSpan totalTimeSpan = durationTimeSpan.Add(startHourTimeSpan);
                if (totalTimeSpan.Days > 0)
                {
                    if (totalTimeSpan.Days == 1)
                        lblEndTime.Text = "روز بعد";
                    else
                        lblEndTime.Text = totalTimeSpan.Days + " روز بعد";
                }
                else
                {
                    lblEndTime.Text = "";
                }
                // Built only from the Hours and Minutes parts of the sum, so whole days are
                // dropped. In the 22:30 example the hour is 1 and the minute is 30.
                endTime = Convert.ToInt32(totalTimeSpan.Hours + UtilitiesTools.ConvertToTowDigitNumber(totalTimeSpan.Minutes));
            }

            DateTime newloan = EditForgetDate.Date;
            // Adds the start time, in minutes, to the chosen date. A time later than now on
            // today's date is therefore refused even though the date alone passed.
            newloan = newloan.AddMinutes(startHour.ConvertTimeDurationToMinutes());
            if (newloan >= DateTime.Now)
            {
                errMSG = "ورود و خروج فراموش شده مربوط برای آینده مقدور نمی باشد";
                return ValidationResult.Undone;
            }


            return ValidationResult.Done;
        }
        /// <summary>
        /// Checks conflicts for one employee: another ForgottenInOut request in the same range,
        /// then an hourly request unless the card is 305, then the remaining balance for card 17.
        /// The same RequestId is passed to every lookup.
        /// </summary>
        private ValidationResult ValidParamForEmployee(int empNo, int startTime, int? endTime, short cardNo, ref string errMSG, int durationTime, out string sumRequest)
        {
            sumRequest = string.Empty;
            if (WorkFlowsDatabase.Instance.Requests.RequestsIsExistByAction(EditForgetDate.Date, empNo, (int)ActionEnum.ForgottenInOut, startTime, endTime, RequestId).NullCount > 0)
            {
                errMSG = "در بازه انتخابی ، درخواست مجوز فراموشی دیگری از جانب شما در حال بررسی می باشد ";
                return ValidationResult.Undone;
            }
            if (cardNo != 305)
            {
                if (WorkFlowsDatabase.Instance.Requests.RequestsHourlyIsExist(EditForgetDate.Date, empNo
                 , startTime, endTime, RequestId).NullCount > 0)
                {
                    errMSG = "در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما در حال بررسی می باشد ";
                    return ValidationResult.Undone;
                }
                // Reads the card from the dropdown rather than the cardNo argument, which
                // BaseValidParam also took from that dropdown.
                if(EditCards.SelectedValue.CastInt()== 17)
                {
                    bool hasRemained = WorkFlowsDatabase.Instance.MorMam.IsAccessWithReamin(
                             empNo, EditForgetDate.Date, null, out var RemainedRequests, durationTime);

                    // Set whenever pending requests exist, even when the check passes, so the
                    // total can be shown as a tooltip.
                    if (!string.IsNullOrEmpty(RemainedRequests))
                        sumRequest = $"مجموع مرخصی بررسی نشده معادل {RemainedRequests}";

                    if (!hasRemained)
                    {
                        errMSG = "مانده منفی می باشد ،شما مجاز به ثبت درخواست نمی باشد";
                        return ValidationResult.Undone;
                    }
                }
            }
            return ValidationResult.Done;
        }

        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            // The group list is rebound for the currently selected card each time the popup opens.
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
            {
                foreach (ListItem item in MC.SelectEmp)
                {
                    if (item.Selected)
                        EditGroupEmpNo.Items.FindByValue(item.Value).Selected = true;
                }
            }
            programmaticModalPopup.Show();
        }

        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            // Both popup buttons clear the stored selection first. Only BtnGroupOk refills it, so
            // closing with the other button takes OK back to the single path.
            MC.SelectEmp?.Clear();

            if (sender is LinkButton button)
            {
                if (button.ID.Equals(BtnGroupOk.ID))
                {
                    if (EmployeeSelectForGroupSave == null)
                        EmployeeSelectForGroupSave = new ListItemCollection();
                    // Reuses or creates the collection and empties it so that only this
                    // confirmation's ticks are kept.
                    EmployeeSelectForGroupSave.Clear();
                    foreach (ListItem item in EditGroupEmpNo.Items)
                    {
                        if (item.Selected)
                        {
                            EmployeeSelectForGroupSave.Add(item);
                            // The same item object is stored and then unticked. SaveGroup reads
                            // only each stored item's Value, so this does not change what gets
                            // saved.
                            item.Selected = false;
                        }
                    }
                    MC.SelectEmp = EmployeeSelectForGroupSave;

                    // The count goes in the popup link's tooltip, and the OK caption switches to
                    // group saving only when at least one employee was chosen.
                    showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " + EmployeeSelectForGroupSave.Count;
                    if (EmployeeSelectForGroupSave.Count > 0)
                        BtnOk.Text = "ثبت گروهی";
                }
            }
        }

        private void LoadEditGroupEmpNo()
        {
            int cardNo = StringMethods.ToInt32(EditCards.SelectedValue);
            // An unparsed or empty card value of 0 is looked up as 1100.
            if (cardNo == 0) cardNo = 1100;
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }

        /// <summary>
        /// Validates the shared fields once, then checks and inserts each chosen employee in turn.
        /// A failure for one employee does not stop the loop, so earlier inserts stay saved. The
        /// control closes only when every employee succeeded; otherwise the collected messages are
        /// shown in one alert.
        /// </summary>
        private void SaveGroup()
        {
            string errMSG = string.Empty;
            int startHour;
            int? endTime;
            int durationTime;
            short cardNo;

            if (BaseValidParam(out startHour, out endTime, out durationTime, out cardNo, ref errMSG) == ValidationResult.Undone)
            {
                lblErr.Text = errMSG;
                return;
            }
            // Group saving acts only in Insert mode. In other modes the shared checks run and
            // nothing is written.
            if (PageMode == PageModeEnum.Insert)
            {
                string resultErrMSG = string.Empty;
                foreach (ListItem item in MC.SelectEmp)
                {
                    int empNo = Convert.ToInt32(item.Value);
                    string toolTip;
                    // errMSG is reused across the loop and holds the message of the employee that
                    // just failed.
                    if (ValidParamForEmployee(empNo, startHour, endTime, cardNo, ref errMSG,durationTime, out toolTip) == ValidationResult.Done)
                    {
                        //********************* Insert Request ***********************
                        string saveErrMSG = Common.GetErrorSaveRequest(
                                    MC.RequestInsert(empNo, Convert.ToInt16(EditCards.SelectedValue),
                                        ActionEnum.ForgottenInOut,
                                        EditForgetDate.Date, MC.UserData.EmpNo, 2, durationTime.ToString(), null, Edit_Description.Text, startHour, endTime,
                                        StatusEnum.Unknown, IoStatusEnum.Unknown)
                                    , EditForgetDate.Date);
                        // Each failure is prefixed with the employee number. The doubled backslash
                        // puts the two characters \n into the text rather than a real line break.
                        if (!string.IsNullOrEmpty(saveErrMSG))
                            resultErrMSG += "شماره کارت " + empNo + " - " + saveErrMSG + "\\n";
                    }
                    else
                    {
                        resultErrMSG += "شماره کارت " + empNo + " - " + errMSG + "\\n";
                    }
                }
                if (string.IsNullOrEmpty(resultErrMSG))
                    On_CancelUserControl("OK", null);
                else
                    ShowAlert(resultErrMSG);
            }
        }


    }
}
