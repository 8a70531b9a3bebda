/*
 * Saves workflow requests under the InOut screen id and TraderalGuarantee action, for one employee
 * or for a group picked in a modal popup. The host calls SettingPage first. SettingPage decides
 * whether the user may pick other employees, and through ControlBinde it fills the editors from
 * CurrentRequest and enables controls for the current PageMode. BtnOk_Click validates the date,
 * the HH:MM start time and the HH:MM duration, derives an HHMM end time, and inserts or updates
 * through MC or WorkFlowsDatabase. When MC.SelectEmp holds employees picked in the popup,
 * BtnOk_Click hands off to SaveGroup instead. Results go back to the host through
 * On_CancelUserControl, and errors go to lblErr.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WorkFlows.Model;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using System.Web.UI.WebControls;

namespace WorkFlows.Web.Employee.UC
{
    public partial class InOutRequest : BaseUCRequest
    {
        /// <summary>
        /// Holds the employees collected from the popup's checkbox list when its OK button is
        /// pressed; that same collection is then handed to MC.SelectEmp.
        /// </summary>
        private ListItemCollection _licEmp = null;
        /// <summary>
        /// Set by SaveGroup only after every field check has passed. BtnOk_Click reads it to decide
        /// whether to drop the group selection.
        /// </summary>
        private bool _groupSaveRan = false;

        /// <summary>
        /// Lets the host read or set the message shown in lblErr.
        /// </summary>
        public string ErrText
        {
            get { return lblErr.Text; }
            set { lblErr.Text = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Registered on every load, partial postbacks included, so the client-side initChosen
            // call runs again after each round trip.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyInOutRequest", "initChosen();", true);
        }

        protected void BtnOk_Click(object sender, EventArgs e)
        {
            // When a group was picked in the popup, the save goes through SaveGroup instead of the
            // single-employee path. Once the group save has passed its validation, the selection is
            // dropped so the next OK press saves only the selected employee.
            if (MC.SelectEmp != null && MC.SelectEmp.Count > 0)
            {
                SaveGroup();
                if (_groupSaveRan)
                {
                    MC.SelectEmp.Clear();
                    MC.SelectEmp = new ListItemCollection();
                }
                return;
            }
            // ValidParam stops at its first failing check and leaves that check's message in
            // lblErr.
            if (!ValidParam()) return;

            int result = 0;
            // Removing the colon turns the HH:MM text into an HHMM integer, e.g. "08:30" becomes
            // 830. Zero (midnight) and anything from 2400 up are rejected.
            int startTime = Convert.ToInt32(EditStartTime.Text.Replace(":", ""));
            if (startTime < 1 || startTime >= 2400)
            {
                lblErr.Text = "ساعت شروع را صحیح وارد نمایید";
                return;
            }
            // Same conversion for the duration, e.g. "01:45" becomes 145. Unlike the start time, a
            // zero duration passes.
            int durTime = Convert.ToInt32(EditDuration.Text.Replace(":", ""));
            if (durTime < 0 || durTime >= 2400)
            {
                lblErr.Text = "مدت را صحیح وارد نمایید";
                return;
            }
            TimeSpan dts;
            // Parsing the same text as a TimeSpan gives the hours and minutes used for the
            // arithmetic below; "01:45" parses as 1 hour 45 minutes.
            if (!TimeSpan.TryParse(EditDuration.Text, out dts) || dts.TotalMinutes < 0)
            {
                lblErr.Text = "مدت را صحیح وارد نمایید";
                return;
            }

            TimeSpan sts;
            // A start of 00:00 fails here as well, because TotalMinutes is 0.
            if (!TimeSpan.TryParse(EditStartTime.Text, out sts) || sts.TotalMinutes <= 0)
            {
                lblErr.Text = "ساعت شروع را صحیح وارد نمایید";
                return;
            }

            string duration;
            // Builds the stored duration by appending the minutes, as returned by
            // ConvertToTowDigitNumber, after the hour count. For 1 h 45 m this gives "1" + "45",
            // and "145" survives the int round trip.
            string endTimeStr = Convert.ToInt32(dts.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(dts.Minutes)).ToString();
            duration = endTimeStr;
            if (Convert.ToInt32(duration) < 0)
            {
                lblErr.Text = "مدت نمی تواند منفی باشد";
                return;
            }

            // End = start + duration, and Days counts how far past midnight it runs. Example:
            // 22:30 + 03:00 = 1.01:30, so Days is 1 and the label is set to the single-day text.
            TimeSpan ets = dts.Add(sts);
            if (ets.Days > 0)
            {
                if (ets.Days == 1)
                    lblEndTime.Text = "روز بعد";
                else
                    lblEndTime.Text = ets.Days.ToString() + " روز بعد";
            }
            else
            {
                lblEndTime.Text = "";
            }
            // Only the time of day is kept, so the overnight example stores 130; how many days
            // later it ends shows only in lblEndTime.
            int endTime = Convert.ToInt32(ets.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(ets.Minutes));

            // Insert creates a new request for CurrentEmpNo. Edit rewrites RequestId with the same
            // values. Any other mode leaves result at 0 before the error lookup.
            if (PageMode == PageModeEnum.Insert)
            {
                result = MC.RequestInsert(CurrentEmpNo, (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.InOut,
                    Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.TraderalGuarantee, EditRequestDate.Date
                    , MC.UserData.EmpNo,
                     (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.Start_RanDouble,
                    duration, null, Edit_Description.Text, startTime, endTime);

            }
            else if (PageMode == PageModeEnum.Edit)
            {

                result = WorkFlowsDatabase.Instance.Requests.Update(RequestId, CurrentEmpNo,
                    (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.InOut,
                    Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.TraderalGuarantee, EditRequestDate.Date
                    , MC.UserData.EmpNo,
                     (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.Start_RanDouble,
                    Edit_Description.Text, startTime, endTime, duration);


            }

            // The numeric result from the insert or update is turned into a message, and an empty
            // or null message counts as success.
            string err = Common.GetErrorSaveRequest(result, EditRequestDate.Date);

            if (!Dalnoro.Common.StringMethods.IsNullOrEmpty(err))
            {
                ShowError(err);
                return;
            }

            // The host is told through the "OK" tag only after a successful save; on error the
            // control stays open with the message.
            On_CancelUserControl("OK", e);


        }
        /// <summary>
        /// Drops both the local and the shared group selection and clears the count tooltip, so the
        /// next OK press is a single-employee save.
        /// </summary>
        protected void BtnCancel_Click(object sender, EventArgs e)
        {
            _licEmp = null;
            MC.SelectEmp = null;
            showModalPopup.ToolTip = "";
            On_CancelUserControl("Cancel", e);
        }

        protected void BtnDelete_Click(object sender, EventArgs e)
        {
            // The "Delete" tag is raised right after the delete call returns; no result from
            // RequestDelete is checked here.
            MC.RequestDelete(RequestId, this.Page.Request);
            On_CancelUserControl("Delete", e);
        }

        protected void btnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (ListItem lic in EditGroupEmpNo.Items)
            {
                lic.Selected = true;
            }
            // The click is a server postback, so the popup is shown again to keep the list open
            // after the selection changes.
            programmaticModalPopup.Show();
        }
        protected void btnRevers_Click(object sender, EventArgs e)
        {
            foreach (ListItem lic in EditGroupEmpNo.Items)
            {
                // Inverts each checkbox, so checked employees become unchecked and the rest become
                // checked.
                lic.Selected = !lic.Selected;
            }
            programmaticModalPopup.Show();
        }

        private void ShowError(string err)
        {
            lblErr.Text = err;
        }


        /// <summary>
        /// Must run before the control is shown: it resets messages, chooses who may act for
        /// others, and binds fields for the given mode. In Insert mode the editors are cleared
        /// first.
        /// </summary>
        public void SettingPage(PageModeEnum pgm)
        {
            lblErr.Text = string.Empty;
            if (pgm == PageModeEnum.Insert)
            {
                BtnDelete.Visible = false;
                ResetEditors();
            }
            else
                BtnDelete.Visible = true;
            // The employee picker and group button start hidden. They are only shown to a manager
            // whose SetNiabati flag is set, or to a clerical user with Secretary access for this
            // action.
            lblEmpNo0.Visible = false;
            EditEmpNo.Visible = false;
            showModalPopup.Visible = false;
            if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            else if (MC.UserData.IsClerical && WorkFlowsDatabase.Instance.WFEmployeeRole.IsAccess(MC.UserData.EmpNo, Dalnoro.SharedConcepts.WorkflowDefinitions.RoleEnumeration.Secretary, Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.TraderalGuarantee))
            {
                lblEmpNo0.Visible = true;
                EditEmpNo.Visible = true;
                LoadEditEmpNo();
                showModalPopup.Visible = true;
            }
            // With no request loaded, both the submitted date and the request date default to
            // today.
            if (CurrentRequest == null)
            {
                lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                EditRequestDate.DateSelect = ShDate.CurrentDateStr();
            }
            ControlBinde();
            // The key includes ClientID so each instance of this control registers its own
            // SetVisibleTaradod call.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), this.ClientID + "Key12", "SetVisibleTaradod(null);", true);
        }

        /// <summary>
        /// Fills the employee drop-down from EmployeeManagers.GetPerson for the current user. If
        /// the user's own number is in that list, it is preselected; otherwise IndexOf gives -1 and
        /// nothing is selected.
        /// </summary>
        private void LoadEditEmpNo()
        {
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.InOut);
            EditEmpNo.DataValueField = "EMP_NO";
            EditEmpNo.DataTextField = "FullName";
            EditEmpNo.DataBind();
            if (MC.UserData.EmpNo > 0)
            {
                EditEmpNo.SelectedIndex = EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(MC.UserData.EmpNo.ToString()));
            }
        }


        /// <summary>
        /// Copies CurrentRequest into the editors when one exists, then sets enabled and visible
        /// state per PageMode.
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

                // The request's employee may be missing from the people the current user can pick,
                // so that employee is added to keep the selection below from landing on -1.
                if (EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()) == null)
                {
                    ListItem lic = new ListItem(CurrentRequest.FullName, CurrentRequest.EmpNo.ToString());
                    EditEmpNo.Items.Add(lic);
                }
                EditEmpNo.SelectedIndex =
                    EditEmpNo.Items.IndexOf(EditEmpNo.Items.FindByValue(CurrentRequest.EmpNo.ToString()));

                DateTime st = Convert.ToDateTime(CurrentRequest.SubmittedDate);
                lbl_SubmittedDate.Text = ShDate.DateToStr(st);

                string tooltip = string.Empty;
                lblParallelApprove.Visible = false;
                // GetTooltip returns a count and fills the tooltip text. The label is shown only
                // when the count is over 1, and its height grows 15 per line, e.g. a count of 3
                // gives (3+1)*15 = 60.
                int ps = WorkFlowsDatabase.Instance.ParallelApprove.GetTooltip(CurrentRequest.RequestId, ref tooltip);
                if (ps > 1)
                {
                    lblParallelApprove.Visible = true;
                    lblParallelApprove.ToolTip = tooltip;
                    lblParallelApprove.Text = tooltip.Replace("\n", "<br />");
                    lblParallelApprove.Height = (ps + 1) * 15;
                }
                // Only sets the message; whether the editors stay enabled is still decided by the
                // switch below.
                if (CurrentRequest.MoveUpCnt > 0)
                {
                    ErrText = "غیر قابل ویرایش ، ارجاع شده ";
                }

            }

            // Each case listed here hides showModalPopup, overriding the visibility SettingPage
            // gave it. ShowOnly also hides Cancel, and ConfirmForAction keeps Delete.
            switch (PageMode)
            {
                case PageModeEnum.Edit:
                    showModalPopup.Visible = false;
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;
                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = true;
                    BtnDelete.Visible = true;
                    EditEmpNo.Enabled = true;
                    Edit_Description.Enabled = true;
                    break;
                case PageModeEnum.ShowOnly:
                    showModalPopup.Visible = false;
                    EditDuration.Enabled = false;
                    Edit_Description.Enabled = false;

                    EditRequestDate.Enabled = false;

                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;

                    BtnCancel.Visible = false;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = false;

                    EditEmpNo.Enabled = false;
                    break;
                case PageModeEnum.ShowHistory:
                    Edit_Description.Enabled = false;
                    showModalPopup.Visible = false;
                    EditDuration.Enabled = false;

                    EditRequestDate.Enabled = false;

                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;

                    BtnCancel.Visible = true;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = false;

                    EditEmpNo.Enabled = false;
                    break;
                case PageModeEnum.ConfirmForAction:
                    Edit_Description.Enabled = false;
                    showModalPopup.Visible = false;
                    EditDuration.Enabled = false;

                    EditRequestDate.Enabled = false;

                    EditStartTime.Enabled = false;
                    EditEndTime.Enabled = false;

                    BtnCancel.Visible = true;
                    BtnOK.Visible = false;
                    BtnDelete.Visible = true;

                    EditEmpNo.Enabled = false;
                    break;
                case PageModeEnum.Insert:
                    showModalPopup.Visible = false;
                    EditDuration.Enabled = true;
                    EditRequestDate.Enabled = true;

                    EditStartTime.Enabled = true;
                    EditEndTime.Enabled = true;
                    BtnCancel.Visible = true;
                    BtnOK.Visible = true;
                    BtnDelete.Visible = false;
                    EditEmpNo.Enabled = true;
                    Edit_Description.Enabled = true;
                    lbl_SubmittedDate.Text = ShDate.CurrentDateStr();
                    break;
            }
        }
        /// <summary>
        /// The end time editor is not cleared here; only the date, duration, start time and error
        /// text are reset.
        /// </summary>
        private void ResetEditors()
        {
            EditRequestDate.DateSelect = ShDate.CurrentDateStr();

            EditDuration.Text = "00:00";
            EditStartTime.Text = "00:00";

            lblErr.Text = "";


        }




        /// <summary>
        /// Checks run in a fixed order, and the first failure sets its message and skips the rest,
        /// so only one error is shown. Required fields come first, then format, then the
        /// description rule, and the database lookup comes last.
        /// </summary>
        private bool ValidParam()
        {
            bool result = true;

            if (EditRequestDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ درخواست را وارد نمایید.";
                result = false;

            }
            else if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                lblErr.Text = "تاریخ درخواست را درست وارد نمایید.";
                result = false;

            }
            else if (EditStartTime.Text.Replace(":", "").Trim() == "")
            {
                lblErr.Text = "زمان شروع را وارد نمایید.";
                result = false;
            }
            else if (!UtilitiesTools.ValidateTime(EditStartTime.Text))
            {
                lblErr.Text = "ساعت شروع را صحیح وارد نمایید.";
                result = false;
            }
            else if (!UtilitiesTools.ValidateTime(EditEndTime.Text))
            {
                lblErr.Text = "ساعت پایان را صحیح وارد نمایید.";
                result = false;
            }
            else if (EditDuration.Text.Replace(":", "").Trim() == "")
            {
                lblErr.Text = "مدت را وارد نمایید.";
                result = false;
            }
            else if (!UtilitiesTools.ValidateTime(EditDuration.Text))
            {
                lblErr.Text = "مدت را صحیح وارد نمایید.";
                result = false;
            }
            else if (string.IsNullOrEmpty(Edit_Description.Text) &&
                MC.GetWCTByAction(Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.TraderalGuarantee).NeedDesc)
            {
                lblErr.Text = "توضیحات درخواست را وارد نمایید";
                result = false;
            }


            else if (WorkFlowsDatabase.Instance.MorMam.GetDataByEmpNo(EditRequestDate.Date, EditRequestDate.Date, CurrentEmpNo) > 0)
            {
                lblErr.Text = "شما در این روز یک درخواست مجوز روزانه دارید ";
                result = false;
            }
            else
            {
                int dd;
                // Mask placeholders are turned into zeros before parsing, e.g. "01:_5" becomes
                // "01:05" and then 105.
                if (!int.TryParse(EditDuration.Text.Replace("_", "0").Replace(":", ""), out dd))
                {
                    lblErr.Text = "مدت زمان را صحیح وارد نمایید";
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts existing DataFile rows for CurrentEmpNo on the request date around the span that
        /// starts at the start time, keeping only statuses from 1 to 299.
        /// </summary>
        private int OverLapTime(int duration)
        {
            short startTime = Convert.ToInt16(EditStartTime.Text.Replace(":", ""));
            short endTime = 0;
            // endTime starts at 0, so for any non-negative start the end comes from
            // ShDate.TimePlus applied to the start and the duration.
            endTime = endTime > startTime ? endTime : (short)ShDate.TimePlus(startTime, duration);
            int cnt = WorkFlowsDatabase.Instance.DataFile.GetDataByDateAndAroundTime(CurrentEmpNo,
                EditRequestDate.Date, startTime, endTime).Count(c => c.Status > 0 && c.Status < 300);
            return cnt;
        }

        /// <summary>
        /// The employee the request is for: the drop-down's selected value when one is selected and
        /// non-empty, otherwise the logged-in user's number.
        /// </summary>
        private int CurrentEmpNo
        {
            get
            {
                if (EditEmpNo.SelectedIndex >= 0 && EditEmpNo.SelectedValue != "")
                {
                    return Convert.ToInt32(EditEmpNo.SelectedValue);
                }
                else return MC.UserData.EmpNo;
            }
        }

        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            // Rebinds the checkbox list from the same EmployeeManagers source as the drop-down,
            // then checks the values of stored items in MC.SelectEmp whose Selected flag is set.
            LoadEditGroupEmpNo();
            if (MC.SelectEmp != null)
            {
                foreach (ListItem lic in MC.SelectEmp)
                {
                    if (lic.Selected)
                    {
                        EditGroupEmpNo.Items.FindByValue(lic.Value).Selected = true;
                    }
                }
            }
            programmaticModalPopup.Show();
        }

        /// <summary>
        /// Handles both popup buttons. The shared selection is cleared first, so a cancel leaves it
        /// empty, and only BtnGroupOk rebuilds it from the checked boxes.
        /// </summary>
        protected void hideModalPopupViaServer_Click(object sender, EventArgs e)
        {
            programmaticModalPopup.Hide();
            if (MC.SelectEmp != null)
            {
                MC.SelectEmp.Clear();
            }
            LinkButton btn = sender as LinkButton;
            if (btn != null)
            {
                if (btn.ID.Equals(BtnGroupOk.ID))
                {
                    if (_licEmp == null)
                        _licEmp = new ListItemCollection();
                    _licEmp.Clear();
                    foreach (ListItem lic in EditGroupEmpNo.Items)
                    {
                        if (lic.Selected)
                        {
                            // The checked item itself is stored, then unchecked so the list starts
                            // blank next time. The tooltip on the group button shows how many were
                            // taken.
                            _licEmp.Add(lic);
                            lic.Selected = false;
                        }
                    }
                    MC.SelectEmp = _licEmp;
                    showModalPopup.ToolTip = "تعداد پرسنل انتخاب شده : " + _licEmp.Count.ToString();
                }
            }
        }
        private void LoadEditGroupEmpNo()
        {
            EditGroupEmpNo.DataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetPerson(MC.UserData.EmpNo, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.InOut);
            EditGroupEmpNo.DataValueField = "EMP_NO";
            EditGroupEmpNo.DataTextField = "FullName";
            EditGroupEmpNo.DataBind();
        }

        /// <summary>
        /// Runs the same start and duration checks as the single save, but uses ValidFirstForGroup
        /// instead of ValidParam. It then saves once per item in MC.SelectEmp and reports a
        /// combined count.
        /// </summary>
        private void SaveGroup()
        {
            if (!ValidFirstForGroup()) { return; }

            int startTime = Convert.ToInt32(EditStartTime.Text.Replace(":", ""));
            if (startTime < 1 || startTime >= 2400)
            {
                lblErr.Text = "ساعت شروع را صحیح وارد نمایید";
                return;
            }
            int durTime = Convert.ToInt32(EditDuration.Text.Replace(":", ""));
            if (durTime < 0 || durTime >= 2400)
            {
                lblErr.Text = "مدت را صحیح وارد نمایید";
                return;
            }
            TimeSpan dts;
            if (!TimeSpan.TryParse(EditDuration.Text, out dts) || dts.TotalMinutes < 0)
            {
                lblErr.Text = "مدت را صحیح وارد نمایید";
                return;
            }

            TimeSpan sts;
            if (!TimeSpan.TryParse(EditStartTime.Text, out sts) || sts.TotalMinutes <= 0)
            {
                lblErr.Text = "ساعت شروع را صحیح وارد نمایید";
                return;
            }

            string duration;
            string endTimeStr = Convert.ToInt32(dts.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(dts.Minutes)).ToString();
            duration = endTimeStr;
            if (Convert.ToInt32(duration) < 0)
            {
                lblErr.Text = "مدت نمی تواند منفی باشد";
                return;
            }

            TimeSpan ets = dts.Add(sts);
            if (ets.Days > 0)
            {
                if (ets.Days == 1)
                    lblEndTime.Text = "روز بعد";
                else
                    lblEndTime.Text = ets.Days.ToString() + " روز بعد";
            }
            else
            {
                lblEndTime.Text = "";
            }
            int endTime = Convert.ToInt32(ets.Hours.ToString() + UtilitiesTools.ConvertToTowDigitNumber(ets.Minutes));
            // Set before the loop, so BtnOk_Click clears the selection even when some or all of
            // the per-employee saves fail.
            _groupSaveRan = true;
            int cnt = 0;
            int errCnt = 0;
            int errEstehCount = 0;

            if (PageMode == PageModeEnum.Insert)
            {
                foreach (ListItem lic in MC.SelectEmp)
                {
                    int curEmp = Convert.ToInt32(lic.Value);
                    // ValidForGroup runs once per selected item, and a failed check counts toward
                    // errCnt without attempting the save.
                    if (ValidForGroup(ref errEstehCount))
                    {
                        int result = MC.RequestInsert(curEmp, (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.InOut,
                                Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.TraderalGuarantee, EditRequestDate.Date
                                , MC.UserData.EmpNo,
                                 (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.Start_RanDouble,
                                duration, null, Edit_Description.Text, startTime, endTime);

                        if (result > 0) cnt++;
                        else errCnt++;
                    }
                    else errCnt++;
                }
            }
            else if (PageMode == PageModeEnum.Edit)
            {
                foreach (ListItem lic in MC.SelectEmp)
                {
                    int curEmp = Convert.ToInt32(lic.Value);
                    if (ValidForGroup(ref errEstehCount))
                    {
                        // In Edit mode every selected employee is written to the same RequestId,
                        // each call passing that item's employee number.
                        int result = WorkFlowsDatabase.Instance.Requests.Update(RequestId, curEmp,
                        (short)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.InOut,
                        Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ActionEnum.TraderalGuarantee, EditRequestDate.Date
                        , MC.UserData.EmpNo,
                         (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WF.ScreenId.Start_RanDouble,
                        Edit_Description.Text, startTime, endTime, duration);

                        if (result > 0) cnt++;
                        else errCnt++;
                    }
                    else errCnt++;
                }
            }
            // Builds one summary, e.g. 3 selected with 2 saved gives the success line with 2, a
            // line break, then the failure line with 1. It goes to lblErr through ShowError.
            string sucStr = (cnt <= 0 ? "" : cnt.ToString() + " درخواست با موفقیت ثبت شد<br />");
            if (errCnt > 0)
            {
                sucStr += errCnt.ToString() + " درخواست ناموفق ثبت شد.";
            }
            ShowError(sucStr);
        }
        /// <summary>
        /// Returns false and increments errEstehCount when the duration text is not numeric.
        /// Outside Edit mode it also fails on a MorMam entry for the day or an overlap from
        /// OverLapTime, and in Edit mode when MorMam.IsAccessWithReamin refuses the duration. The
        /// MorMam checks and OverLapTime use CurrentEmpNo.
        /// </summary>
        private bool ValidForGroup(ref int errEstehCount)
        {
            bool result = true;
            int dd;
            if (int.TryParse(EditDuration.Text.Replace("_", "0").Replace(":", ""), out dd))
            {
                if (PageMode != PageModeEnum.Edit)
                {
                    if (WorkFlowsDatabase.Instance.MorMam.GetDataByEmpNo(EditRequestDate.Date, EditRequestDate.Date, CurrentEmpNo) > 0)
                    {
                        errEstehCount++;
                        result = false;
                    }
                    else
                    {
                        if (OverLapTime(dd) > 0)
                        {
                            errEstehCount++;
                            result = false;
                        }
                    }
                }
                else
                {
                    string erstr;
                    if (!WorkFlowsDatabase.Instance.MorMam.IsAccessWithReamin(CurrentEmpNo, EditRequestDate.Date, null, out erstr, dd))
                    {
                        errEstehCount++;
                        result = false;
                    }
                }
            }
            else
            {
                errEstehCount++;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Repeats only the first three checks of ValidParam (the date is present, the date is well
        /// formed, and the start time is present), each with the same message.
        /// </summary>
        private bool ValidFirstForGroup()
        {
            bool result = true;

            if (EditRequestDate.DateSelect == "")
            {
                lblErr.Text = "تاریخ درخواست را وارد نمایید.";
                result = false;

            }
            else if (EditRequestDate.DateSelect.Length != 10 || !ShDate.IsDateValid(EditRequestDate.DateSelect))
            {
                lblErr.Text = "تاریخ درخواست را درست وارد نمایید.";
                result = false;

            }
            else if (EditStartTime.Text.Replace(":", "").Trim() == "")
            {
                lblErr.Text = "زمان شروع را وارد نمایید.";
                result = false;
            }
            return result;
        }
    }
}
