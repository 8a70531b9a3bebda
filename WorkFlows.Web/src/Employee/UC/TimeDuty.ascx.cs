/*
 * Backs a user control for entering, editing, viewing and deleting hourly "TimeDuty" requests, for
 * a single employee or for a group picked in a modal popup. SettingPage prepares the form: it
 * loads the card, vehicle and employee lists, then ControlBinde fills the fields from
 * CurrentRequest and enables or hides controls by PageMode. BtnOk_Click either runs SaveGroup when
 * MC.SelectEmp holds a selection, or validates through ValidParam and inserts or updates one
 * request. Validation stores overlap counts in RequestExistCount, which ShowWarningForSaveRequest
 * reads after a save, so the check must run first. Results go back to the host through
 * On_CancelUserControl with "OK", "Cancel" or "Delete".
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WF = Dalnoro.SharedConcepts.DalnoroDefinitions.WF;


namespace WorkFlows.Web.Employee.UC
{
    public partial class TimeDuty : BaseUCRequest
    {
        /// <summary>
        /// Null whenever the taker control is hidden, so requests for cards that need no taker are
        /// saved without one.
        /// </summary>
        public int? TakerEmpNo => Taker1.Visible ? Taker1.TakerEmpNo : (int?)null;

        /// <summary>
        /// Handlers added in code do not survive postbacks, so the child control's event is hooked
        /// again on every load, and the client script initChosen is registered each time too.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ucSelectDataFile.CancelUserControl += ucSelectDataFile_CancelUserControl;
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyTimeDuty", "initChosen();", true);
        }
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // A group selection from the popup takes the group path. The selection is emptied
            // once the shared fields pass validation so the next OK saves for a single employee.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                SaveGroup();
            }
            else
            {
                // These locals are filled through ref by ValidParam and only used when it does not
                // return Fail.
                int startTime = 0;
                int endTime = 0;
                int durationTime = 0;
                double? transferCost = null;
                var deviceWent = EditDeviceWent.SelectedValue.CastShort();
                var deviceBack = EditDeviceBack.SelectedValue.CastShort();
                short cardNo = 0;
                if (ValidParam(ref startTime, ref endTime, ref durationTime, ref transferCost, ref cardNo) !=
                    ValidationResult.Fail)
                {
                    // Keeps 0 if PageMode is neither Insert nor Edit, and that value is still
                    // passed to GetErrorSaveRequest.
                    var result = 0;
                    if (PageMode == PageModeEnum.Insert)
                    {
                         result = MC.RequestInsert(CurrentEmpNo, cardNo, WF.ActionEnum.TimeDuty, EditRequestDate.Date, MC.UserData.EmpNo,
                            (int)RequestConfirmType.Agreed, durationTime.ToString(), null, Edit_Description.Text, startTime, endTime,
                            WF.StatusEnum.Wait, WF.IoStatusEnum.NoValue, null, null, deviceWent, deviceBack,
                            null, transferCost, TakerEmpNo);
                    }
                    else if (PageMode == PageModeEnum.Edit)
                    {
                      result=  WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, cardNo, WF.ActionEnum.TimeDuty,
                    EditRequestDate.Date, MC.UserData.EmpNo, (int)RequestConfirmType.Agreed, Edit_Description.Text, startTime, endTime,
                    durationTime.ToString(), null, WF.StatusEnum.Wait, WF.IoStatusEnum.NoValue, "", "", deviceWent, deviceBack,
                    null, transferCost, TakerEmpNo);

                    }

                    // An empty string means the save succeeded; any other text is shown in lblErr
                    // and the form stays open.
                    var err = Common.GetErrorSaveRequest(result, EditRequestDate.Date);

                    if (string.IsNullOrEmpty(err))
                    {
                        // Must follow validation, since the warning reads the RequestExistCount
                        // set by ValidParamForEmployee.
                        this.ShowWarningForSaveRequest(CurrentEmpNo);
                        // While the hours list is showing, the form is not closed after a
                        // successful save.
                        if (!ucSelectDataFile.Visible)
                            this.On_CancelUserControl("OK", e);
                    }
                    else
                        this.ShowError(err);
                }
            }
        }
        /// <summary>
        /// Drops any group selection so the next opening of the form starts as a single-employee
        /// request, and clears the count shown in the popup link's tooltip.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            this.On_CancelUserControl("Cancel", e);
        }
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            MC.RequestDelete(RequestId, Page.Request);
            this.On_CancelUserControl("Delete", e);
        }

        /// <summary>
        /// Opens the hours list for the current employee and request date; the chosen entry comes
        /// back through ucSelectDataFile_CancelUserControl.
        /// </summary>
        protected void BtnSowHours_Click(object sender, EventArgs e)
        {
            ucSelectDataFile.FillDataFile(CurrentEmpNo, EditRequestDate.Date);
            ucSelectDataFile.Visible = true;
        }
        /// <summary>
        /// Raised by the hours list both when an entry is clicked and when it is closed; only a
        /// BulletedList sender with BulletedListEventArgs copies a value. The clicked value is
        /// left-padded to four digits, so "930" becomes "0930" before ToTimeFormat, and the list is
        /// hidden in every case.
        /// </summary>
        void ucSelectDataFile_CancelUserControl(object sender, EventArgs e)
        {
            var list = (sender as BulletedList);
            if (list != null)
            {
                var btn = e as BulletedListEventArgs;
                if (btn != null)
                    EditStartTime.Text = list.Items[btn.Index].Value.PadLeft(4, '0').ToTimeFormat();
            }
            ucSelectDataFile.Visible = false;
        }
        /// <summary>
        /// The postback from this button would leave the group popup closed, so Show is called to
        /// reopen it with every employee ticked.
        /// </summary>
        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
            {
                item.Selected = true;
            }
            programmaticModalPopup.Show();
        }
        /// <summary>
        /// Flips each employee's tick and reopens the popup, as in btnCheckAll_Click.
        /// </summary>
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
            {
                item.Selected = !item.Selected;
            }
            programmaticModalPopup.Show();
        }
        /// <summary>
        /// The taker control's visibility and the list of selectable employees both depend on the
        /// chosen card, so both are refreshed here.
        /// </summary>
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            ManagerVisibleTaker();
            if (EditEmpNo.Visible)
            {
                LoadEditEmpNo();
            }
        }
        /// <summary>
        /// Falls back to the logged-in user when the employee list has no selection or an empty
        /// value, as happens when the list is hidden and never bound.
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
        void ShowError(string err)
        {
            lblErr.Text = err;
        }
        public string ErrText
        {
            get { return lblErr.Text; }
            set { lblErr.Text = value; }
        }
        /// <summary>
        /// Call order matters: the card list is bound before LoadEditEmpNo, which filters people by
        /// the selected card, and all lists are bound before ControlBinde so it can select stored
        /// values among their items.
        /// </summary>
        public void SettingPage(PageModeEnum pgM)
        {
            lblTolerance.Visible = false;
               
            // With a tolerance of 90 minutes, MinValue plus 90 minutes formats as "01:30" in the
            // message; zero or less hides the label.
            if (MC.CurrentParamFile.WF_Tolerance > 0)
            {
                lblTolerance.Visible = true;
                lblTolerance.Text = "شما مجاز هستید به مدت " + System.DateTime.MinValue.AddMinutes(MC.CurrentParamFile.WF_Tolerance).ToString("HH:mm") + " قبل و یا بعد از ساعت درخواست تردد نمایید";
            }
                
            lblErr.Text = string.Empty;
            // Only a new request clears the editors and hides Delete; other modes keep the fields
            // for ControlBinde to fill.
            if (PageMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                ResetEditors();
            }
            else
                BtnDelete.Visible = true;
          
            LoadEditCards();
            LoadEditDevice();

            lblEmpNo0.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            // A manager with SetNiabati, or a clerical user with EditRequest access for TimeDuty,
            // may choose another employee and open the group popup; everyone else saves for
            // themselves.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                showModalPopup.Visible = true;
                LoadEditEmpNo();
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, RoleEnumeration.EditRequest, WF.ActionEnum.TimeDuty))
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
                

            // Without a loaded request the submitted date shows today.
            if (CurrentRequest == null)
                lbl_SubmittedDate.Text = ShDate.CurrentDateStr();

            ControlBinde();
            ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), ClientID + "Key12",
               "SetVisibleTaradod(null);", true);

        }
        /// <summary>
        /// First copies CurrentRequest into the fields when there is one, then sets enabled and
        /// visible states by PageMode; a PageMode outside the five cases leaves states as they are.
        /// </summary>
        void ControlBinde()
        {
            if (CurrentRequest != null)
            {

                // For card 305 the list is replaced by a single item with that value and selected,
                // instead of being looked up among the bound cards.
                if (CurrentRequest.CardNo == 305)
                {
                    EditCards.Items.Clear();
                    EditCards.Items.Add(new ListItem("عادی", 305.ToString()));
                    EditCards.SelectedIndex = 0;
                }
                else
                {
                    // FindByValue returns null for a missing value, IndexOf then gives -1, and
                    // that clears the selection instead of throwing.
                    EditCards.SelectedIndex =
                        EditCards.Items.IndexOf(EditCards.Items.FindByValue(CurrentRequest.CardNo.ToString()));
                }


                // Duration, start hour and end hour are stored as numbers and formatted back to
                // time text by MakeTimeFormat.
                EditDuration.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.Duration);
                EditRequestDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                EditStartTime.Text = UtilitiesTools.MakeTimeFormat((CurrentRequest.StartHour).ToString());
                EditEndTime.Text = UtilitiesTools.MakeTimeFormat((CurrentRequest.EndHour).ToString());
                Edit_Description.Text = CurrentRequest.Description;
                EditTransferCost.Text = CurrentRequest.TransferCost.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // The vehicle lists are set by the stored vehicle id, matched against the list values.
                EditDeviceBack.SelectedIndex = EditDeviceBack.Items.IndexOf(EditDeviceBack.Items.FindByValue(CurrentRequest.DeviceBack.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                EditDeviceWent.SelectedIndex = EditDeviceWent.Items.IndexOf(EditDeviceWent.Items.FindByValue(CurrentRequest.DeviceWent.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                // The request's employee is added to the list when the loaded people do not
                // include them, so their number can still be selected.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem item = new ListItem(CurrentRequest.EmpNo.ToString() + " " + CurrentRequest.FullName,
                        CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(item);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));

                DateTime submitDate = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(submitDate);

                string tooltip = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip fills tooltip through ref and returns the number of parallel
                // approvals; the label appears only for two or more. With 3 approvals its height
                // is (3 + 1) * 15 = 60 pixels, one row each plus one.
                int countApproves = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId,
                    ref tooltip);
                if (countApproves > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = tooltip;
                    lblParallelApprove.Text = tooltip.Replace("\n", "<br />");
                    lblParallelApprove.Height = Unit.Pixel((countApproves + 1) * 15);
                }
                // Only sets a message in lblErr; which controls stay enabled is still decided by
                // the PageMode switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                {

                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";
                }
                if (Taker1.Visible)
                {
                    Taker1.TakerEmpNo = CurrentRequest.TakerEmpNo;
                    Taker1.TakerFamilyName = CurrentRequest.TakerName;
                }
            }

            switch (PageMode)
            {
                case PageModeEnum.Edit:
                    // The group popup is offered only for new requests, so it is hidden while
                    // editing.
                    showModalPopup.Visible = false;
                    EditCards.Enabled = true;
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    Edit_Description.Enabled = true;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = true;
                    BtnSowHours.Visible = true;
                    EditDeviceBack.Enabled = true;
                    EditDeviceWent.Enabled = true;
                    break;

                case PageModeEnum.Approve:

                    EditCards.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = false;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    showModalPopup.Visible = false;
                    Edit_Description.Enabled = false;
                    EditDeviceBack.Enabled = false;
                    EditDeviceWent.Enabled = false;

                    break;

                case PageModeEnum.OnlyRead:
                    Edit_Description.Enabled = false;
                    EditCards.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    showModalPopup.Visible = false;
                    EditDeviceBack.Enabled = false;
                    EditDeviceWent.Enabled = false;

                    break;

                case PageModeEnum.ReadOwnedRequest:
                    Edit_Description.Enabled = false;
                    EditCards.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = false;
                    BtnSowHours.Visible = false;
                    showModalPopup.Visible = false;
                    EditDeviceBack.Enabled = false;
                    EditDeviceWent.Enabled = false;

                    break;

                // Insert sets the submitted date to today again, after ControlBinde may have
                // written a stored date.
                case PageModeEnum.Insert:
                    EditCards.Enabled = true;
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    Edit_Description.Enabled = true;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = true;
                    BtnSowHours.Visible = true;
                    EditDeviceBack.Enabled = true;
                    EditDeviceWent.Enabled = true;
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();

                    break;
            }
        }

        private void LoadEditCards()
        {
            // A data-bound list control binds a DataTable through its DefaultView, so the row
            // filter set below limits the cards to the one of the loaded request.
            DataTable dt = WorkFlowsDatabase.Instance.Cards.GetAccessData(3, false, MC.UserData.EmpNo);
            EditCards.DataSource = dt;
            if (CurrentRequest != null)
            {
                DataTable tbl = EditCards.DataSource as DataTable;
                if (tbl != null)
                    tbl.DefaultView.RowFilter = "CARD_NO = " + CurrentRequest.CardNo;

            }
            EditCards.DataValueField = "CARD_NO";
            EditCards.DataTextField = "TITLE";
            EditCards.DataBind();
            // Run after binding, because the taker's visibility reads the card now selected.
            ManagerVisibleTaker();
        }

        private void LoadEditDevice()
        {
            // One query result feeds both vehicle lists, which share the same Title text and
            // VehicleId values.
            var dt = WorkFlowsDatabase.Instance.VehicleType.GetData();
            EditDeviceBack.DataSource = dt;
            EditDeviceBack.DataTextField = "Title";
            EditDeviceBack.DataValueField = "VehicleId";
            EditDeviceBack.DataBind();

            EditDeviceWent.DataSource = dt;
            EditDeviceWent.DataTextField = "Title";
            EditDeviceWent.DataValueField = "VehicleId";
            EditDeviceWent.DataBind();
        }

        /// <summary>
        /// The people offered depend on the selected card, so this must run after EditCards is
        /// bound; the user's own number is then selected if it is in the list.
        /// </summary>
        private void LoadEditEmpNo()
        {
            int editcards = StringMethods.ToInt32(EditCards.SelectedValue);
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, editcards);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            if (MC.UserData.EmpNo > 0)
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
        }

        /// <summary>
        /// Start time "00:00" set here fails the later rule that the start must be above zero
        /// minutes, so a new request needs a real start time.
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
        /// The taker control stays hidden unless the selected card value parses as a short and that
        /// card's settings have NeedTaker.
        /// </summary>
        private void ManagerVisibleTaker()
        {
            Taker1.Visible = false;
            short cardNo;
            if ((short.TryParse(EditCards.SelectedValue, out cardNo)))
            {
                Taker1.Visible = MC.GetWCTByCardNo(cardNo).NeedTaker;
            }
        }

        /// <summary>
        /// Shared field checks run first, then the taker check, then the overlap check for
        /// CurrentEmpNo. A failed taker check writes its own message and returns at once; every
        /// other path writes errorMessage to lblErr, empty on success.
        /// </summary>
        ValidationResult ValidParam(ref int startTime, ref int endTime, ref int durationTime, ref double? transferCost, ref short cardNo)
        {
            string errorMessage = string.Empty;
            ValidationResult result = BaseValidParam(ref startTime, ref endTime, ref durationTime, ref transferCost, ref cardNo, ref errorMessage);
            if (result == ValidationResult.Success)
            {
                if (Taker1.Visible && Taker1.TakerEmpNo <= 0)
                {
                    lblErr.Text = "اطلاعات جایگزین صحیح نمی باشد";
                    return ValidationResult.Fail;
                }
                result = ValidParamForEmployee(CurrentEmpNo, startTime, endTime, ref errorMessage);
            }
            lblErr.Text = errorMessage;
            return result;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns with its message in errorMsg.
        /// On success the ref arguments carry the start and duration from TimeTryParse, the card
        /// number, the computed end time and an optional transfer cost.
        /// </summary>
        ValidationResult BaseValidParam(ref int startTime, ref int endTime, ref int durationTime, ref double? transferCost, ref short cardNo, ref string errorMsg)
        {
            if (EditRequestDate.DateSelect == "")
            {
                errorMsg = "تاریخ درخواست را وارد نمایید.";
                return ValidationResult.Fail;
            }
            // This fails when the length is not 10 or ShDate.IsDateValid rejects the text.
            if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                errorMsg = "تاریخ درخواست را درست وارد نمایید.";
                return ValidationResult.Fail;
            }
            if (!UtilitiesTools.TimeTryParse(EditStartTime.Text, ref startTime))
            {
                errorMsg = "زمان شروع را صحیح وارد نمایید.";
                return ValidationResult.Fail;
            }

            if (!UtilitiesTools.TimeTryParse(EditDuration.Text, ref durationTime))
            {
                errorMsg = "مدت را صحیح وارد نمایید.";
                return ValidationResult.Fail;
            }

            if (EditCards.SelectedValue == "" || !short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                errorMsg = "نوع مجوز را مشخص کنید";
                return ValidationResult.Fail;
            }

            if (string.IsNullOrEmpty(Edit_Description.Text) && MC.GetWCTByCardNo(cardNo).NeedDesc)
            {
                errorMsg = "توضیحات درخواست را وارد نمایید";
                return ValidationResult.Fail;
            }


            TimeSpan duration;
            // Duration may be zero, while the start must be after midnight; both are read again as
            // TimeSpan values for the end time calculation.
            if (!TimeSpan.TryParse(EditDuration.Text, out duration) || duration.TotalMinutes < 0.0)
            {
                errorMsg = "مدت را صحیح وارد نمایید";
                return ValidationResult.Fail;
            }
            TimeSpan startHour;
            if (!TimeSpan.TryParse(EditStartTime.Text, out startHour) || startHour.TotalMinutes <= 0.0)
            {
                errorMsg = "ساعت شروع را صحیح وارد نمایید";
                return ValidationResult.Fail;
            }

            if (string.Concat(duration.Hours, UtilitiesTools.ConvertToTowDigitNumber(duration.Minutes)).CastInt() < 0)
            {
                errorMsg = "مدت نمی تواند منفی باشد";
                return ValidationResult.Fail;
            }


            // Start 09:30 with duration 02:45 gives 12:15, and endTime becomes "12" joined with
            // "15", which is 1215. Start 22:30 with duration 03:15 gives one day and 01:45, so
            // lblEndTime shows the next-day text and endTime is 145.
            var endHour = duration.Add(startHour);
            if (endHour.Days > 0)
            {
                if (endHour.Days == 1)
                    lblEndTime.Text = "روز بعد";
                else
                    lblEndTime.Text = endHour.Days + " روز بعد";
            }
            else
                lblEndTime.Text = "";

            endTime =
                Convert.ToInt32(string.Concat(endHour.Hours,
                    UtilitiesTools.ConvertToTowDigitNumber(endHour.Minutes)));

            // An empty cost box saves null; other text is parsed with the thread's current
            // culture, and text that does not parse fails validation.
            transferCost = null;
            if (!string.IsNullOrEmpty(EditTransferCost.Text))
            {
                double cost;
                if (!double.TryParse(EditTransferCost.Text, out cost))
                {
                    errorMsg = "هزینه ایاب و ذهاب را صحیح وارد نمایید";
                    return ValidationResult.Fail;
                }
                transferCost = cost;
            }
            return ValidationResult.Success;
        }

        /// <summary>
        /// The counts for the date, employee and time range, passed along with this.RequestId, are
        /// kept in RequestExistCount for ShowWarningForSaveRequest. Only NullCount blocks the save,
        /// and its message is appended to any text already in errorMsg.
        /// </summary>
        private ValidationResult ValidParamForEmployee(int empNo, int startTime, int endTime, ref string errorMsg)
        {
            RequestExistCount = WorkFlowsDatabase.Instance.Requests.RequestsHourlyIsExist(EditRequestDate.Date,
                empNo, startTime, endTime, this.RequestId);
            if (RequestExistCount.NullCount > 0)
            {
                errorMsg = errorMsg + "در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما در حال بررسی می باشد ";
                return ValidationResult.Fail;
            }
            else
                return ValidationResult.Success;
        }

        /// <summary>
        /// The daily-request warning has priority; otherwise TrueCount or FalseCount left by the
        /// last overlap check produce the second warning. Both only alert and never stop a save
        /// that has already happened.
        /// </summary>
        void ShowWarningForSaveRequest(int empNo)
        {
            if (WorkFlowsDatabase.Instance.MorMam.GetDataByEmpNo(EditRequestDate.Date, EditRequestDate.Date, empNo) > 0)
                this.ShowAlert("شما در این روز درخواست مجوز روزانه دارید ");
            else if (RequestExistCount != null && ((RequestExistCount.TrueCount > 0 || RequestExistCount.FalseCount > 0)))
            {
                this.ShowAlert("در بازه انتخابی ، درخواست مجوز ساعتی دیگری از جانب شما ثبت شده است ");
            }
        }

        /// <summary>
        /// Set only inside ValidParamForEmployee and stays null in a control instance where
        /// validation has not run.
        /// </summary>
        private RequestExistCountRow RequestExistCount;

        #region ---------- programmaticModalPopup ------------

        /// <summary>
        /// Rebinds the group list for the selected card, ticks every item in MC.SelectEmp whose
        /// Selected flag is set, then shows the popup.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
                foreach (ListItem item in MC.SelectEmp)
                {
                    if (item.Selected)
                        EditGroupEmpNo.Items.FindByValue(item.Value).Selected = true;
                }
            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Handles both popup buttons: the popup closes and MC.SelectEmp is emptied either way, and
        /// only the button whose ID matches BtnGroupOk stores a new selection.
        /// </summary>
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            if (MC.SelectEmp != null)
                MC.SelectEmp.Clear();

            var lbtn = sender as LinkButton;
            if ((lbtn != null) && lbtn.ID.Equals(BtnGroupOk.ID))
            {
                // The ticked items are collected in _licEmp and unticked in the list, then the
                // collection becomes MC.SelectEmp and its size goes into the link's tooltip.
                if (_licEmp == null) _licEmp = new ListItemCollection();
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
                showModalPopup.ToolTip = string.Format("تعداد پرسنل انتخاب شده : {0}", _licEmp.Count);
            }
        }
        private ListItemCollection _licEmp;

        /// <summary>
        /// Same people query as LoadEditEmpNo, bound to the checkbox list in the popup.
        /// </summary>
        private void LoadEditGroupEmpNo()
        {
            int editcards = StringMethods.ToInt32(EditCards.SelectedValue);
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, editcards);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }

        /// <summary>
        /// The shared fields are checked once with BaseValidParam, without the taker check, and a
        /// failure keeps the selection so the user can correct and retry. Requests are inserted
        /// only in Insert mode, each with a null taker.
        /// </summary>
        private void SaveGroup()
        {
            double? transferCost = null;
            string res = string.Empty;
            int startTime = 0;
            int endTime = 0;
            int durationTime = 0;
            short cardNo = 0;

            lblErr.Text = res;
            if (BaseValidParam(ref startTime, ref endTime, ref durationTime, ref transferCost,
                ref cardNo, ref res) == ValidationResult.Fail)
            {
                lblErr.Text = res;
                return;
            }
            if (PageMode == PageModeEnum.Insert)
            {
                short deviceWent = Convert.ToInt16(EditDeviceWent.SelectedValue);
                short deviceBack = Convert.ToInt16(EditDeviceBack.SelectedValue);
                string errEmpNo = string.Empty;
                // Each selected employee gets a separate request. The ones whose check or insert
                // returns an error are collected into errEmpNo with their own error text.
                foreach (var item in MC.SelectEmp)
                {
                    int empNum = ((ListItem)item).Value.CastInt();
                    string empErr = string.Empty;
                    if (ValidParamForEmployee(empNum, startTime, endTime, ref empErr) != ValidationResult.Fail)
                    {
                        empErr = Common.GetErrorSaveRequest(MC.RequestInsert(
                            empNum, cardNo, WF.ActionEnum.TimeDuty, EditRequestDate.Date, MC.UserData.EmpNo,
                            3, durationTime.ToString(), null, Edit_Description.Text, startTime, endTime,
                            WF.StatusEnum.Wait, WF.IoStatusEnum.NoValue, null, null, deviceWent,
                            deviceBack, null, transferCost, null), EditRequestDate.Date);
                    }
                    if (StringMethods.IsNotNullOrEmpty(empErr))
                    {
                        // The doubled backslash puts the two characters backslash and n into the
                        // text, not a line break; each line names an employee number with its
                        // error.
                        errEmpNo += "شماره کارت " + empNum + " - " + empErr + "\\n";
                    }
                }
                if (string.IsNullOrEmpty(errEmpNo))
                {
                    // Only when every employee saved is the form closed with "OK"; otherwise the
                    // collected errors are shown and the form stays open.
                    this.On_CancelUserControl("OK", null);
                }
                else
                {
                    this.ShowAlert(errEmpNo);
                }

            }
            // After the Insert branch, and in any other mode after validation passes, the
            // selection is emptied so the next OK goes through the single-employee path.
            MC.SelectEmp.Clear();
            MC.SelectEmp = new ListItemCollection();
        }
        #endregion ---------- end programmaticModalPopup ------------
        
    }
}
