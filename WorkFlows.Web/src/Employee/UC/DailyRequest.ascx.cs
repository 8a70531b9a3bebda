/*
 * Creates, edits, shows and deletes daily requests (WF_IO_TYPE.JustDaily), either for one employee
 * or for a group picked in a modal popup. SettingPage prepares the form for a page mode in this
 * order: it loads the cards and sets taker visibility, loads the person list for permitted users,
 * binds CurrentRequest, then shows leave totals. BtnOk_Click sends the work to SaveGroup when
 * MC.SelectEmp holds employees. Otherwise it runs BaseValidParam and then ValidParamForEmployee,
 * inserts or updates one request, and moves uploaded files to that request. The group selection is
 * kept in MC.SelectEmp: the popup handlers fill it, and cancel or a finished group save empties
 * it.
 */
#region Using Directives

using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.WorkflowDefinitions;

using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.UC;

#endregion Using Directives

namespace WorkFlows.Web.Employee.UC
{
    /// <summary>
    /// The control works on the request exposed as CurrentRequest and RequestId, and its form state
    /// and buttons depend on PageMode.
    /// </summary>
    public class DailyRequest : BaseUCRequest
    {
        #region Controls

        protected Label lblParallelApprove;
        protected DropDownList EditCards;
        protected Label lbl_SubmittedDate;
        protected DatePicker EditStartDate;
        protected DatePicker EditEndDate;
        protected TextBox EditDuration;
        protected TextBox EditDescription;
        protected Label lblEmpNo;
        /// <summary>
        /// This person picker is shown only to managers with SetNiabati or to clerks who have the
        /// insert role. Its selection decides CurrentEmpNo.
        /// </summary>
        protected DropDownList EditEmpNo;
        protected LinkButton showModalPopup;
        protected Button hiddenTargetControlForModalPopup;
        protected AjaxControlToolkit.ModalPopupExtender programmaticModalPopup;
        protected Panel programmaticPopup;
        protected Panel programmaticPopupDragHandle;
        protected Panel Container;
        /// <summary>
        /// This checkbox list in the popup is where the group of employees for a group save is
        /// picked.
        /// </summary>
        protected CheckBoxList EditGroupEmpNo;
        protected LinkButton BtnGroupOk;
        protected LinkButton BtnGroupCancel;
        /// <summary>
        /// The taker control is visible only when the selected card's NeedTaker flag is set. While
        /// it is visible, a taker must be chosen before a single save.
        /// </summary>
        protected Taker Taker1;
        protected HtmlTableCell divUpload;
        protected imageUploadControl imageUploadControl1;
        protected Label lblErr;
        protected Button BtnDelete;
        protected Button BtnOk;
        protected Button BtnCancel;
        protected Label lblInfo;
        protected Label lblSumTime;
        protected Label lblSumRequest;
        protected Label lblSumOther;

        #endregion Controls

        #region Properties

        /// <summary>
        /// Gives the employee the request is for: the value picked in EditEmpNo, or the logged-in
        /// user when nothing with a value is selected. Convert.ToInt32 throws if the selected value
        /// is not a number.
        /// </summary>
        private int CurrentEmpNo
        {
            get
            {
                if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
                {
                    return Convert.ToInt32(EditEmpNo.SelectedValue);
                }
                else
                {
                    return MC.UserData.EmpNo;
                }
            }
        }

        /// <summary>
        /// Returns null while the taker control is hidden, so the saves pass no taker for cards
        /// that don't need one.
        /// </summary>
        public int? TakerEmpNo
        {
            get
            {
                if (Taker1.Visible)
                    return Taker1.TakerEmpNo;
                else
                {
                    return null;
                }
            }
        }

        public string ErrText
        {
            get { return lblErr.Text; }
            set { lblErr.Text = value; }
        }

        /// <summary>
        /// Holds the items picked in the group popup before they are handed to MC.SelectEmp. As an
        /// instance field it starts null on every request.
        /// </summary>
        private ListItemCollection _licEmp = null;

