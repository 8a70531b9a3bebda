/*
 * Drives one form for daily-duty requests: a new request for one person or a group, an edit, and
 * several read-only views. The host calls SettingPage, which loads the card, vehicle and employee
 * lists and then lets ControlBinde fill the fields from CurrentRequest and set which controls are
 * enabled for the current PageMode. On save, BtnOk_Click runs ValidParam, which chains
 * BaseValidParam, the substitute check and the per-person overlap check. It then inserts or
 * updates the request, moves uploaded files to it and warns about holidays in the range. A group
 * chosen in the modal dialog is kept in MC.SelectEmp; while that list is non-empty, the Save
 * button routes to SaveGroup, which inserts one request per person.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using WorkFlows.Model;
using WorkFlows.Model.Enum;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.UC;

namespace WorkFlows.Web.Employee.UC
{
    /// <summary>
    /// One instance serves insert, edit and the review views; PageMode decides which fields and
    /// buttons are live, and CurrentRequest, when set, supplies the values shown.
    /// </summary>
    public class DailyDuty : BaseUCRequest
    {
        /// <summary>
        /// Scratch list that the dialog's OK handler fills with the checked people before handing
        /// it to MC.SelectEmp. It lives only on this instance, so each handler that needs it
        /// creates it when it is null, and Cancel drops it.
        /// </summary>
        private System.Web.UI.WebControls.ListItemCollection _licEmp;

        /// <summary>
        /// Protected fields for the markup controls; ASP.NET binds them by ID, so renaming one here
        /// or in the markup breaks the page.
        /// </summary>
        protected Label lblParallelApprove;
        protected DropDownList EditCards;
        protected Label lbl_SubmittedDate;
        /// <summary>
        /// The DateChanging events of both date pickers are wired in Page_Load and recompute
        /// EditDuration through SetDuration.
        /// </summary>
        protected DatePicker EditStartDate;
        protected DatePicker EditEndDate;
        /// <summary>
        /// Display only: the saved duration is recomputed from the dates in BaseValidParam, not
        /// read from this box.
        /// </summary>
        protected TextBox EditDuration;
        protected HtmlTableRow trInputTime;
        protected TextBox EditStartTime;
        protected MaskedEditExtender EditStartTime_MaskedEditExtender;
        protected TextBox EditEndTime;
        protected MaskedEditExtender EditEndTime_MaskedEditExtender;
        protected HtmlTableRow trMisionSubject;
        protected TextBox Edit_Description;
        protected HtmlTableRow trMisionTools;
        protected TextBox Edit_MisionTools;
        protected HtmlTableRow trMisionTamin;
        protected TextBox Edit_MisionTamin;
        protected HtmlTableCell tdResCount1lbl;
        protected HtmlTableCell tdResCount1;
        /// <summary>
        /// Both counter boxes are parsed with CastIntNullable on save and are shown only when a
        /// counter title is configured.
        /// </summary>
        protected TextBox txtMamCntr1;
        protected HtmlTableCell tdResCount1lb2;
        protected HtmlTableCell tdResCount2;
        protected TextBox txtMamCntr2;
        protected TextBox Edit_Source;
        protected TextBox Edit_Distination;
        protected DropDownList EditDeviceWent;
        protected DropDownList EditDeviceBack;
        protected RadioButton EditLocationCompany;
        protected RadioButton EditLocationPersonal;
        /// <summary>
        /// An empty box saves a null transfer cost; any other text is converted with CastDouble.
        /// </summary>
        protected TextBox EditTransferCost;
        protected CompareValidator cv;
        protected Label lblEmpNo;
        protected DropDownList EditEmpNo;
        protected LinkButton showModalPopup;
        protected Button hiddenTargetControlForModalPopup;
        protected ModalPopupExtender programmaticModalPopup;
        protected Panel programmaticPopup;
        protected Panel programmaticPopupDragHandle;
        protected LinkButton btnCheckAll;
        protected LinkButton btnRevers;
        protected Panel Container;
        /// <summary>
        /// Check-box list inside the modal dialog, bound from the same person source as EditEmpNo.
        /// </summary>
        protected CheckBoxList EditGroupEmpNo;
        protected LinkButton BtnGroupOk;
        protected LinkButton BtnGroupCancel;
        /// <summary>
        /// Substitute picker; its visibility comes from the card type's NeedTaker flag, and that
        /// visibility decides whether TakerEmpNo is sent and checked.
        /// </summary>
        protected Taker Taker1;
        protected HtmlTableCell divUpload;
        /// <summary>
        /// Holds uploaded files until MoveTo attaches them to a request id, or until
        /// DeleteAfterCancel discards them.
        /// </summary>
        protected imageUploadControl imageUploadControl1;
        protected Label lblErr;
        protected Button BtnDelete;
        protected Button BtnOk;
        protected Button BtnCancel;

        /// <summary>
        /// The substitute is sent only when the card type asks for one, and is null otherwise.
        /// </summary>
        public int? TakerEmpNo => Taker1.Visible ? (int?) Taker1.TakerEmpNo : null;

        /// <summary>
        /// ControlBinde writes the "referred, not editable" message through this property; it reads
        /// and writes the same label as ShowError.
        /// </summary>
        public string ErrText
        {
            get { return lblErr.Text; }
            set { lblErr.Text = value; }
        }
        /// <summary>
        /// Falls back to the logged-in user when the employee list is hidden, empty or has no
        /// selection.
        /// </summary>
        private int CurrentEmpNo => EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "" ? Convert.ToInt32(EditEmpNo.SelectedValue) : MC.UserData.EmpNo;

        /// <summary>
        /// Runs on every load, postbacks included, because event subscriptions made in code do not
        /// survive between requests; without this, date changes would stop updating the duration.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditStartDate.DateChanging += EditStartDate_DateChanging;
            EditEndDate.DateChanging += EditEndDate_DateChanging;
            // The script block is registered on each load, so initChosen is called again after
            // every round trip.
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyDailyDuty", "initChosen();", true);
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // A non-empty group selection takes over the Save button: SaveGroup runs instead of
            // the single-person save, and once the shared fields pass validation the selection is
            // cleared and replaced so the next save goes back to the single-person path.
            if (MC.SelectEmp!=null && MC.SelectEmp.Count>0)
            {
                // The label is cleared first so that only a message from this SaveGroup run
                // decides whether to stop here.
                lblErr.Text = string.Empty;
                SaveGroup();
                // SaveGroup writes lblErr only when the shared field checks fail; per-person save
                // errors go to ShowAlert instead, so the selection is still cleared when some
                // inserts failed.
                if (!string.IsNullOrEmpty(lblErr.Text))
                    return;
                MC.SelectEmp.Clear();
                // A fresh empty collection, rather than null, still leaves the count test above
                // false, so the next click takes the single-person path.
                MC.SelectEmp = new System.Web.UI.WebControls.ListItemCollection();
                return;
            }

            // These start at zero and are filled by ValidParam through ref; when validation fails
            // nothing is saved and lblErr already holds the reason.
            short cardNo=0;
            short deviceWent=0;
            short deviceBack=0;
            int startTime=0;
            int endTime=0;
            int durationDay=0;
            double? transferCost = null;
            if (ValidParam(ref cardNo, ref startTime, ref endTime, ref durationDay, ref deviceWent, ref deviceBack,ref transferCost) == ValidationResult.Valid)
            {
                // If PageMode is neither Insert nor Edit, result stays 0 and goes straight to
                // GetErrorSaveRequest.
                var result = 0;
                if (PageMode == PageModeEnum.Insert)
                {
                    // CurrentEmpNo is the person the request is for, and MC.UserData.EmpNo is the
                    // person filing it; the two differ when a manager or clerk files for someone
                    // else.
                    result = MC.RequestInsert(CurrentEmpNo, cardNo, ActionEnum.DailyDuty, EditStartDate.Date, MC.UserData.EmpNo, (byte)AssignmentEnum.Apportionment, durationDay.ToString(),
                        EditEndDate.Date, Edit_Description.Text, startTime, endTime, StatusEnum.ShowInorder, IoStatusEnum.Ingoing, Edit_Source.Text, Edit_Distination.Text, deviceWent, deviceBack,
                        EditLocationCompany.Checked,transferCost , TakerEmpNo,false,Edit_MisionTools.Text,Edit_MisionTamin.Text, mamCntr1:txtMamCntr1.Text.CastIntNullable(), mamCntr2:txtMamCntr2.Text.CastIntNullable());
                    // Attachments are moved only after a positive result, which is used as the new
                    // request id.
                    if (result > 0)
                        SaveAttachments(result);
                }
                else if (PageMode == PageModeEnum.Edit)
                {
                    // The update takes the same field set as the insert, in a different argument
                    // order, keyed by the existing RequestId.
                    result = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo, cardNo, ActionEnum.DailyDuty, EditStartDate.Date, MC.UserData.EmpNo, (byte)AssignmentEnum.Apportionment, Edit_Description.Text, startTime, endTime, durationDay.ToString(),
                        EditEndDate.Date, StatusEnum.ShowInorder, IoStatusEnum.Ingoing,Edit_Source.Text, Edit_Distination.Text, deviceWent, deviceBack, EditLocationCompany.Checked, transferCost, TakerEmpNo, false,Edit_MisionTools.Text,Edit_MisionTamin.Text, mamCntr1:txtMamCntr1.Text.CastIntNullable(), mamCntr2:txtMamCntr2.Text.CastIntNullable());
                    // In edit mode the attachments go to the existing RequestId, not to the
                    // returned value.
                    if (result > 0)
                        SaveAttachments(RequestId);
                }
                
                // An empty or null message from GetErrorSaveRequest means the save succeeded;
                // anything else is shown in the error label and the control stays open.
                var err = Common.GetErrorSaveRequest(result, EditStartDate.Date);
                if (err.IsNullOrEmpty())
                {
                    // The holiday warning is checked for the saved person before the control is
                    // closed with "OK", the same exit call that Cancel and Delete use with their
                    // own labels.
                    ShowWarningForSaveRequest(CurrentEmpNo);
                    On_CancelUserControl("OK", e);
                }
                else
                {
                    ShowError(err);
                }
            }
        }

        /// <summary>
        /// A change to the end date shows the range alert when the range is bad.
        /// </summary>
        private void EditEndDate_DateChanging(object sender, EventArgs e)
        {
            SetDuration(true);
        }

        /// <summary>
        /// A change to the start date fixes a bad range without an alert.
        /// </summary>
        private void EditStartDate_DateChanging(object sender, EventArgs e)
        {
            SetDuration(false);
        }

        /// <summary>
        /// Cancel clears the group selection both locally and on MC and resets the count tooltip,
        /// so the next open starts in single-person mode.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            // Cancelling discards uploaded files that were not yet moved to a request.
            imageUploadControl1.DeleteAfterCancel();
            On_CancelUserControl("Cancel", e);
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // Only a request without a final approval decision can be deleted.
            if (CurrentRequest.IsFinalApproved == null)
            {
                // Page.Request is handed to RequestDelete together with the id.
                MC.RequestDelete(RequestId,Page.Request);
                On_CancelUserControl("Delete", e);
            }
            else
            {
                ShowError("امکان حذف این مجوز را ندارید!");
            }
        }

        /// <summary>
        /// Show is called again after the server round trip so the dialog is still open when the
        /// page returns.
        /// </summary>
        protected void btnCheckAll_Click(Object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
            {
                item.Selected = true;
            }
            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Each item's check is flipped, so a list with two of five people checked ends with the
        /// other three checked.
        /// </summary>
        protected void btnRevers_Click(Object sender, EventArgs e)
        {
            foreach (ListItem item in EditGroupEmpNo.Items)
            {
                item.Selected = !item.Selected;
            }
            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Writes only to lblErr; group save errors use ShowAlert instead.
        /// </summary>
        private void ShowError(string err)
        {
            lblErr.Text = err;
        }

        /// <summary>
        /// The colours are reset first so that only the field at fault ends up coral. An invalid
        /// start date returns at once and leaves the end date and duration as they were.
        /// </summary>
        private void SetDuration(bool isShowAlert)
        {
            EditStartDate.BackColor = Color.White;
            EditEndDate.BackColor = Color.White;
            if (!EditStartDate.IsValid)
            {
                EditStartDate.BackColor = Color.LightCoral;
                return;
            }
            // An invalid end date, or one before the start, is reset to the start date and the
            // duration to one day, so the form never keeps a negative range.
            if (!EditEndDate.IsValid || EditStartDate.Date>EditEndDate.Date)
            {
                EditEndDate.DateSelect = EditStartDate.DateSelect;
                EditDuration.Text = "1";
                if (isShowAlert)
                    ShowError("زمان پایان نمیتواند کوچکتر از زمان شروع میباشد ");
                EditEndDate.BackColor = Color.LightCoral;
                return;
            }
            if (EditStartDate.Date<=EditEndDate.Date)
            {
                // The duration counts both the first and the last day: start on the 10th and end
                // on the 12th gives 12 - 10 + 1 = 3.
                EditDuration.Text = (EditEndDate.Date.Subtract(EditStartDate.Date).Days + 1).ToString(CultureInfo.InvariantCulture);
            }

        }

        /// <summary>
        /// The order matters: LoadEditCards runs before LoadEditEmpNo because the person list is
        /// queried by the selected card, and ControlBinde runs last because it selects items in the
        /// lists loaded above it.
        /// </summary>
        public void SettingPage(PageModeEnum pgM)
        {
            lblErr.Text = string.Empty;
            if (PageMode == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                // Only a new request gets today's dates and a cleared substitute; in edit mode the
                // fields keep their values for ControlBinde to fill.
                ResetEditors();
            }
            else
            {
                BtnDelete.Visible = true;
            }
            LoadEditCards();
            LoadEditDevice();

            // The person list and group button start hidden. When they stay hidden, EditEmpNo is
            // not bound here, and CurrentEmpNo then falls back to the logged-in user.
            lblEmpNo.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            // Managers with SetNiabati, and clerks with the clerical role for daily duty, can file
            // for other people and for groups.
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else
            {
                if (MC.UserData.IsClerical)
                {
                    if (WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, RoleEnumeration.Clerical,
                        ActionEnum.DailyDuty))
                    {
                        lblEmpNo.Visible = true;
                        EditEmpNo.Visible = true;
                        LoadEditEmpNo();
                        showModalPopup.Visible = true;
                    }
                }
            }

            // Hiding the time row does not clear the time boxes: in insert mode they still hold
            // 00:01 and 23:59, which BaseValidParam parses.
            trMisionTools.Visible = MC.CurrentParamFile.WF_DutyTools;
            trMisionTamin.Visible = MC.CurrentParamFile.WF_DutyTamin;
            trInputTime.Visible = MC.CurrentParamFile.WF_HasTimeInMisionDaily;

            // Each counter field appears only when a title for it is configured, and that title
            // becomes its label.
            tdResCount1.Visible = MC.CurrentParamFile.WF_MamCntrTitle1.IsNotNullOrEmpty();
            tdResCount1lbl.Visible = tdResCount1.Visible;
            // The text is assigned even when the title is empty, in which case the cell is hidden
            // anyway.
            tdResCount1lbl.InnerText = MC.CurrentParamFile.WF_MamCntrTitle1;
            tdResCount2.Visible = MC.CurrentParamFile.WF_MamCntrTitle2.IsNotNullOrEmpty();
            tdResCount1lb2.Visible = tdResCount2.Visible;
            tdResCount1lb2.InnerText = MC.CurrentParamFile.WF_MamCntrTitle2;
            ControlBinde();


            // The upload area follows the IsAttach setting of the selected card type.
            if (EditCards.SelectedValue != "" && short.TryParse(EditCards.SelectedValue, out var cardNo))
            {
                divUpload.Visible = MC.GetWCTByCardNo(cardNo).IsAttach;
            }
        }

        /// <summary>
        /// One DataTable feeds both vehicle lists. No blank item is added, so a list with rows
        /// always has a value selected, and the vehicle checks fail only for an empty list or a
        /// non-numeric id.
        /// </summary>
        private void LoadEditDevice()
        {
            DataTable dt = WorkFlowsDatabase.Instance.VehicleType.GetData();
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
        /// Both dates become today, giving the one-day duration set here. A substitute number of 0
        /// is rejected by ValidParam whenever the substitute picker is shown, so a substitute has
        /// to be picked.
        /// </summary>
        private void ResetEditors()
        {
            EditDuration.Text = "1";
            EditEndDate.DateSelect = ShDate.CurrentDateStr();
            EditStartDate.DateSelect = ShDate.CurrentDateStr(); ;
            lblErr.Text = "";
            Taker1.TakerEmpNo = 0;
        }

        /// <summary>
        /// The person list depends on both the current user and the selected card, which is why
        /// EditCards_SelectedIndexChanged reloads it.
        /// </summary>
        private void LoadEditEmpNo()
        {
            int cardNo = EditCards.SelectedValue.ToInt32();
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            // Preselects the user's own entry when it is in the list, so filing for oneself is the
            // default.
            if (MC.UserData.EmpNo > 0)
            {
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString(CultureInfo.InvariantCulture)));

            }

        }

        /// <summary>
        /// Rebinding drops any earlier checks; showModalPopupServerOperatorButton_Click re-applies
        /// them from MC.SelectEmp afterwards.
        /// </summary>
        private void LoadEditGroupEmpNo()
        {
            int cardNo = EditCards.SelectedValue.ToInt32();
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, cardNo);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();

        }
        
        /// <summary>
        /// Works in two stages. It copies CurrentRequest into the fields when one is set, then sets
        /// enabled and visible states for PageMode. The Insert case overwrites the duration, the
        /// submitted date and the times even when a request was loaded.
        /// </summary>
        private void ControlBinde()
        {
            if (CurrentRequest!=null)
            {
                // IndexOf gives -1 when the card is not in the list. LoadEditCards has already
                // filtered the list down to this card.
                EditCards.SelectedIndex = EditCards.Items.IndexOf(EditCards.Items.FindByValue(CurrentRequest.CardNo.ToString(CultureInfo.InvariantCulture)));
                EditStartDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                if (CurrentRequest.EndDate != null)
                {
                    EditEndDate.DateSelect = ShDate.DateToStr((DateTime)CurrentRequest.EndDate);
                }

                EditDuration.Text = CurrentRequest.Duration;
                Edit_Description.Text = CurrentRequest.Description;

                if (MC.CurrentParamFile.WF_HasTimeInMisionDaily)
                {
                    // Stored hours are loaded into the time boxes only when the time row is in
                    // use; otherwise the boxes keep their current text.
                    EditStartTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.StartHour.ToString());
                    EditEndTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.EndHour.ToString());
                }

                Edit_Source.Text = CurrentRequest.Source;
                Edit_Distination.Text = CurrentRequest.Distination;
                // The vehicle lists are set by the stored vehicle id, matched against the list values.
                EditDeviceBack.SelectedIndex = EditDeviceBack.Items.IndexOf(EditDeviceBack.Items.FindByValue(CurrentRequest.DeviceBack.ToString(CultureInfo.InvariantCulture)));
                EditTransferCost.Text = CurrentRequest.TransferCost.ToString(CultureInfo.InvariantCulture);
                // LocationStatus true maps to the company radio button, and saving writes back
                // EditLocationCompany.Checked, so the pair round-trips.
                if (CurrentRequest.LocationStatus)
                {
                    EditLocationCompany.Checked = true;
                    EditLocationPersonal.Checked = false;
                }
                else
                {
                    EditLocationCompany.Checked = false;
                    EditLocationPersonal.Checked = true;
                }
                EditDeviceWent.SelectedIndex = EditDeviceWent.Items.IndexOf(EditDeviceWent.Items.FindByValue(CurrentRequest.DeviceWent.ToString(CultureInfo.InvariantCulture)));
                // The request's employee may not be among the people this user manages, so it is
                // added to the list, which keeps the selection below from giving index -1.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString(CultureInfo.InvariantCulture)) == null)
                {
                    var ItemEmp = new System.Web.UI.WebControls.ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString(CultureInfo.InvariantCulture));
                    EditEmpNo.Items.Add(ItemEmp);
                    

                }
                // This selection holds even when the list is hidden, so a later save goes to the
                // request's own employee rather than falling back to the logged-in user.
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString(CultureInfo.InvariantCulture)));

                var dt = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(dt);

                var tolTip = String.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip returns the entry count and fills tolTip through ref.
                var cntrTol = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref tolTip);
                // The parallel-approval label is shown only when more than one approver entry
                // exists, with its height growing by 15 per line, so 3 entries give 60.
                if (cntrTol > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = tolTip;
                    // The label shows line breaks as HTML, while the tooltip keeps the raw newline
                    // text.
                    lblParallelApprove.Text = tolTip.Replace("\n", "<br />");
                    lblParallelApprove.Height = (cntrTol + 1) * 15;
                }

                // A request that has already been referred upward is flagged as not editable; the
                // controls stay enabled and only the message is shown.
                if (CurrentRequest.MoveUpCnt>0)
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";


                EditStartDate.BackColor = Color.White;
                EditEndDate.BackColor = Color.White;


                // Taker1's visibility was already set from the card type in LoadEditCards, so a
                // substitute is loaded only for card types that need one.
                if (Taker1.Visible)
                {
                    Taker1.TakerEmpNo = CurrentRequest.TakerEmpNo;
                    Taker1.TakerFamilyName = CurrentRequest.TakerName;
                }

                // These are written back as text; on save the counters are parsed again with
                // CastIntNullable, and the duty tools and duty tamin text is sent unchanged.
                txtMamCntr1.Text = CurrentRequest.MamCntr1.ToString();
                txtMamCntr2.Text = CurrentRequest.MamCntr2.ToString();
                Edit_MisionTamin.Text = CurrentRequest.DutyTamin.ToString();
                Edit_MisionTools.Text = CurrentRequest.DutyTools.ToString();
            }
            imageUploadControl1.SetVisible(0);
            switch (PageMode)
            {
                // Insert and Edit enable the same inputs; Insert also sets today's submitted date
                // and default values.
                case PageModeEnum.Insert:
                    Edit_Description.Enabled = true;
                    EditCards.Enabled = true;
                    EditStartDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    EditEndDate.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = true;
                    EditDuration.Enabled = true;
                    // The duration box stays enabled but read-only, so it is shown normally while
                    // the user cannot type in it.
                    EditDuration.ReadOnly = true;

                    EditDuration.Text = "1";
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();

                    Edit_Source.Enabled = true;
                    Edit_Distination.Enabled = true;
                    EditDeviceBack.Enabled = true;
                    EditDeviceWent.Enabled = true;
                    EditLocationCompany.Enabled = true;
                    EditLocationPersonal.Enabled = true;

                    // New requests default to the whole day, from 00:01 to 23:59.
                    EditEndTime.Text = "23:59";
                    EditStartTime.Text = "00:01";

                    break;
                // Editing works on one request only, so the group button that SettingPage may have
                // shown is hidden here; this is why ControlBinde must run after the role check.
                case PageModeEnum.Edit:
                    showModalPopup.Visible = false;
                    Edit_Description.Enabled = true;
                    EditCards.Enabled = true;
                    EditStartDate.Enabled = true;
                    EditEndDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = true;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = true;
                    EditDuration.ReadOnly = true;
                    EditDuration.Enabled = true;

                    Edit_Source.Enabled = true;
                    Edit_Distination.Enabled = true;
                    EditDeviceBack.Enabled = true;
                    EditDeviceWent.Enabled = true;
                    EditLocationCompany.Enabled = true;
                    EditLocationPersonal.Enabled = true;




                    break;
                // Review hides every button, so the view is strictly read-only with no way out
                // from inside the control.
                case PageModeEnum.Review:
                    showModalPopup.Visible = false;
                    BtnCancel.Visible = false;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    Edit_Description.Enabled = false;
                    EditCards.Enabled = false;
                    EditStartDate.Enabled = false;
                    EditEndDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    EditEmpNo.Enabled = false;
                    Edit_Source.Enabled = false;
                    Edit_Distination.Enabled = false;
                    EditDeviceBack.Enabled = false;
                    EditDeviceWent.Enabled = false;
                    EditLocationCompany.Enabled = false;
                    EditLocationPersonal.Enabled = false;
                    break;
                // A person viewing their own request can only close the form.
                case PageModeEnum.ShowFromPersonal:
                    showModalPopup.Visible = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = false;
                    Edit_Description.Enabled = false;
                    EditCards.Enabled = false;
                    EditStartDate.Enabled = false;
                    EditEndDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    Edit_Source.Enabled = false;
                    Edit_Distination.Enabled = false;
                    EditDeviceBack.Enabled = false;
                    EditDeviceWent.Enabled = false;
                    EditLocationCompany.Enabled = false;
                    EditLocationPersonal.Enabled = false;
                    break;
                // A manager's view keeps Delete, which BtnDelete_Click still refuses once a final
                // decision exists.
                case PageModeEnum.ShowFromManager:
                    showModalPopup.Visible = false;
                    BtnCancel.Visible = true;
                    BtnOk.Visible = false;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = false;
                    Edit_Description.Enabled = false;
                    EditCards.Enabled = false;
                    EditStartDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    EditEndDate.Enabled = false;
                    Edit_Source.Enabled = false;
                    Edit_Distination.Enabled = false;
                    EditDeviceBack.Enabled = false;
                    EditDeviceWent.Enabled = false;
                    EditLocationCompany.Enabled = false;
                    EditLocationPersonal.Enabled = false;
                    break;
            }

        }

        /// <summary>
        /// ManagerVisibleTaker runs after DataBind so it reads the selection from the freshly bound
        /// card list.
        /// </summary>
        private void LoadEditCards()
        {
            EditCards.DataSource = WorkFlowsDatabase.Instance.Cards.GetAccessData(3, true, MC.UserData.EmpNo);
            // With a current request the list is narrowed to its card, for example "CARD_NO = 12",
            // so the bound list holds at most that one card and the card type cannot be changed on
            // an existing request.
            if (CurrentRequest!=null)
            {
                var cards = (DataTable)EditCards.DataSource;
                if (cards != null)
                    cards.DefaultView.RowFilter = "CARD_NO = " + CurrentRequest.CardNo;
            }

            EditCards.DataValueField = "CARD_NO";
            EditCards.DataTextField = "TITLE";
            EditCards.DataBind();
            ManagerVisibleTaker(); 
        }

        /// <summary>
        /// Files go to whichever id is passed: the insert result for new requests and RequestId for
        /// edits.
        /// </summary>
        private void SaveAttachments(int requestId)
        {
            imageUploadControl1.MoveTo(requestId);

        }

        /// <summary>
        /// Checks run in order: shared fields, then the substitute, then overlap with the person's
        /// other daily requests. The ref outputs are meaningful only when the result is Valid.
        /// </summary>
        private ValidationResult ValidParam(ref short cardNo, ref int startTime, ref int endTime, ref int durationDay, ref short deviceWent, ref short deviceBack,ref double? transferCost) 
        {
            var msg = string.Empty;
            var result = BaseValidParam(ref cardNo, ref startTime, ref endTime, ref durationDay, ref deviceWent, ref deviceBack, ref transferCost,ref msg);
            if (result==ValidationResult.Valid)
            {
                // When the card type needs a substitute, a substitute number of zero or less
                // blocks the save.
                if (Taker1.Visible && Taker1.TakerEmpNo<=0)
                {
                    lblErr.Text = "اطلاعات جایگزین صحیح نمی باشد";
                    return ValidationResult.InValid;
                }

                result = ValidParamForEmployee(CurrentEmpNo, cardNo, ref msg);
            }
            // This overwrites the text set above, so on any path that reaches here the label shows
            // whatever the base or overlap checks left in msg.
            lblErr.Text = msg;
            return result;
        }

        /// <summary>
        /// Returns at the first failed check with its message in errorMsg, in the order start date,
        /// end date, start time, end time, card, outbound vehicle, return vehicle, description,
        /// duration. Every ref output is filled only when all checks pass.
        /// </summary>
        private ValidationResult BaseValidParam(ref short cardNo, ref int startTime, ref int endTime, ref int durationDay, ref short deviceWent, ref short deviceBack, 
            ref double? transferCost, ref string errorMsg)
        {
            

            if (EditStartDate.DateSelect == "")
            {
                errorMsg = "تاریخ شروع را وارد نمایید.";
                return ValidationResult.InValid;
            }
            // The date is rejected when it is not 10 characters long or fails ShDate.IsDateValid.
            if ((EditStartDate.DateSelect.Length != 10) || !ShDate.IsDateValid(EditStartDate.DateSelect))
            {
                errorMsg = "تاریخ شروع را درست وارد نمایید.";
                return ValidationResult.InValid;
            }
            if (EditEndDate.DateSelect == "")
            {
                errorMsg = "تاریخ پایان را وارد نمایید.";
                return ValidationResult.InValid;
            }
            if ((EditEndDate.DateSelect.Length != 10) || !ShDate.IsDateValid(EditEndDate.DateSelect))
            {
                errorMsg = "تاریخ پایان را درست وارد نمایید.";
                return ValidationResult.InValid;
            }

            // TimeTryParse writes the parsed time into startTime and endTime through ref.
            if (!UtilitiesTools.TimeTryParse(EditStartTime.Text, ref startTime))
            {
                errorMsg = "ساعت شروع را صحیح وارد نمایید.";
                return ValidationResult.InValid;
            }
            if (!UtilitiesTools.TimeTryParse(EditEndTime.Text, ref endTime))
            {
                errorMsg = "ساعت خاتحه را صحیح وارد نمایید.";
                return ValidationResult.InValid;
            }

            // Parsing uses short, so a card id that is missing, non-numeric or above 32767 gets
            // the same "choose a card" message.
            if (EditCards.SelectedValue == "" || !short.TryParse(EditCards.SelectedValue, out cardNo))
            {
                errorMsg = "نوع مجوز را مشخص کنید";
                return ValidationResult.InValid;
            }

            if (EditDeviceWent.SelectedValue == "" || !short.TryParse(EditDeviceWent.SelectedValue, out deviceWent))
            {
                errorMsg = "وسیله رفت را مشخص کنید";
                return ValidationResult.InValid;
            }

            if (EditDeviceBack.SelectedValue == "" || !short.TryParse(EditDeviceBack.SelectedValue, out deviceBack))
            {
                errorMsg = "وسیله برگشت را مشخص کنید";
                return ValidationResult.InValid;
            }
            // The card type's settings decide whether a description is required.
            var res = MC.GetWCTByCardNo(cardNo);
            if (string.IsNullOrEmpty(Edit_Description.Text) && res.NeedDesc)
            {
                errorMsg = "موضوع ماموریت را وارد نمایید";
                return ValidationResult.InValid;
            }
            // The day count includes both ends, so a trip from the 3rd to the 5th gives 5 - 3 + 1
            // = 3 days; an end date before the start gives zero or less and is rejected.
            durationDay=ShDate.DifDays(EditEndDate.Date,EditStartDate.Date) + 1;
            if (durationDay <=0)
            {
                errorMsg = "مقدار تاریخ شروع و پایان را صحیح وارد نمایید.";
                return ValidationResult.InValid;
            }

            // The cost is reset first, so an empty box always yields null even if the caller
            // passed a value in.
            transferCost = null;
            if (!string.IsNullOrEmpty(EditTransferCost.Text))
                transferCost = EditTransferCost.Text.CastDouble();



            return ValidationResult.Valid;
        }

        /// <summary>
        /// Called once by ValidParam for the chosen person, and once per person by SaveGroup.
        /// </summary>
        private ValidationResult ValidParamForEmployee(int empNo, short cardNo, ref string errorMSG)
        {
           
            // RequestId is passed so that, when editing, the request being edited is not counted
            // as an overlap with itself.
            var existCnt = WorkFlowsDatabase.Instance.Requests.RequestsDailyIsExist(EditStartDate.Date.Date, EditEndDate.Date.Date, empNo, RequestId).NullCount;
            if (existCnt > 0)
            {
                errorMSG = "در بازه انتخابی ، درخواست مجوز روزانه دیگری از جانب شما در حال بررسی می باشد ";
                return ValidationResult.InValid;
            }

            
            
            return ValidationResult.Valid;
        }

        /// <summary>
        /// The holiday query runs for the saved person over the saved date range and builds one
        /// alert line for each returned row.
        /// </summary>
        private void ShowWarningForSaveRequest(int empNo)
        {
            DataTable tbl = WorkFlowsDatabase.Instance.MorTime.GetShiftIsHoliday(empNo, EditStartDate.Date, EditEndDate.Date);
            // After a save this only warns about holidays or off-shift days in the range; it does
            // not block the save.
            if (tbl != null)
            {
                if (tbl.Rows.Count > 0)
                {
                    string dates = string.Empty;
                    foreach (DataRow dataRow in tbl.Rows)
                    {
                        // The escaped \n gives a line break in the client-side alert text, not a
                        // real newline.
                        dates += string.Format("تاریخ {0}  {1} میباشد \\n", dataRow["CurDate"], dataRow["TITLE"]);
                    }
                    if (dates.IsNotNullOrEmpty())
                        ShowAlert(dates);
                }
            }
        }

        /// <summary>
        /// Opens the group dialog: it rebinds the people for the current card, re-checks people
        /// already kept in MC.SelectEmp, then shows the popup.
        /// </summary>
        protected void showModalPopupServerOperatorButton_Click(Object sender, EventArgs e)
        {
            LoadEditGroupEmpNo();
            if (MC.SelectEmp!=null)
            foreach (ListItem empItem in MC.SelectEmp)
            {
                if (empItem.Selected)
                {
                    // FindByValue returns null for a stored person who is no longer in the
                    // reloaded list, and setting Selected on it would then throw.
                    EditGroupEmpNo.Items.FindByValue(empItem.Value).Selected = true;

                }
            }
            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Shared by the dialog's OK and Cancel buttons. Both close the popup and clear
        /// MC.SelectEmp, so Cancel drops any earlier group choice.
        /// </summary>
        protected void hideModalPopupViaServer_Click(Object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            if (MC.SelectEmp!=null)
                MC.SelectEmp.Clear();
            var lbName = sender as LinkButton;
            // Only the OK button, matched by control ID, builds a new selection; any other sender
            // just closes the dialog.
            if (lbName != null && lbName.ID.Equals(BtnGroupOk.ID))
            {

                if (_licEmp == null)
                    _licEmp = new System.Web.UI.WebControls.ListItemCollection();
                // Selected items are copied into the session list and then deselected, so the
                // dialog opens empty the next time and is refilled from MC.SelectEmp.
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
                // The tooltip shows the number picked, for example 4 after four people are
                // checked.
                showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " + _licEmp.Count;
                // The button shows the group-save text only when at least one person is picked.
                if (_licEmp.Count>0)
                {
                    BtnOk.Text = "ثبت گروهی";
                }
            }


        }

        /// <summary>
        /// Inserts one request per selected person, each with the same form values.
        /// </summary>
        private void SaveGroup()
        {
            // Group filing exists only for new requests; in any other mode this returns without
            // saving and without a message.
            if (PageMode!=PageModeEnum.Insert)
            {
                return;
            }
            var msg = string.Empty;

            short cardNo = 0;
            short deviceWent = 0;
            short deviceBack = 0;
            int startTime = 0;
            int endTime = 0;
            int durationDay = 0;
            double? transferCost = null;
            // The label is cleared up front so a message from an earlier attempt does not linger.
            lblErr.Text = msg;
            // Shared checks run once for the whole group; only the overlap check runs for each
            // person inside the loop below.
            if (BaseValidParam(ref cardNo, ref startTime, ref endTime, ref durationDay, ref deviceWent, ref deviceBack, ref transferCost,ref msg)==ValidationResult.InValid)
            {
                lblErr.Text = msg; 
                return;
            }
            string alertMsg = string.Empty;
            foreach (var item in MC.SelectEmp)
            {
                // Each entry's Value is the person number bound from EMP_NO.
                int empItemNo = Convert.ToInt32(((System.Web.UI.WebControls.ListItem)item).Value);
                
                // A person who already has an overlapping request is skipped silently; msg is
                // overwritten each time and is not shown, so skipped people do not appear in
                // alertMsg.
                if (ValidParamForEmployee(empItemNo, cardNo, ref msg)==ValidationResult.InValid)
                    continue;

                // The person comes from the loop item, not from CurrentEmpNo, so the single-person
                // list plays no role in a group save.
                var result = MC.RequestInsert(empItemNo, cardNo, ActionEnum.DailyDuty, EditStartDate.Date, MC.UserData.EmpNo, (byte)AssignmentEnum.Apportionment, durationDay.ToString(),
                    EditEndDate.Date, Edit_Description.Text, startTime, endTime, StatusEnum.ShowInorder, IoStatusEnum.Ingoing, Edit_Source.Text, Edit_Distination.Text, deviceWent, deviceBack,
                    EditLocationCompany.Checked, transferCost, TakerEmpNo,false,Edit_MisionTools.Text,Edit_MisionTamin.Text, mamCntr1:txtMamCntr1.Text.CastIntNullable(), mamCntr2:txtMamCntr2.Text.CastIntNullable());
                var err = Common.GetErrorSaveRequest(result, EditStartDate.Date);
                if (err.IsNotNullOrEmpty())
                {
                    // Save errors are collected per person and shown together, so one failure does
                    // not stop the rest of the group from being saved.
                    alertMsg += "شماره کارت " + empItemNo + " - " + err + "\\n";
                }

            }
            // The control closes only when every insert succeeded; otherwise it stays open and
            // shows the collected messages.
            if (string.IsNullOrEmpty(alertMsg))
            {
                // EventArgs is null here because this path is not tied to a single click event.
                On_CancelUserControl("OK", null);
            }
            else
            {

                ShowAlert(alertMsg);
            }


        }

        /// <summary>
        /// A new card type can change whether a substitute is needed, whether uploads are allowed
        /// and who may be selected, so all three are refreshed.
        /// </summary>
        protected void EditCards_SelectedIndexChanged(object sender, EventArgs e)
        {
            ManagerVisibleTaker();

            if (EditCards.SelectedValue != "" && short.TryParse(EditCards.SelectedValue, out var cardNo))
            {
                divUpload.Visible = MC.GetWCTByCardNo(cardNo).IsAttach;
            }

            // The employee list depends on the card type, so it is reloaded whenever the card
            // changes while the list is shown.
            if (EditEmpNo.Visible)
            {
                LoadEditEmpNo();
            }
        }

        /// <summary>
        /// The picker stays hidden when the selected card value is empty or not a short, for
        /// example when the card list is empty.
        /// </summary>
        private void ManagerVisibleTaker()
        {
            Taker1.Visible = false;

            if (short.TryParse(EditCards.SelectedValue,out var cardNo)) 
                Taker1.Visible = MC.GetWCTByCardNo(cardNo).NeedTaker;
        }
    }
}
