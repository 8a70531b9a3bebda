/*
 * Hosts the form for creating, editing, viewing or deleting a visitor request, plus up to two meal
 * rows (term, restaurant, meal, count) tied to that request. The host calls SettingPage with a
 * mode; it sets up the buttons, fills the term, restaurant and meal lists when the HaveSelf
 * setting is on, and then copies CurrentRequest into the editors. On OK, BaseValidParam checks the
 * date and times and computes a packed end time, then the request is inserted or updated. Meal
 * rows are written only after a successful insert. Every exit raises On_CancelUserControl with
 * "OK", "Cancel" or "Delete" so the host can react.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using System.Globalization;
using System.Web.UI;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace WorkFlows.Web.Employee.UC
{
    public partial class VisitorRequest : BaseUCRequest
    {
        /// <summary>
        /// Runs on every load, including postbacks, so the end-time editor and its shift label stay
        /// hidden whatever SettingPage did earlier; the end time is only derived from start plus
        /// duration.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            EditEndTime.Visible = false;
            lblEndTime_Shift.Visible = false;
        }

        /// <summary>
        /// Saves the form. Validation fills the time values and may write to lblErr; a false result
        /// stops here, leaving the message on screen.
        /// </summary>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            int startTime = 0;
            int endTime = 0;

            int durationTime = 0;
            int empNo = 0;
            if (!BaseValidParam(ref startTime, ref durationTime, ref endTime, ref empNo))
                return;

            // resultId stays 0 if PageMode is neither Insert nor Edit, and that 0 still goes to
            // GetErrorSaveRequest below.
            int resultId = 0;
            string sError;
            if (PageMode == PageModeEnum.Insert)
            {
                // The end time is stored as text in the invariant culture, so a value like 1115
                // never picks up culture-specific digit forms. Guest count, full name, national id
                // and mobile go into the positional slots of this general request call.
                resultId = MC.RequestInsert(MC.UserData.EmpNo, (int)RequestTypeEnum.VisitorRequest, ActionEnum.Visitor, EditRequestDate.Date, MC.UserData.EmpNo, (int)IoStatusEnum.UnReaded, endTime.ToString(CultureInfo.InvariantCulture), null, Edit_Description.Text, startTime, durationTime, default(StatusEnum), default(IoStatusEnum), null, Edit_Mobile.Text, null, null, null, Edit_GuestCount.Text.CastInt(), null, false, Edit_FullName.Text, Edit_NationalId.Text, null, Edit_ReserveText1.Text);
                // Meal rows need the new request id, so they are written only when the insert
                // returned a positive id.
                if (resultId > 0)
                {
                    RequestVisitorSelfInsert(resultId);
                }
            }
            else if (PageMode == PageModeEnum.Edit)
            {
                // In Edit mode only the request row is updated through the database layer;
                // RequestVisitorSelfInsert is not called here, so existing meal rows are not
                // written on this path.
                resultId = WorkFlowsDatabase.Instance.Requests.Update(RequestId, MC.UserData.EmpNo, (int)RequestTypeEnum.VisitorRequest, ActionEnum.Visitor, EditRequestDate.Date, MC.UserData.EmpNo, (int)IoStatusEnum.UnReaded, Edit_Description.Text, startTime, durationTime, endTime.ToString(CultureInfo.InvariantCulture), null, default(StatusEnum), default(IoStatusEnum), "", Edit_Mobile.Text, null, null, null, Edit_GuestCount.Text.CastInt(), null, false, Edit_FullName.Text, Edit_NationalId.Text, null, Edit_ReserveText1.Text);
            }

            // An empty message means the save succeeded and the host is told "OK"; otherwise the
            // control stays open and shows the message.
            sError = Common.GetErrorSaveRequest(resultId, EditRequestDate.Date);
            if (StringMethods.IsNullOrEmpty(sError))
                On_CancelUserControl("OK", e);
            else
                lblErr.Text = sError;
        }

        /// <summary>
        /// Inserts up to two meal rows for the request, one per editor set. A set is skipped when
        /// its count is zero, empty or parses to zero or less through CastInt; for example counts
        /// "3" and "" write only the first row.
        /// </summary>
        public void RequestVisitorSelfInsert(int requestId)
        {
            var numFish = Edit_NumberOfFish1.Text.CastInt();
            if (numFish > 0)
            {
                WorkFlowsDatabase.Instance.RequestVisitorSelf.Insert(requestId, EditTermCode1.SelectedValue.CastInt(), numFish, EditRestCode1.SelectedValue.CastShort(), EditMealCode1.SelectedValue.CastShort());
            }
            numFish = Edit_NumberOfFish2.Text.CastInt();
            if (numFish > 0)
            {
                WorkFlowsDatabase.Instance.RequestVisitorSelf.Insert(requestId, EditTermCode2.SelectedValue.CastInt(), numFish, EditRestCode2.SelectedValue.CastShort(), EditMealCode2.SelectedValue.CastShort());
            }
        }

        /// <summary>
        /// Tells the host to close without saving.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            On_CancelUserControl("Cancel", e);
        }
        /// <summary>
        /// Deletes the current request by RequestId, then raises "Delete" so the host can refresh
        /// or close.
        /// </summary>
        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            MC.RequestDelete(RequestId, this.Page.Request);
            On_CancelUserControl("Delete", e);
        }


        #region Private Method
        /// <summary>
        /// Read from application settings on each access; it turns on the term, restaurant and meal
        /// editors and their loading.
        /// </summary>
        public bool HaveSelf
        {
            get { return ConfigurationHelper.GetApplicationSettingValue<bool>("HaveSelf"); }
        }
        /// <summary>
        /// Read from application settings on each access; it shows or hides the restaurant picker
        /// cells in both meal rows.
        /// </summary>
        public bool IsMultiRest
        {
            get { return ConfigurationHelper.GetApplicationSettingValue<bool>("IsMultiRest"); }
        }
        /// <summary>
        /// Entry point the host calls to prepare the control for a mode. The order matters: the
        /// term and restaurant lists must be bound before ControlBinde, because it selects saved
        /// values with FindByValue, which only finds items that already exist.
        /// </summary>
        public void SettingPage(PageModeEnum pgm)
        {
            lblErr.Text = String.Empty;
            // ---- PageMode -----------
            switch (pgm)
            {
                // Insert starts from cleared editors and has no delete action.
                case PageModeEnum.Insert:
                    BtnDelete.Visible = false;
                    ResetEditors();
                    break;
                default:
                    BtnDelete.Visible = true;
                    break;
            }

            // With no loaded request, both the submitted label and the request date default to
            // today.
            if (CurrentRequest == null)
            {
                lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            }

            trTerm1.Visible = HaveSelf;
            trTerm2.Visible = HaveSelf;
            // The second term row is hidden no matter what HaveSelf says.
            trTerm2.Visible = false;
            tdRestCode1.Visible = IsMultiRest;
            tdRestTitle1.Visible = IsMultiRest;
            tdRestCode2.Visible = IsMultiRest;
            tdRestTitle2.Visible = IsMultiRest;

            // The first meal list depends on the selected restaurant, term and request date, so it
            // is filled after both lookup lists are bound.
            if (HaveSelf)
            {
                LoadEditTerm();
                LoadEditRest();
                FillEditMealCode1();
            }

            ControlBinde();
            // The key includes ClientID, so each instance of this control registers its own script
            // block on the page.
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), (this.ClientID + "Key12"), "SetVisibleTaradod(null); ShowCustomComboBox();", true);
        }

        /// <summary>
        /// Binds both restaurant pickers to the same restaurant table, with RestCode as value and
        /// Title as text.
        /// </summary>
        private void LoadEditRest()
        {
            var dt = WorkFlowsDatabase.Instance.Resturants.GetAll();
            EditRestCode1.DataSource = dt;
            EditRestCode1.DataValueField = "RestCode";
            EditRestCode1.DataTextField = "Title";
            EditRestCode1.DataBind();

            EditRestCode2.DataSource = dt;
            EditRestCode2.DataValueField = "RestCode";
            EditRestCode2.DataTextField = "Title";
            EditRestCode2.DataBind();
        }

        /// <summary>
        /// Binds both term pickers to the active terms, with TermCode as value and TermTitle as
        /// text.
        /// </summary>
        private void LoadEditTerm()
        {
            var dt = WorkFlowsDatabase.Instance.Terms.GetActive();
            EditTermCode1.DataSource = dt;
            EditTermCode1.DataValueField = "TermCode";
            EditTermCode1.DataTextField = "TermTitle";
            EditTermCode1.DataBind();

            EditTermCode2.DataSource = dt;
            EditTermCode2.DataValueField = "TermCode";
            EditTermCode2.DataTextField = "TermTitle";
            EditTermCode2.DataBind();
        }
        /// <summary>
        /// Copies CurrentRequest into the editors when one is loaded, then sets which editors are
        /// enabled and which buttons are visible for PageMode.
        /// </summary>
        private void ControlBinde()
        {
            if (CurrentRequest != null)
            {
                EditRequestDate.DateSelect = ShDate.DateToStr(CurrentRequest.StartDate);
                EditDuration.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.Duration);
                EditStartTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.StartHour.ToString());
                EditEndTime.Text = UtilitiesTools.MakeTimeFormat(CurrentRequest.EndHour.ToString());
                Edit_Description.Text = CurrentRequest.Description;
                var submitDate = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(submitDate);
                // The visitor fields are read back from the same request columns the save methods
                // write them to: national id from DutyTamin, full name from DutyTools, guest count
                // from TransferCost and mobile from Distination.
                Edit_NationalId.Text = CurrentRequest.DutyTamin;
                Edit_FullName.Text = CurrentRequest.DutyTools;
                Edit_GuestCount.Text = CurrentRequest.TransferCost.ToString(CultureInfo.InvariantCulture);
                Edit_Mobile.Text = CurrentRequest.Distination;
                Edit_ReserveText1.Text = CurrentRequest.ReserveText1;


                string er = string.Empty;
                lblParallelApprove.Visible = false;

                // GetTooltip fills er with the parallel approval text and returns a count. The
                // label is shown only when that count is above one.
                int lenApprove = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref er);
                if (lenApprove > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = er;
                    lblParallelApprove.Text = er.Replace("\n", "<br />");
                    // The label grows 15 pixels per line plus one spare line; a count of 3 gives
                    // (3 + 1) * 15 = 60 pixels.
                    lblParallelApprove.Height = Unit.Pixel((lenApprove + 1) * 15);

                }
                // A request that has already been moved up shows a not-editable notice in the
                // error label. The editors are still enabled or disabled only by PageMode below.
                if (CurrentRequest.MoveUpCnt > 0)
                {
                    lblErr.Text = "غیر قابل ویرایش ، ارجاع شده ";
                }
                if (HaveSelf)
                {
                    // Saved meal rows are applied in row order: row 0 fills the first set and row
                    // 1, if present, fills the second. Any further rows are ignored.
                    var dt = WorkFlowsDatabase.Instance.RequestVisitorSelf.GetByRequest(CurrentRequest.RequestId);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // When the saved value is not in the list, FindByValue returns null and
                        // IndexOf gives -1, which leaves the list with no selection.
                        EditTermCode1.SelectedIndex = EditTermCode1.Items.IndexOf(EditTermCode1.Items.FindByValue(dt.Rows[0]["TermCode"].ToString()));
                        Edit_NumberOfFish1.Text = dt.Rows[0]["NumberOfFish"].ToString();
                        EditRestCode1.SelectedIndex = EditRestCode1.Items.IndexOf(EditRestCode1.Items.FindByValue(dt.Rows[0]["RestCode"].ToString()));

                        if (dt.Rows.Count > 1)
                        {
                            EditTermCode2.SelectedIndex = EditTermCode2.Items.IndexOf(EditTermCode2.Items.FindByValue(dt.Rows[1]["TermCode"].ToString()));
                            Edit_NumberOfFish2.Text = dt.Rows[1]["NumberOfFish"].ToString();
                            EditRestCode2.SelectedIndex = EditRestCode2.Items.IndexOf(EditRestCode2.Items.FindByValue(dt.Rows[1]["RestCode"].ToString()));
                        }
                    }
                    else
                    {
                        // Packs the current clock time as hours times 100 plus minutes, so 14:37
                        // becomes 1437, to look up the nearest term.
                        int nTerm = (DateTime.Now.Hour * 100) + DateTime.Now.Minute;
                        var dtRow = WorkFlowsDatabase.Instance.Terms.GetNearestTerm(nTerm);
                        if (dtRow != null)
                        {
                            EditTermCode1.SelectedIndex = EditTermCode1.Items.IndexOf(EditTermCode1.Items.FindByValue(dtRow["TermCode"].ToString()));
                            Edit_NumberOfFish1.Text = "1";
                            EditTermCode1.SelectedIndex = 0;
                        }
                    }
                }
            }
            // ---- PageMode -----------
            switch (PageMode)
            {
                case PageModeEnum.Edit:
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = true;
                    BtnDelete.Visible = true;
                    Edit_Description.Enabled = true;
                    break;
                // ReadOnly disables the main editors and hides all three buttons, so the host must
                // close the control another way.
                case PageModeEnum.ReadOnly:
                    EditDuration.Enabled = false;
                    Edit_Description.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = false;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = false;
                    break;
                // CancelAct locks the form and leaves only the cancel button.
                case PageModeEnum.CancelAct:
                    Edit_Description.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = false;
                    break;
                // Agree locks the form but still allows deletion.
                case PageModeEnum.Agree:
                    Edit_Description.Enabled = false;
                    EditDuration.Enabled = false;
                    EditRequestDate.Enabled = false;
                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = true;
                    break;
                case PageModeEnum.Insert:
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = true;
                    BtnDelete.Visible = false;
                    Edit_Description.Enabled = true;
                    // In Insert mode the submitted label always shows today, even if a request was
                    // loaded.
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();

                    break;
            }
        }


        /// <summary>
        /// Runs only in Insert mode, resetting the date, duration and start time before any binding.
        /// </summary>
        private void ResetEditors()
        {
            EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            EditDuration.Text = "00:00";
            EditStartTime.Text = "00:00";

            lblErr.Text = "";
        }
        /// <summary>
        /// Checks the inputs in order and stops at the first failure: date present, date of length
        /// 10 and valid, start time parses, duration parses, and a description when the visitor
        /// action's workflow needs one. The chosen message is written to lblErr at the end, so it
        /// is blank on success.
        /// </summary>
        private bool BaseValidParam(ref int startTime, ref int endTime, ref int durationTime, ref int empNo)
        {
            string msg = "";
            var result = true;

            if (EditRequestDate.DateSelect == "")
            {
                msg = "تاریخ درخواست را وارد نمایید.";
                result = false;
            }
            else if ((EditRequestDate.DateSelect.Length != 10) || (!ShDate.IsDateValid(EditRequestDate.DateSelect)))
            {
                msg = "تاریخ درخواست را صحیح وارد نمایید.";
                result = false;
            }
            else if (!(UtilitiesTools.TimeTryParse(EditStartTime.Text, ref startTime)))
            {
                msg = "زمان شروع را صحیح وارد نمایید.";
                result = false;
            }
            else if (!(UtilitiesTools.TimeTryParse(EditDuration.Text, ref durationTime)))
            {
                msg = "مدت را صحیح وارد نمایید.";
                result = false;
            }
            else if (string.IsNullOrEmpty(Edit_Description.Text) && MC.GetWCTByAction(ActionEnum.Visitor).NeedDesc)
            {
                msg = "توضیحات درخواست را وارد نمایید";
                result = false;
            }


            // Runs a second parse with TimeSpan. The start time must be strictly after midnight,
            // so "00:00" from ResetEditors is rejected, while a zero duration passes.
            if (result)
            {
                empNo = MC.UserData.EmpNo;
                TimeSpan timeIntervalTime;
                if (!TimeSpan.TryParse(EditDuration.Text, out timeIntervalTime) || timeIntervalTime.TotalMinutes < 0)
                {
                    lblErr.Text = "مدت را صحیح وارد نمایید";
                    return false;
                }
                TimeSpan StartTime;
                if (!TimeSpan.TryParse(EditStartTime.Text, out StartTime) || StartTime.TotalMinutes <= 0)
                {
                    lblErr.Text = "ساعت شروع را صحیح وارد نمایید";
                    return false;
                }
                // Packs the duration as hours followed by the two-digit minutes text, so 2:45
                // becomes 245.
                int _hour = Math.Abs(Convert.ToInt32(timeIntervalTime.Hours));
                _hour = Convert.ToInt32(_hour.ToString() + UtilitiesTools.ConvertToTowDigitNumber(timeIntervalTime.Minutes));
                if (Convert.ToInt32(_hour.ToString()) < 0)
                {
                    lblErr.Text = "مدت نمی تواند منفی باشد";
                    return false;
                }

                // Start plus duration may pass midnight. Starting at 22:00 with 03:00 gives one
                // day and one hour, so the label reads next day and only the hour part goes into
                // the end time.
                var HourRequest = timeIntervalTime.Add(StartTime);
                if (HourRequest.Days > 0)
                {
                    // One day shows the plain next-day text; more days put the day count before
                    // it.
                    if (HourRequest.Days == 1)
                    {
                        lblEndTime.Text = "روز بعد";
                    }
                    else
                    {
                        lblEndTime.Text = HourRequest.Days.ToString() + " روز بعد";
                    }
                }
                else
                {
                    lblEndTime.Text = "";
                }

                // Packs the end time of day as hours followed by two-digit minutes; a start of
                // 08:30 plus 02:45 gives 11:15, which becomes 1115.
                endTime = Convert.ToInt32(HourRequest.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(HourRequest.Minutes));


            }
            // On failures caught by the first checks this writes the message; on success it
            // overwrites any earlier text with an empty string.
            lblErr.Text = msg;
            return result;
        }

        /// <summary>
        /// Changing the first restaurant reloads its meal list, since meals depend on the
        /// restaurant, term and date.
        /// </summary>
        protected void EditRestCode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillEditMealCode1();
        }

        /// <summary>
        /// Loads meals for the first row's restaurant, term and request date. The term value is
        /// read as a short here, while the save path reads it as an int.
        /// </summary>
        private void FillEditMealCode1()
        {
            var dt = WorkFlowsDatabase.Instance.MealOrder.GetAll(EditRestCode1.SelectedValue.CastShort(), EditTermCode1.SelectedValue.CastShort(), EditRequestDate.Date);
            EditMealCode1.DataSource = dt;
            EditMealCode1.DataValueField = "MealCode";
            EditMealCode1.DataTextField = "MealTitle";
            EditMealCode1.DataBind();
        }

        /// <summary>
        /// Changing the first term reloads its meals.
        /// </summary>
        protected void EditTermCode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillEditMealCode1();
        }
        /// <summary>
        /// Changing the second restaurant reloads only the second meal list.
        /// </summary>
        protected void EditRestCode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillEditMealCode2();
        }

        /// <summary>
        /// Loads meals for the second row in the same way as the first. SettingPage does not call
        /// this, so the second list stays empty until the second restaurant or term changes.
        /// </summary>
        private void FillEditMealCode2()
        {
            var dt = WorkFlowsDatabase.Instance.MealOrder.GetAll(EditRestCode2.SelectedValue.CastShort(), EditTermCode2.SelectedValue.CastShort(), EditRequestDate.Date);
            EditMealCode2.DataSource = dt;
            EditMealCode2.DataValueField = "MealCode";
            EditMealCode2.DataTextField = "MealTitle";
            EditMealCode2.DataBind();
        }

        /// <summary>
        /// Changing the second term reloads its meals.
        /// </summary>
        protected void EditTermCode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillEditMealCode2();
        }


        #endregion Private Method

    }
}