        #endregion Properties

        #region Events

        /// <summary>
        /// Event handlers added in code are not kept across postbacks, so both date handlers are
        /// attached again on every load. The script block calls initChosen on the client after each
        /// render.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditStartDate.DateChanging += EditStartDate_DateChanging;
            EditEndDate.DateChanging += EditEndDate_DateChanging;
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "KeyDailyRequest", "initChosen();", true);
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // A non-empty group selection takes over the whole save, and the single-request path
            // below is skipped.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                SaveGroup();
                return;
            }

            short cardNo = 0;
            if (ValidParam(ref cardNo) == ValidationResult.Fail)
            {
                return;
            }

            // One is added so both end dates count. If DifDays gives 0 for equal dates, a same-day
            // request becomes "1".
            string days = (ShDate.DifDays(EditEndDate.Date, EditStartDate.Date) + 1).ToString(CultureInfo.InvariantCulture);

            if (int.Parse(days) > 0)
            {
                int result = 0;

                // RequestInsert returns a number, and a positive one is used as the new request id
                // for the attachments.
                if (this.PageMode == PageModeEnum.Insert)
                {
                    result = MC.RequestInsert(CurrentEmpNo, cardNo, ActionEnum.Insert, EditStartDate.Date, MC.UserData.EmpNo, (int)WF_IO_TYPE.JustDaily,
                        days, EditEndDate.Date, EditDescription.Text, null, null, StatusEnum.Unknown, IoStatusEnum.Unknown, null, null, null, null, null, null, TakerEmpNo);
                    if (result > 0)
                    {
                        SaveAttachments(result);
                    }
                }
                else if (this.PageMode == PageModeEnum.Edit)
                {
                    // Edit updates the existing RequestId, so the attachments are moved to that id
                    // rather than to the returned value.
                    result = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, cardNo, ActionEnum.Insert, EditStartDate.Date, MC.UserData.EmpNo, (int)WF_IO_TYPE.JustDaily,
                        EditDescription.Text, null, null, days, (DateTime?)EditEndDate.Date, StatusEnum.Unknown, IoStatusEnum.Unknown, "", "", null, null, null, null, TakerEmpNo);
                    if (result > 0)
                    {
                        SaveAttachments(RequestId);
                    }
                }

                // GetErrorSaveRequest turns the save result into a message. An empty message means
                // success: holiday warnings are shown and the control closes with "OK". A failure
                // leaves the control open with the message.
                string resultText = Common.GetErrorSaveRequest(result, EditStartDate.Date);
                if (string.IsNullOrEmpty(resultText))
                {
                    ShowWarningForSaveRequest(CurrentEmpNo);
                    On_CancelUserControl("OK", e);
                }
                else
                {
                    lblErr.Text = resultText;
                }
            }
            else
            {
                lblErr.Text = "تاریخ شروع و پایان را صحیح وارد نمایید.";
            }
        }

        /// <summary>
        /// A change of the end date shows a message when the end comes out earlier than the start.
        /// A change of the start date (below) corrects the end silently.
        /// </summary>
        private void EditEndDate_DateChanging(object sender, EventArgs e)
        {
            SetDuration(true);
        }

        private void EditStartDate_DateChanging(object sender, EventArgs e)
        {
            SetDuration(false);
        }

        /// <summary>
        /// Cancel throws away the group selection, resets the tooltip and the OK label to the
        /// single-save text, deletes files uploaded in this session, and tells the host "Cancel".
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            this._licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            this.BtnOk.Text = "ثبت";
            imageUploadControl1.DeleteAfterCancel();
            On_CancelUserControl("Cancel", e);
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // ControlBinde stores IsFinalApproved in CommandArgument. Delete goes ahead only when
            // that value is empty, which is the case when no request has been bound or the bound
            // request has no final decision yet (a null IsFinalApproved gives empty text).
            if (string.IsNullOrEmpty(this.BtnDelete.CommandArgument))
            {
                MC.RequestDelete(RequestId, this.Page.Request);
                On_CancelUserControl("Delete", e);
            }
            else
            {
                lblErr.Text = "امکان حذف این مجوز را ندارید!";
            }
        }

        /// <summary>
        /// Refreshes the leave totals and the remaining balance for the employee just picked.
        /// </summary>
        protected void EditEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
            {
                this.SetRemainKardex(CurrentEmpNo);
            }
        }
        #endregion Events

        #region Method

        /// <summary>
        /// Entry point the host calls with the page mode. LoadEditCards runs before ControlBinde so
        /// the request's card can be selected. LoadEditEmpNo also runs first so the request's
        /// employee can be found or added. The Delete visibility set here is then set again by the
        /// mode switch in ControlBinde.
        /// </summary>
        public void SettingPage(PageModeEnum pgMode)
        {
            lblErr.Text = string.Empty;

            if (pgMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                // Insert starts from today's dates, a duration of 1 and an empty taker.
                ResetEditors();
            }
            else
            {
                BtnDelete.Visible = true;
            }

            LoadEditCards();

            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;

            // Managers with SetNiabati, or clerks with insert access to clrkDayKhlafMoafDaily, get
            // the person list and the group popup. Everyone else keeps them hidden.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, RoleEnumeration.clrkDayKhlafMoafDaily, ActionEnum.Insert))
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }

            // ControlBinde adds and selects the bound request's employee even when the list is
            // hidden, so CurrentEmpNo then follows the request's owner.
            ControlBinde();
            SetRemainKardex(CurrentEmpNo);

            short cardNo;
            // The attachment area follows the IsAttach flag of the selected card, and it is
            // changed only when a card value parses.
            if (EditCards.SelectedValue != "" && short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                divUpload.Visible = MC.GetWCTByCardNo(cardNo).IsAttach;
            }
        }

        /// <summary>
        /// Copies CurrentRequest into the editors when there is one, then enables or disables
        /// controls for the current PageMode.
        /// </summary>
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                // If the request's card is not in the list, FindByValue gives null and IndexOf
                // gives -1, which leaves no card selected.
                EditCards.SelectedIndex = this.EditCards.Items.IndexOf(this.EditCards.Items.FindByValue(CurrentRequest.CardNo.ToString(CultureInfo.InvariantCulture)));

                EditStartDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                // With no stored end date, the end picker keeps its earlier value.
                if (CurrentRequest.EndDate != null)
                    EditEndDate.DateSelect = ShDate.DateToStr(CurrentRequest.EndDate.Value);
                EditDuration.Text = CurrentRequest.Duration;
                EditDescription.Text = CurrentRequest.Description;

                // The request's employee may be missing from the loaded person list. The employee
                // is appended so the selection below finds them and CurrentEmpNo returns the
                // owner.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString(CultureInfo.InvariantCulture)) == null)
                {
                    ListItem licEmpNo = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString(CultureInfo.InvariantCulture));
                    EditEmpNo.Items.Add(licEmpNo);
                }
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString(CultureInfo.InvariantCulture)));

                this.BtnDelete.CommandArgument = CurrentRequest.IsFinalApproved.ToString();

                DateTime tempDT = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(tempDT);

                string tooltip = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip fills the tooltip text and returns a row count. The label is shown
                // only for two or more rows, 15 units high per row plus one: 3 rows give 60.
                int parallelRowCount = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref tooltip);
                if (parallelRowCount > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.Text = tooltip.Replace("\n", "<br />");
                    lblParallelApprove.Height = new Unit((parallelRowCount + 1) * 15);
                }

                // A request with MoveUpCnt above zero gets a message. Which controls can be edited
                // is still decided by the mode switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                {
                    this.ErrText = "غیر قابل ویرایش ، ارجاع شده ";
                }

                #region ManagerVisibleTaker

                this.EditStartDate.BackColor = System.Drawing.Color.White;
                this.EditEndDate.BackColor = System.Drawing.Color.White;

                // Taker values are copied only when LoadEditCards made the taker visible for this
                // card.
                if (this.Taker1.Visible)
                {
                    this.Taker1.TakerEmpNo = CurrentRequest.TakerEmpNo;
                    this.Taker1.TakerFamilyName = CurrentRequest.TakerName;
                  
                }

                #endregion ManagerVisibleTaker
            }

            imageUploadControl1.SetVisible(0);

            switch (PageMode)
            {
                // Edit allows changes and Delete but hides the group popup, so a group save is not
                // offered while editing.
                case PageModeEnum.Edit:
                    EditCards.Enabled = true;
                    EditEndDate.Enabled = true;
                    EditStartDate.Enabled = true; 
                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = true;
                    this.BtnDelete.Visible = true;
                    this.EditEmpNo.Enabled = true;
                    this.showModalPopup.Visible = false;
                    this.EditDescription.Enabled = true;
                    Taker1.IsEnable = true;
                    break;
                // Insert also fills in the default duration of 1 and today's date as the
                // submission date.
                case PageModeEnum.Insert:
                    this.EditDescription.Enabled = true;
                    EditCards.Enabled = true;
                    EditEndDate.Enabled = true;
                    EditStartDate.Enabled = true;

                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = true;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = true;

                    this.EditDuration.Text = "1";
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    Taker1.IsEnable = true;
                    break;
                // View disables every input and hides every button.
                case PageModeEnum.View:
                    this.EditDescription.Enabled = false;
                    this.EditCards.Enabled = false;
                    this.EditEndDate.Enabled = false;
                    this.EditStartDate.Enabled = false;

                    this.BtnCancel.Visible = false;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = false;
                    this.showModalPopup.Visible = false;
                    Taker1.IsEnable = false;

                    break;
                // Cancel mode leaves only the close button.
                case PageModeEnum.Cancel:
                    this.EditDescription.Enabled = false;
                    this.showModalPopup.Visible = false;
                    this.EditCards.Enabled = false;
                    this.EditEndDate.Enabled = false;
                    this.EditStartDate.Enabled = false;

                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = false;
                    this.EditEmpNo.Enabled = false;
                    Taker1.IsEnable = false;
                    break;
                // CancelMonth is read-only like Cancel, but Delete stays visible.
                case PageModeEnum.CancelMonth:
                    this.EditDescription.Enabled = false;
                    this.showModalPopup.Visible = false;
                    this.EditCards.Enabled = false;
                    this.EditEndDate.Enabled = false;
                    this.EditStartDate.Enabled = false;

                    this.BtnCancel.Visible = true;
                    this.BtnOk.Visible = false;
                    this.BtnDelete.Visible = true;
                    this.EditEmpNo.Enabled = false;
                    Taker1.IsEnable = false;
                    break;
            }
        }

        /// <summary>
        /// Loads the daily cards the logged-in user may use. With a bound request, the row filter
        /// leaves only that request's card. A DataTable binds through its DefaultView, so the
        /// filter applies. A DropDownList reports its first item as selected until something is
        /// chosen, so the taker visibility set after binding follows the first card in the list.
        /// </summary>
        private void LoadEditCards()
        {
            EditCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetAccessData((short)WF_IO_TYPE.JustDaily, true, MC.UserData.EmpNo);

            if (CurrentRequest != null)
            {
                DataTable dt = EditCards.DataSource as DataTable;
                if (dt != null)
                {
                    dt.DefaultView.RowFilter = "CARD_NO = " + CurrentRequest.CardNo.ToString();
                }
            }

            EditCards.DataValueField = "CARD_NO";
            EditCards.DataTextField = "TITLE";
            EditCards.DataBind();

            ManagerVisibleTaker();
        }

        /// <summary>
        /// Moves the uploaded files to the request. It is called only after a save returned a
        /// positive result.
        /// </summary>
        private void SaveAttachments(int requestId)
        {
            imageUploadControl1.MoveTo(requestId);
        }

        /// <summary>
        /// Fills the person list for the logged-in user and the current card. The logged-in user is
        /// preselected when their number is in the list, and with no match IndexOf gives -1.
        /// </summary>
        private void LoadEditEmpNo()
        {
            int cardNo = StringMethods.ToInt32(this.EditCards.SelectedValue);
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);

            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            if (MC.UserData.EmpNo > 0)
            {
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString(CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// When WF_ShowRemainKardex is off, a notice is shown and the sum labels are hidden.
        /// Otherwise the yearly hourly and other leave totals are filled in, and each is empty when
        /// its query returns no row. The remaining-balance text is loaded only for card 57.
        /// </summary>
        private void SetRemainKardex(int selectEmpNo)
        {
            if (!MC.CurrentParamFile.WF_ShowRemainKardex)
            {
                lblInfo.Text = "نمایش مانده مرخصی غیر فعال می باشد";
                lblSumTime.Visible = false;
                lblSumOther.Visible = false;
                return;
            }

            DataRow drSumTimeRequestedInYear = WorkFlowsDatabase.Instance.MorMam.SumTimeRequestedInYear(selectEmpNo);
            lblSumTime.Text = (drSumTimeRequestedInYear != null) ? string.Format("مرخصی ساعتی مصرفی از اول سال {0} به تعداد {1}", UtilitiesTools.ConvertToTimeFormat(drSumTimeRequestedInYear["sumTime"].ToString()), drSumTimeRequestedInYear["cnt"]) : string.Empty;

            DataRow drSumOther = WorkFlowsDatabase.Instance.MorMam.SumOtherMorMamInYear(selectEmpNo);
            lblSumOther.Text = drSumOther != null ? string.Format("سایر مرخصی های مصرفی از اول سال {0} به تعداد {1}", UtilitiesTools.ConvertToTimeFormat(drSumOther["sumOther"].ToString()), drSumOther["cnt"]) : string.Empty;

            if (EditCards.SelectedItem != null && EditCards.SelectedIndex > -1 && EditCards.SelectedValue == "57")
            {
                lblInfo.Text = WorkFlowsDatabase.Instance.MorMam.GetRemainKardexFormat(selectEmpNo);
            }
        }

        /// <summary>
        /// پاک کردن مقدار فیلدهای ورودی
        /// </summary>
        private void ResetEditors()
        {
            // Both dates are set to today and the taker to 0. A required taker therefore fails
            // validation until one is picked.
            EditDuration.Text = "1";
            EditEndDate.DateSelect = ShDate.CurrentDateStr();
            EditStartDate.DateSelect = ShDate.CurrentDateStr();
            lblErr.Text = "";
            Taker1.TakerEmpNo = 0;
        }

        /// <summary>
        /// Runs the shared checks, then the taker check, then the per-employee checks. The result
        /// message goes to lblErr, and the parsed card goes back to the caller through cardNo.
        /// </summary>
        private ValidationResult ValidParam(ref short cardNo)
        {
            string errorMsg = string.Empty;

            ValidationResult result = BaseValidParam(ref cardNo, ref errorMsg);

            if (result != ValidationResult.Fail)
            {
                // A taker number of 0 or less counts as missing when the card needs a taker.
                if (Taker1.Visible && Taker1.TakerEmpNo <= 0)
                {
                    lblErr.Text = "اطلاعات جایگزین صحیح نمی باشد";
                    return ValidationResult.Fail;
                }
                result = ValidParamForEmployee(CurrentEmpNo, cardNo, ref errorMsg);
                lblErr.Text = errorMsg;
            }
            else
            {
                lblErr.Text = errorMsg;
            }

            return result;
        }

        /// <summary>
        /// Checks the shared fields in order, and the first failure returns with its message in
        /// errorMsg. On success cardNo holds the parsed card. TryParse sets it to 0 when parsing
        /// fails.
        /// </summary>
        private ValidationResult BaseValidParam(ref short cardNo, ref string errorMsg)
        {
            lblErr.ToolTip = "";
            if (EditStartDate.DateSelect == "")
            {
                errorMsg = "تاریخ شروع را وارد نمایید.";
                return ValidationResult.Fail;
            }

            // The date is rejected when it has the wrong length or fails IsDateValid.
            if (EditStartDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditStartDate.DateSelect))
            {
                errorMsg = "تاریخ شروع را درست وارد نمایید.";
                return ValidationResult.Fail;
            }

            if (EditEndDate.DateSelect == "")
            {
                errorMsg = "تاریخ پایان را وارد نمایید.";
                return ValidationResult.Fail;
            }

            if (EditEndDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditEndDate.DateSelect))
            {
                errorMsg = "تاریخ پایان را درست وارد نمایید.";
                return ValidationResult.Fail;
            }

            // An end earlier than the start fails. Equal dates pass.
            if (EditEndDate.Date < EditStartDate.Date)
            {
                errorMsg = "زمان پایان نمیتواند کوچکتر از زمان شروع میباشد.";
                return ValidationResult.Fail;
            }

            if (EditCards.SelectedValue == "" || !short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                errorMsg = "نوع مجوز را مشخص کنید";
                return ValidationResult.Fail;
            }

            // A description is required only when the card's NeedDesc flag is set.
            if (string.IsNullOrEmpty(EditDescription.Text) && MC.GetWCTByCardNo(cardNo).NeedDesc)
            {
                errorMsg = "توضیحات درخواست را وارد نمایید";
                return ValidationResult.Fail;
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// Checks for one employee. The single save uses it for CurrentEmpNo, and SaveGroup uses it
        /// for each group member. Cards 57 and 60 get extra checks, and every card gets the overlap
        /// check at the end.
        /// </summary>
        private ValidationResult ValidParamForEmployee(int empNo, short cardNo, ref string errorMsg)
        {
            switch (cardNo)
            {
                case 57:
                    bool isAccess = true;

                    // For card 57, a false result from IsAccessWithReamin blocks the save. The
                    // sumNoControl text is still shown before the method returns.
                    if (!WorkFlowsDatabase.Instance.MorMam.IsAccessWithReamin(empNo, EditStartDate.Date, EditEndDate.Date, out string sumNoControl))
                    {
                        errorMsg = "مانده منفی می باشد ،شما مجاز به ثبت درخواست نمی باشد";
                        isAccess = false;
                    }
                    if (!string.IsNullOrEmpty(sumNoControl))
                    {
                        lblSumRequest.Text = "مجموع مرخصی بررسی نشده معادل " + sumNoControl;
                    }

                    if (false == isAccess)
                    {
                        return ValidationResult.Fail;
                    }

                    break;

                case 60:
                    string weekend = string.Empty;
                    string shifts = string.Empty;
                    // For card 60, a failed CheckEsteh uses the shifts text it returned as the
                    // error message.
                    if (!WorkFlowsDatabase.Instance.Requests.CheckEsteh(empNo, EditStartDate.Date, EditEndDate.Date, ref weekend, ref shifts))
                    {
                        errorMsg = shifts;
                        return ValidationResult.Fail;
                    }

                    break;
            }

            // Looks up daily requests in the date range for this employee, passing RequestId as
            // well. A NullCount above zero rejects the save.
            var dvRow = WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(EditStartDate.Date.Date, EditEndDate.Date.Date, empNo, RequestId);
            if (dvRow.NullCount > 0)
            {
                errorMsg = "در بازه انتخابی ، درخواست مجوز روزانه دیگری از جانب شما در حال بررسی می باشد ";
                return ValidationResult.Fail;
            }

            return ValidationResult.Success;
        }

        /// <summary>
        /// After a save, lists the holiday shift days in the date range as one alert, one line per
        /// returned row. Nothing is shown when the query returns no rows.
        /// </summary>
        private void ShowWarningForSaveRequest(int empNo)
        {
            DataTable dt = WorkFlowsDatabase.Instance.MorTime.GetShiftIsHoliday(empNo, EditStartDate.Date, EditEndDate.Date);
            if (dt != null && dt.Rows.Count > 0)
            {
                string warningString = string.Empty;
                foreach (DataRow item in dt.Rows)
                {
                    // Rows are separated by a literal backslash followed by n, not by a newline
                    // character.
                    warningString += string.Format("تاریخ {0}  {1} میباشد \\n", item["CurDate"], item["TITLE"]);
                }
                if (StringMethods.IsNotNullOrEmpty(warningString))
                {
                    this.ShowAlert(warningString);
                }
            }
        }

        /// <summary>
        /// Fills the group popup from the same person source as LoadEditEmpNo, using the current
        /// card.
        /// </summary>
        private void LoadEditGroupEmpNo()
        {
            int cardNo = StringMethods.ToInt32(this.EditCards.SelectedValue);
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);

            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }

        /// <summary>
        /// Reloads the popup list, checks the employees already held in MC.SelectEmp, and opens the
        /// popup from the server side.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
            {
                foreach (ListItem item in MC.SelectEmp)
                {
                    if (item.Selected)
                    {
                        ListItem temp = this.EditGroupEmpNo.Items.FindByValue(item.Value);
                        temp.Selected = true;
                    }
                }
            }

            this.programmaticModalPopup.Show();
        }

        /// <summary>
        /// Handles both popup buttons. The earlier group selection is always cleared first, so
        /// cancelling the popup drops it.
        /// </summary>
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            this.programmaticModalPopup.Hide();
            if (MC.SelectEmp != null)
            {
                MC.SelectEmp.Clear();
            }

            // Only the OK button rebuilds the selection. The checked items are gathered, the OK
            // button's label changes to the group-save text when at least one item is checked, and
            // the tooltip shows the count.
            if ((sender as LinkButton) != null && (sender as LinkButton).ID.Equals(this.BtnGroupOk.ID))
            {
                if (_licEmp == null)
                {
                    _licEmp = new ListItemCollection();
                }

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

                showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " + _licEmp.Count.ToString();
                if (_licEmp.Count > 0)
                {
                    this.BtnOk.Text = "ثبت گروهی";
                }
            }
        }

        /// <summary>
        /// A postback closes the popup, so it is shown again after all items are checked.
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
        /// Flips every checkbox, then shows the popup again for the same reason.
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
        /// Runs the shared checks once, then checks and inserts one request per selected employee.
        /// Each failure is collected with the employee number and shown in one alert.
        /// </summary>
        private void SaveGroup()
        {
            string errorMsg = string.Empty;
            lblErr.Text = errorMsg;
            short cardNo = 0;
            if (BaseValidParam(ref cardNo, ref errorMsg) == ValidationResult.Fail)
            {
                lblErr.Text = errorMsg;
                return;
            }

            // The same inclusive day count as the single save: equal dates give 1.
            int days = ShDate.DifDays(EditEndDate.Date, EditStartDate.Date) + 1;

            if (days > 0)
            {
                if (this.PageMode == PageModeEnum.Insert)
                {
                    string listResult = string.Empty;
                    // Failures do not stop the loop, and requests saved for earlier employees are
                    // kept.
                    foreach (ListItem licEmpNo in this.MC.SelectEmp)
                    {
                        int empNo = Convert.ToInt32(licEmpNo.Value);

                        if (ValidParamForEmployee(empNo, cardNo, ref errorMsg) == ValidationResult.Success)
                        {
                            if (StringMethods.IsNotNullOrEmpty(Common.GetErrorSaveRequest(MC.RequestInsert(empNo, cardNo, ActionEnum.Insert, EditStartDate.Date, MC.UserData.EmpNo, (int)WF_IO_TYPE.JustDaily,
                               days.ToString(CultureInfo.InvariantCulture), EditEndDate.Date, EditDescription.Text, null, null, StatusEnum.Unknown, IoStatusEnum.Unknown, null, null, null, null, null, null, TakerEmpNo)
                               , EditStartDate.Date)))
                            {
                                // Each failure line carries the employee number and errorMsg and
                                // ends with a literal backslash-n.
                                listResult += "شماره کارت " + empNo.ToString() + " - " + errorMsg + "\\n";
                            }
                        }
                        else
                        {
                            listResult += "شماره کارت " + empNo.ToString() + " - " + errorMsg + "\\n";
                        }
                    }
                    if (string.IsNullOrEmpty(listResult))
                    {
                        // The control closes only when every employee was saved. Otherwise it
                        // stays open and lists each employee that failed, and those who succeeded
                        // stay saved.
                        // The old collection is cleared and then replaced, so group members picked in this
                        // submission cannot carry over into the next save.
                        MC.SelectEmp.Clear();
                        MC.SelectEmp = new ListItemCollection();
                        On_CancelUserControl("OK", null);
                    }
                    else
                    {
                        this.ShowAlert(listResult);
                    }
                }
                else
                {
                    // Outside Insert mode nothing is saved for a group, so the selection is
                    // dropped and the next OK saves the single request.
                    MC.SelectEmp.Clear();
                    MC.SelectEmp = new ListItemCollection();
                }
            }
            else
            {
                lblErr.Text = "مقدار تاریخ شروع و پایان را صحیح وارد نمایید.";
            }
        }

        /// <summary>
        /// Keeps the end date and the duration consistent with the start. An invalid start is
        /// marked and left alone. An invalid end, or an end before the start, is replaced by the
        /// start date with duration 1 and marked.
        /// </summary>
        private void SetDuration(bool isShowAlert)
        {
            EditStartDate.BackColor = System.Drawing.Color.White;
            EditEndDate.BackColor = System.Drawing.Color.White;

            if (!EditStartDate.IsValid)
            {
                EditStartDate.BackColor = System.Drawing.Color.LightCoral;
                return;
            }

            if (!this.EditEndDate.IsValid || this.EditStartDate.Date > this.EditEndDate.Date)
            {
                EditEndDate.DateSelect = EditStartDate.DateSelect;
                EditDuration.Text = "1";
                // A message is shown only when the end date was the one that changed.
                if (isShowAlert)
                {
                    lblErr.Text = "زمان پایان نمیتواند کوچکتر از زمان شروع میباشد ";
                }
                this.EditEndDate.BackColor = System.Drawing.Color.LightCoral;

            }
            else if (this.EditStartDate.Date <= this.EditEndDate.Date)
            {
                // Inclusive day count: a start on the 1st and an end on the 3rd give 2 + 1 = 3.
                EditDuration.Text = (EditEndDate.Date.Subtract(EditStartDate.Date).Days + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// A card change resets the taker visibility and the attachment area from the new card's
        /// flags.
        /// </summary>
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            ManagerVisibleTaker();
            short cardNo;
            if (EditCards.SelectedValue != "" && short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                divUpload.Visible = MC.GetWCTByCardNo(cardNo).IsAttach;
            }

            // The person list depends on the selected card, so it is reloaded whenever the card
            // changes while the list is shown.
            if (EditEmpNo.Visible)
            {
                LoadEditEmpNo();
            }
        }

        /// <summary>
        /// Hides the taker unless the selected card parses and its NeedTaker flag is set. An empty
        /// selection keeps it hidden.
        /// </summary>
        private void ManagerVisibleTaker()
        {
            this.Taker1.Visible = false;
            short cardNo;
            if (short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                this.Taker1.Visible = MC.GetWCTByCardNo(cardNo).NeedTaker;
            }
        }
        #endregion Method
    }
}
