/*
 * Runs a user control for filing, editing, viewing and deleting hourly leave requests, for one
 * employee or for a group picked in a modal checklist. SettingPage prepares the form for a page
 * mode. It loads the leave types and, for managers or clerks with access, the people they may file
 * for, then fills the editors from CurrentRequest and enables controls for that mode. On OK,
 * BtnOk_Click either runs SaveGroup over the selected employees or validates the single form
 * through BaseValidParam and ValidParamForEmployee before inserting or updating.
 * ValidParamForEmployee stores overlap counts in RequestExistCount, which
 * ShowWarningForSaveRequest reads after a successful save, so validation must come first. The host
 * learns the outcome through On_CancelUserControl with "OK", "Cancel" or "Delete".
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.Employee.UC
{
    public partial class TimeLeave : BaseUCRequest
    {
        #region Property

        /// <summary>
        /// Null while Taker1 is hidden, so saves for leave types without a taker send no taker.
        /// When Taker1 is shown, whatever it holds is passed on, including the 0 set by
        /// ResetEditors.
        /// </summary>
        public int? TakerEmpNo
        {
            get
            {
                if (Taker1.Visible)
                    return Taker1.TakerEmpNo;
                return null;
            }
        }

        public string ErrText
        {
            get { return lblErr.Text; }
            set { lblErr.Text = value; }
        }

        /// <summary>
        /// Uses the person picked in EditEmpNo when a non-empty value is selected, and falls back
        /// to MC.UserData.EmpNo otherwise. Every single-employee save, balance lookup and overlap
        /// check goes through this value.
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

        #endregion Property

        #region Page_Load

        /// <summary>
        /// Handlers are attached on every load because WebForms does not keep event subscriptions
        /// between postbacks. The end-time editor and its shift label are hidden each time because
        /// BaseValidParam computes the end time from start plus duration.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditRequestDate.DateChanging += EditRequestDate_DateChanging;
            EditEndTime.Visible = false;
            lblEndTime_Shift.Visible = false;
            ucSelectDataFile.CancelUserControl += ucSelectDataFile_CancelUserControl;
            // Registered under a fixed key, so registering it again in the same request does not
            // add a second copy of the initChosen() call.
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyTimeLeave", "initChosen();", true);
        }

        /// <summary>
        /// Receives the user's pick from the worked-hours list opened by BtnSowHours_Click, and the
        /// chosen item's value becomes the start time. The list is hidden whether or not an item
        /// came with the event.
        /// </summary>
        private void ucSelectDataFile_CancelUserControl(object sender, EventArgs e)
        {
            var bl = sender as BulletedList;
            if (bl != null)
            {
                var arg = e as BulletedListEventArgs;
                if (arg != null)
                {
                    // The item value is left-padded with zeros to four characters before
                    // ToTimeFormat, so "830" becomes "0830". Values of four or more characters
                    // pass through unchanged.
                    EditStartTime.Text = bl.Items[arg.Index].Value.PadLeft(4, '0').ToTimeFormat();
                }
            }
            ucSelectDataFile.Visible = false;
        }

        private void EditRequestDate_DateChanging(object sender, EventArgs e)
        {
            SetStartTimeShift();
        }

        #endregion Page_Load

        #region ClickEvent

        /// <summary>
        /// Group mode is chosen only when MC.SelectEmp holds at least one item. Otherwise the
        /// single form is validated and saved for CurrentEmpNo.
        /// </summary>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                // SaveGroup reports per-employee failures through ShowAlert, not lblErr. Only a
                // failure of the shared date, time, duration, card or description checks keeps the
                // selection below.
                SaveGroup();
                // A failed shared check leaves its message in lblErr and keeps the selection.
                // Otherwise the selection is cleared and replaced with an empty collection so the
                // next OK click goes back to a single-employee save.
                if (!string.IsNullOrEmpty(lblErr.Text))
                    return;
                MC.SelectEmp.Clear();
                MC.SelectEmp = new ListItemCollection();
                return;
            }
            int startTime, endTime, durateTime;
            short cardNo;
            // ValidParam fills the four out values and writes its message into lblErr, and nothing
            // is saved unless it returns Correct. It also refreshes RequestExistCount, which the
            // warning step reads after the save.
            if (ValidParam(out startTime, out endTime, out durateTime, out cardNo) == ValidationResult.Correct)
            {
                int res = 0;
                // Insert creates a request and Update rewrites request RequestId. In any other
                // mode res stays 0 and is still passed to GetErrorSaveRequest.
                if (PageMode == PageModeEnum.Insert)
                {
                    res = MC.RequestInsert(CurrentEmpNo, cardNo, ActionEnum.PreRegsiter, EditRequestDate.Date,
                        MC.UserData.EmpNo, (int)ApplicantType.Employee, durateTime.ToString(),
                    null,
                    Edit_Description.Text, startTime, endTime, StatusEnum.Register, IoStatusEnum.Nothing, null, null,
                    null, null, null, null, TakerEmpNo,
                    chbIsFirstTimeShift.Checked
                        );
                }
                else if (PageMode == PageModeEnum.Update)
                    res = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, cardNo, ActionEnum.PreRegsiter, EditRequestDate.Date, MC.UserData.EmpNo,
                         (int)ApplicantType.Employee, Edit_Description.Text,
                         startTime, endTime, durateTime.ToString(), null,
                        StatusEnum.Register, IoStatusEnum.Nothing, "", "", null, null, null, null, TakerEmpNo,
                        chbIsFirstTimeShift.Checked,
                        "", "", null, null, null, null);
                // GetErrorSaveRequest turns the save result into a message, and an empty message
                // means success.
                string err = Common.GetErrorSaveRequest(res, EditRequestDate.Date);
                if (err.IsNullOrEmpty())
                {
                    // The warnings are advisory and appear only after the request has already been
                    // saved.
                    ShowWarningForSaveRequest(CurrentEmpNo);
                    // The host is not notified while the worked-hours list is still open, so the
                    // control stays on screen.
                    if (!ucSelectDataFile.Visible)
                        On_CancelUserControl("OK", e);
                }
                else
                    ShowError(err);
            }
        }

        /// <summary>
        /// Drops any group selection and puts the OK button text and the popup link tooltip back to
        /// their single-request values, then tells the host the form was cancelled.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            BtnOK.Text = "ثبت";
            On_CancelUserControl("Cancel", e);
        }

        /// <summary>
        /// Deletes request RequestId first and only then notifies the host with "Delete".
        /// </summary>
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            MC.RequestDelete(RequestId, Page.Request);
            On_CancelUserControl("Delete", e);
        }

        protected void BtnSowHours_Click(object sender, EventArgs e)
        {
            // Lists worked-hour entries for the current person and request date. Picking one fires
            // ucSelectDataFile_CancelUserControl, which fills EditStartTime.
            ucSelectDataFile.FillDataFile(CurrentEmpNo, EditRequestDate.Date);
            ucSelectDataFile.Visible = true;
        }

        /// <summary>
        /// Runs on every leave-type change and once from SettingPage. It refreshes the balance
        /// labels and whether Taker1 is shown for the new type.
        /// </summary>
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRemiankardex(CurrentEmpNo);
            ManagerVisibleTaker();
            // The list of people a manager or clerk can file for depends on the leave type, so it
            // is rebuilt whenever the type changes while the list is shown.
            if (EditEmpNo.Visible)
                LoadEditEmpNo();
        }

        protected void EditEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty value is skipped, so the labels keep their previous content.
            if (EditEmpNo.SelectedValue != "")
            {
                SetRemiankardex(CurrentEmpNo);
                SetStartTimeShift();
            }
        }

        #endregion ClickEvent

        #region MultiSelect

        /// <summary>
        /// The popup is shown again after the postback so the checklist stays open while the user
        /// keeps selecting.
        /// </summary>
        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem li in EditGroupEmpNo.Items)
                li.Selected = true;
            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Flips every item. For example, three of ten selected leaves the other seven selected.
        /// </summary>
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem li in EditGroupEmpNo.Items)
                li.Selected = !li.Selected;
            programmaticModalPopup.Show();
        }

        protected void chbIsFirstTimeShift_CheckedChanged(object sender, EventArgs e)
        {
            SetStartTimeShift();
        }

        #endregion MultiSelect

        #region Function

        /// <summary>
        /// Taker1 starts hidden, so an empty or unparsable card value leaves no taker field;
        /// otherwise the leave type's NeedTaker flag decides. While Taker1 is hidden, TakerEmpNo is
        /// null and ValidParam skips the taker check.
        /// </summary>
        private void ManagerVisibleTaker()
        {
            Taker1.Visible = false;
            short cardNo;
            if (short.TryParse(EditCards.SelectedValue, out cardNo))
                Taker1.Visible = MC.GetWCTByCardNo(cardNo).NeedTaker;
        }

        private void ShowError(string err)
        {
            lblErr.Text = err;
        }

        /// <summary>
        /// lblInfo is cleared first so a leave type without a balance shows none. When
        /// WF_ShowRemainKardex is off, a fixed notice is shown, both yearly sums are hidden and no
        /// lookups run.
        /// </summary>
        private void SetRemiankardex(int curEmpNo)
        {
            lblInfo.Text = "";
            if (!MC.CurrentParamFile.WF_ShowRemainKardex)
            {
                lblInfo.Text = "نمایش مانده مرخصی غیر فعال می باشد";
                lblSumTime.Visible = false;
                lblSumOther.Visible = false;
                return;
            }

            // The remaining-balance text is loaded only for the card values 57 and 17, and other
            // types leave lblInfo empty.
            if (EditCards.SelectedItem != null || EditCards.SelectedIndex > -1)
                if (EditCards.SelectedValue == "57" || EditCards.SelectedValue == "17")
                    lblInfo.Text = WorkFlowsDatabase.Instance.MorMam.GetRemainKardexFormat(curEmpNo);
            // The yearly totals are shown for every leave type. A null row gives an empty label;
            // otherwise sumTime or sumOther is formatted by ConvertToTimeFormat next to the row's
            // cnt value.
            var dr = WorkFlowsDatabase.Instance.MorMam.SumTimeRequestedInYear(curEmpNo);
            lblSumTime.Text = dr == null ? string.Empty :
                    $"مرخصی ساعتی مصرفی از اول سال {UtilitiesTools.ConvertToTimeFormat(dr["sumTime"].ToString())} به تعداد {dr["cnt"]}";
            dr = WorkFlowsDatabase.Instance.MorMam.SumOtherMorMamInYear(curEmpNo);
            lblSumOther.Text = dr == null ? string.Empty :
                    $"سایر مرخصی های مصرفی از اول سال {UtilitiesTools.ConvertToTimeFormat(dr["sumOther"].ToString())} به تعداد {dr["cnt"]}";
        }

        /// <summary>
        /// Must run before the form is used in a new mode. The card list is loaded before
        /// ControlBinde selects the request's card in it, and EditEmpNo is bound before
        /// ControlBinde may add the request's employee to it.
        /// </summary>
        public void SettingPage(PageModeEnum pgm)
        {
            lblTolerance.Visible = false;
            // The tolerance minutes are shown as a time of day, so 90 becomes 01:30. A zero or
            // negative value keeps the label hidden.
            if (MC.CurrentParamFile.WF_Tolerance > 0)
            {
                lblTolerance.Visible = true;
                lblTolerance.Text = "شما مجاز هستید به مدت " +
                                    DateTime.MinValue.AddMinutes(MC.CurrentParamFile.WF_Tolerance).ToString("HH:mm") +
                                    " قبل و یا بعد از ساعت درخواست تردد نمایید";
            }
            lblErr.Text = string.Empty;
            // Only Insert clears the editors. Other modes keep their values, which ControlBinde
            // then overwrites from CurrentRequest.
            if (pgm == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                ResetEditors();
            }
            else
                BtnDelete.Visible = true;
            LoadEditCards();
            lblEmpNo0.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            // The people dropdown and the group popup link appear for managers with SetNiabati and
            // for clerks with pre-register access. Everyone else files only for themselves through
            // the CurrentEmpNo fallback.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical &&
                     WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, RoleEnumeration.Clerical,
                         ActionEnum.PreRegsiter))
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            // With no loaded request, both the submitted date and the request date start at today.
            if (CurrentRequest == null)
            {
                this.lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            }
            ControlBinde();
            // Called with null arguments to refresh the balance labels and Taker1 for whatever
            // card is now selected.
            EditCards_SelectedIndexChanged(null, null);
            ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), ClientID + "Key12", "SetVisibleTaradod(null);", true);
        }

        /// <summary>
        /// The candidates depend on both the user and the selected leave type.
        /// StringMethods.ToInt32 turns the selected card text into the number passed to GetPerson.
        /// </summary>
        private void LoadEditEmpNo()
        {
            var cardNo = StringMethods.ToInt32(EditCards.SelectedValue);
            EditEmpNo.DataSource =
                WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();

            // Preselects the user's own entry when it is in the bound list.
            if (MC.UserData.EmpNo > 0)
                EditEmpNo.SelectedIndex =
                    EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
        }

        /// <summary>
        /// Copies CurrentRequest into the editors, then sets each control's Enabled or Visible flag
        /// for PageMode. The start-time editor and the hours button end up disabled while the
        /// first-shift box is checked.
        /// </summary>
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                // A request on card 305 replaces whatever LoadEditCards bound with one item for
                // that card. Any other card is selected by value among the loaded items.
                if (CurrentRequest.CardNo == 305)
                {
                    EditCards.Items.Clear();
                    EditCards.Items.Add(new ListItem("عادی", "305"));
                    EditCards.SelectedIndex = 0;
                }
                else
                    EditCards.SelectedIndex = EditCards.Items.IndexOf(EditCards.Items.FindByValue(CurrentRequest.CardNo.ToString()));
                EditRequestDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                // Duration, start hour and end hour are turned into editor text by MakeTimeFormat.
                EditDuration.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.Duration);
                EditStartTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.StartHour.ToString());
                EditEndTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.EndHour.ToString());
                Edit_Description.Text = CurrentRequest.Description;
                // A request filed for someone outside the user's candidate list still gets an
                // entry, so it can be selected and shown.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    var li = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(li);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));
                var d = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(d);
                var parallelApprove = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip returns the approval type and fills parallelApprove through ref. A
                // type above Nothing shows the label with line breaks turned into <br />, while
                // the tooltip keeps the raw text. The height grows by 15 per level, so type 2
                // gives 45.
                var approveType = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId,
                    ref parallelApprove);
                if (approveType > (int)ParallelApproveType.Nothing)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = parallelApprove;
                    lblParallelApprove.Text = parallelApprove.Replace("\n", "<br />");
                    lblParallelApprove.Height = (approveType + 1) * 15;
                }
                // A request already moved up gets a notice in lblErr, but the page mode and
                // enabled controls are not changed here.
                if (CurrentRequest.MoveUpCnt > 0)
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";
                // Taker data is loaded only when the request's leave type shows Taker1, which
                // LoadEditCards decided before this runs.
                if (Taker1.Visible)
                {
                    Taker1.TakerEmpNo = CurrentRequest.TakerEmpNo;
                    Taker1.TakerFamilyName = CurrentRequest.TakerName;
                }
            }
            // Update and Insert leave the editors usable. OnlyRead, Confirm and Delete lock them
            // and differ in the buttons left visible: none, Cancel, or Cancel and Delete. Any
            // other mode keeps the controls as they are.
            switch (PageMode)
            {
                case PageModeEnum.Update:
                    // Group filing is offered only for new requests, so the popup link is hidden
                    // when editing.
                    showModalPopup.Visible = false;
                    EditCards.Enabled = true;
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = true;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = true;
                    BtnSowHours.Visible = true;
                    chbIsFirstTimeShift.Enabled = true;
                    Edit_Description.Enabled = true;
                    break;

                case PageModeEnum.OnlyRead:
                    showModalPopup.Visible = false;
                    EditCards.Enabled = false;
                    EditDuration.Enabled = false;
                    Edit_Description.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = false;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    chbIsFirstTimeShift.Enabled = false;
                    break;

                case PageModeEnum.Confirm:
                    Edit_Description.Enabled = false;
                    showModalPopup.Visible = false;
                    EditCards.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    chbIsFirstTimeShift.Enabled = false;
                    break;

                case PageModeEnum.Delete:
                    Edit_Description.Enabled = false;
                    showModalPopup.Visible = false;
                    EditCards.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    chbIsFirstTimeShift.Enabled = false;
                    break;

                case PageModeEnum.Insert:
                    EditCards.Enabled = true;
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = true;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = true;
                    BtnSowHours.Visible = true;
                    Edit_Description.Enabled = true;
                    // A new request is always shown as submitted today.
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    chbIsFirstTimeShift.Enabled = true;
                    break;
            }
            // Applied after the switch and only to controls the mode left enabled, so a checked
            // first-shift box can disable them but never re-enable a locked one.
            if (EditStartTime.Enabled)
                EditStartTime.Enabled = !chbIsFirstTimeShift.Checked;
            if (BtnSowHours.Enabled)
                BtnSowHours.Enabled = !chbIsFirstTimeShift.Checked;
        }

        private static void SetStartTimeShift()
        {
        }

        /// <summary>
        /// Taker1 is reset to 0, which ValidParam rejects while Taker1 is shown, so a taker must be
        /// chosen. The start of "00:00" likewise fails BaseValidParam's start check until it is
        /// changed.
        /// </summary>
        private void ResetEditors()
        {
            EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            EditDuration.Text = "00:00";
            EditStartTime.Text = "00:00";
            lblErr.Text = "";
            Taker1.TakerEmpNo = 0;
        }

        /// <summary>
        /// In edit modes the table's default view is filtered to the request's own card, so
        /// DataBind shows only that type; Insert shows every card returned. ManagerVisibleTaker
        /// runs afterwards because binding changes the selected card.
        /// </summary>
        private void LoadEditCards()
        {
            EditCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetAccessData(5
                , false, MC.UserData.EmpNo);
            if (CurrentRequest != null)
            {
                var dt = EditCards.DataSource as DataTable;
                if (dt != null)
                    dt.DefaultView.RowFilter = "CARD_NO = " + CurrentRequest.CardNo;
            }
            EditCards.DataValueField = "CARD_NO";
            EditCards.DataTextField = "TITLE";
            EditCards.DataBind();
            ManagerVisibleTaker();
        }

        /// <summary>
        /// Runs the shared checks, then the taker check, then the per-employee checks for
        /// CurrentEmpNo. On success an empty message is written to lblErr, which clears any earlier
        /// error.
        /// </summary>
        private ValidationResult ValidParam(out int startTime, out int endTime, out int durationTime, out short cardNo)
        {
            ValidationResult vr = BaseValidParam(out startTime, out endTime, out durationTime, out cardNo, out string err);
            if (vr == ValidationResult.Correct)
            {
                if (Taker1.Visible && Taker1.TakerEmpNo <= 0)
                {
                    lblErr.Text = "اطلاعات جایگزین صحیح نمی باشد";
                    return ValidationResult.Error;
                }
                vr = ValidParamForEmployee(CurrentEmpNo, startTime, endTime, durationTime, out err, out string sumReq);
                // Shows the unreviewed leave total only when the card-17 check reports one, and
                // empties the label otherwise.
                lblSumRequest.Text = sumReq;
            }
            lblErr.Text = err;
            return vr;
        }

        /// <summary>
        /// All out values are zeroed first, so every early return leaves them at 0. Checks stop at
        /// the first failure, in this order: date, start, duration, non-zero duration when
        /// WF_SMor_Duration_Need is set, card, description when the type needs one, then TimeSpan
        /// parses of duration and start.
        /// </summary>
        private ValidationResult BaseValidParam(out int startTime, out int endTime, out int durationTime, out short cardNo,
            out string errorMSG)
        {
            durationTime = 0;
            cardNo = 0;
            startTime = 0;
            endTime = 0;

            if (EditRequestDate.DateSelect == "")
            {
                errorMSG = "تاریخ درخواست را وارد نمایید.";
                return ValidationResult.Error;
            }
            // Only a 10-character date that ShDate.IsDateValid accepts passes.
            if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                errorMSG = "تاریخ درخواست را صحیح وارد نمایید.";
                return ValidationResult.Error;
            }
            if (!UtilitiesTools.TimeTryParse(EditStartTime.Text, ref startTime))
            {
                errorMSG = "ساعت شروع را صحیح وارد نمایید.";
                return ValidationResult.Error;
            }

            if (!UtilitiesTools.TimeTryParse(EditDuration.Text, ref durationTime))
            {
                errorMSG = "مدت را صحیح وارد نمایید.";
                return ValidationResult.Error;
            }
            if (MC.CurrentParamFile.WF_SMor_Duration_Need && durationTime <= 0)
            {
                errorMSG = "مدت نمی تواند صفر باشد.";
                return ValidationResult.Error;
            }
            if (EditCards.SelectedValue == "" || !short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                errorMSG = "نوع مجوز را مشخص کنید";
                return ValidationResult.Error;
            }

            if (string.IsNullOrEmpty(Edit_Description.Text) && MC.GetWCTByCardNo(cardNo).NeedDesc)
            {
                errorMSG = "توضیحات درخواست را وارد نمایید";
                return ValidationResult.Error;
            }

            if (!TimeSpan.TryParse(EditDuration.Text, out var dur) || dur.TotalMinutes < 0)
            {
                errorMSG = "مدت را صحیح وارد نمایید";
                return ValidationResult.Error;
            }

            // A start of "00:00" has zero minutes and is rejected, as is any text TimeSpan cannot
            // parse.
            if (!TimeSpan.TryParse(EditStartTime.Text, out var start) || start.TotalMinutes <= 0)
            {
                errorMSG = "ساعت شروع را صحیح وارد نمایید";
                return ValidationResult.Error;
            }

            var du = dur.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(dur.Minutes);
            if (du.CastInt() < 0)
            {
                errorMSG = "مدت نمی تواند منفی باشد";
                return ValidationResult.Error;
            }

            // The end is start plus duration. Whole days past midnight go only into lblEndTime as
            // a next-day note, and endTime keeps just the time of day. For example, 08:30 plus
            // 02:15 gives 10:45, whose hours 10 and minutes 45 form 1045.
            var endOfTime = dur.Add(start);
            if (endOfTime.Days > 0)
            {
                if (endOfTime.Days == 1)
                    lblEndTime.Text = "روز بعد";
                else
                    lblEndTime.Text = endOfTime.Days + " روز بعد";
            }
            else
                lblEndTime.Text = "";
            endTime = Convert.ToInt32(endOfTime.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(endOfTime.Minutes));

            errorMSG = string.Empty;
            return ValidationResult.Correct;
        }

        /// <summary>
        /// Set by the latest ValidParamForEmployee call and read by ShowWarningForSaveRequest. In
        /// SaveGroup it is overwritten for each employee in turn.
        /// </summary>
        private RequestExistCountRow RequestExistCount;
        /// <summary>
        /// Card 17 first needs IsAccessWithReamin to accept the duration against the remaining
        /// balance. After that, any overlapping hourly request still under review (NullCount)
        /// blocks saving; reviewed overlaps only raise a warning after the save.
        /// </summary>
        private ValidationResult ValidParamForEmployee(int empNo, int startTime, int endTime, int durationTime, out string errorMSG
            , out string sumRequest)
        {
            errorMSG = string.Empty;
            sumRequest = string.Empty;
            if (EditCards.SelectedValue.CastInt() == 17)
            {
                bool res =
                    WorkFlowsDatabase.Instance.MorMam.IsAccessWithReamin(empNo, EditRequestDate.Date, durTime: durationTime, usedMor: out var used);
                if (!string.IsNullOrEmpty(used))
                    sumRequest = "مجموع مرخصی بررسی نشده معادل " + used;
                if (!res)
                {
                    errorMSG = "مانده منفی می باشد ،شما مجاز به ثبت درخواست نمی باشد";
                    return ValidationResult.Error;
                }
            }

            // The date, person, time range and RequestId are passed, and the returned counts are
            // kept in RequestExistCount.
            RequestExistCount = WorkFlowsDatabase.Instance.Requests.RequestsHourlyIsExist(EditRequestDate.Date, empNo,
                startTime, endTime, RequestId);
            if (RequestExistCount.NullCount > 0)
            {
                errorMSG = "در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما در حال بررسی می باشد \n";
                return ValidationResult.Error;
            }
            return ValidationResult.Correct;
        }

        /// <summary>
        /// A daily permit on the same date takes precedence. Only without one does the overlap
        /// warning appear, when TrueCount or FalseCount is positive, and nothing is shown if no
        /// counts were stored.
        /// </summary>
        private void ShowWarningForSaveRequest(int empNo)
        {
            if (WorkFlowsDatabase.Instance.MorMam.GetDataByEmpNo(EditRequestDate.Date, EditRequestDate.Date, empNo) > 0)
            {
                ShowAlert("شما در این روز درخواست مجوز روزانه دارید ");
            }
            else
            if (RequestExistCount != null)
            {
                if (RequestExistCount.TrueCount > 0 || RequestExistCount.FalseCount > 0)
                {
                    ShowAlert("در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما ثبت شده است ");
                }
            }
        }

        #endregion Function

        #region MultiSelect

        /// <summary>
        /// Rebinds the checklist for the current card, marks items whose values are selected in
        /// MC.SelectEmp, then opens the popup.
        /// </summary>
        public void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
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
        /// Holds the group picked in the popup. As a field of the control instance it starts null
        /// on each request, so it is created on demand below.
        /// </summary>
        private ListItemCollection _licEmp;

        /// <summary>
        /// Closes the popup and empties MC.SelectEmp for either button. Only BtnGroupOk rebuilds
        /// the selection, so cancelling leaves no group and the next OK saves a single request.
        /// </summary>
        public void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            MC.SelectEmp?.Clear();

            if (sender is LinkButton bt && bt.ID.Equals(BtnGroupOk.ID))
            {
                if (_licEmp == null)
                    _licEmp = new ListItemCollection();
                _licEmp.Clear();
                foreach (ListItem li in EditGroupEmpNo.Items)
                {
                    if (li.Selected)
                    {
                        // Selected items are collected and unmarked in the checklist. The tooltip
                        // shows the count, and the OK text changes only if at least one person was
                        // picked.
                        _licEmp.Add(li);
                        li.Selected = false;
                    }
                }
                MC.SelectEmp = _licEmp;
                showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " + _licEmp.Count;
                if (_licEmp.Count > 0)
                    BtnOK.Text = "ثبت گروهی";
            }
        }

        /// <summary>
        /// Uses the same GetPerson source as LoadEditEmpNo, so the group candidates match the
        /// single-person dropdown for the selected card.
        /// </summary>
        private void LoadEditGroupEmpNo()
        {
            var cardNo = StringMethods.ToInt32(EditCards.SelectedValue);
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }

        /// <summary>
        /// Validates the shared fields once, then checks and inserts each selected employee in
        /// turn. A failure for one person is added to the report and the loop continues. Only
        /// Insert saves; other modes stop after validation.
        /// </summary>
        private void SaveGroup()
        {
            string err = string.Empty;
            lblErr.Text = err;
            if (BaseValidParam(out var startTime, out var endTime, out var durationTime
                , out var cardNo, out err) == ValidationResult.Error)
            {
                lblErr.Text = err;
                return;
            }
            if (PageMode == PageModeEnum.Insert)
            {
                string fullname = string.Empty;
                foreach (ListItem li in MC.SelectEmp)
                {
                    var curEmpNo = Convert.ToInt32(li.Value);
                    if (ValidParamForEmployee(curEmpNo, startTime, endTime, durationTime, out err, out string sumReq) ==
                        ValidationResult.Correct)
                    {
                        var res = MC.RequestInsert(curEmpNo, cardNo, ActionEnum.PreRegsiter, EditRequestDate.Date,
                            MC.UserData.EmpNo, (int)ApplicantType.Employee, durationTime.ToString(),
                        null,
                        Edit_Description.Text, startTime, endTime, StatusEnum.Register, IoStatusEnum.Nothing, null, null, null
                                , null, null, null, TakerEmpNo, chbIsFirstTimeShift.Checked
                            );
                        err = Common.GetErrorSaveRequest(res, EditRequestDate.Date);
                        if (err.IsNotNullOrEmpty())
                            fullname += "شماره کارت " + curEmpNo + " - " + err + @"\n";
                    }
                    else
                        fullname += "شماره کارت " + curEmpNo + " - " + err + @"\n";
                }

                // The host is told "OK" only when every employee was saved. Otherwise the
                // collected lines are shown and the control stays open.
                if (string.IsNullOrEmpty(fullname))
                    On_CancelUserControl("OK", null);
                else
                    ShowAlert(fullname);
            }
        }

        #endregion MultiSelect
    }
}
