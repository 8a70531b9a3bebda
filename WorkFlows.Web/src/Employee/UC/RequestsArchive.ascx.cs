/*
 * Shows an employee's archived workflow requests in a filterable grid and opens a selected
 * request, its manager reviews or its approval flow in a popup placeholder. Page_Load sets the
 * date range and role-based visibility once. FillData turns the filter controls into a row filter,
 * and the grid then asks GrdRequestArchive_DataSourceRequested for rows by employee, date range
 * and acceptance status. RowDataBound formats each row and sets its revoke button for the current
 * revoke state. Popups are loaded controls kept in PH_Container, so SetUc runs on every request
 * and may add the request viewer again for the current RequestId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using MD.PersianDateTime;
using WorkFlows.Model;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace WorkFlows.Web.Employee.UC
{
    public class RequestsArchive : BaseUCRequest
    {
        /// <summary>
        /// Indexes into GrdRequestArchive.Columns, so they must follow the column order declared in
        /// the grid markup; indexes 0, 7 and 11 are not named here.
        /// </summary>
        private const int EmployeeNameCol = 1;
        private const int TitleCol = 2;
        private const int StartDateCol = 3;
        private const int StartHourCol = 4;
        private const int DurationCol = 5;
        private const int DescriptionCol = 6;
        private const int IsApprovedCol = 8;
        private const int ApprovedDateCol = 9;
        private const int EbtalCol = 10;
        private const int NazarModirCol = 12;

        protected HtmlGenericControl PnlprogrammaticPopup;
        protected Label LblDesc;
        protected PlaceHolder PH_Container;
        protected Label lblTitle;
        protected HtmlTableRow trManager;
        protected Label lblChangeView;
        protected DropDownList EditChangeView;
        protected Label lblManagerList;
        protected DropDownList EditEmpNo;
        protected DropDownList EditOperation;
        protected Label lblStatus;
        protected DropDownList EditStatus;
        protected RadioButtonList rbIsDay;
        protected WorkFlows.Web.UC.DatePicker EditFromDate;
        protected WorkFlows.Web.UC.DatePicker EditToDate;
        protected ImageButton BtnSearch;
        protected Button BtnShowChart;
        protected WorkFlows.Tools.Component.GridViewEx GrdRequestArchive;

        public string AlertStr { get; set; }

        /// <summary>
        /// Reads the ISB query value as a number, then as a boolean: "1" gives true and "0" gives
        /// false. A missing value converts to 0 and gives false. A non-numeric value throws, and
        /// the user is redirected to the referring page or to Default.aspx.
        /// </summary>
        public bool IsEbtal
        {
            get
            {
                try
                {
                    return Convert.ToBoolean(Convert.ToInt16(Request.QueryString["ISB"]));
                }
                catch
                {
                    Response.Redirect(Request.UrlReferrer != null ? Request.UrlReferrer.ToString() : "~/Default.aspx");
                    return false;
                }
            }
        }

        /// <summary>
        /// The first load sets defaults and binds the grid. Later postbacks keep control state, and
        /// a postback whose first parameter names btnClose only hides the popup. SetUc runs on both
        /// paths.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The default search window runs from one year before now to one year after now.
                EditFromDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddYears(-1));
                EditToDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddYears(+1));
                EditFromDate.IsNotAutoPostBack = true;
                EditToDate.IsNotAutoPostBack = true;


                // Managers allowed to act for others get the manager list and the view switch.
                // Clerical users get only the view switch. Everyone else sees only their own
                // requests, so the manager row and the employee-name column are hidden.
                if (MC.UserData.IsManager && MC.UserData.Manager.SetNiabati)
                {
                    EditEmpNo.Visible = true;
                    lblManagerList.Visible = true;
                    EditChangeView.Visible = true;
                    lblChangeView.Visible = true;
                    LoadEditEmpNo();
                }
                else if (MC.UserData.IsClerical)
                {
                    EditEmpNo.Visible = false;
                    lblManagerList.Visible = false;
                    lblChangeView.Visible = true;
                    EditChangeView.Visible = true;
                }
                else
                {
                    EditEmpNo.Visible = false;
                    lblManagerList.Visible = false;
                    lblChangeView.Visible = false;
                    EditChangeView.Visible = false;
                    trManager.Visible = false;
                    GrdRequestArchive.Columns[EmployeeNameCol].Visible = false;
                }

                // In revoke mode the status filter is hidden but forced to index 1, and the revoke
                // column is shown so each row can carry a revoke button.
                if (IsEbtal)
                {
                    EditStatus.Visible = false;
                    lblStatus.Visible = false;
                    GrdRequestArchive.Columns[EbtalCol].Visible = true;
                    EditStatus.SelectedIndex = 1;
                }
                else
                    GrdRequestArchive.Columns[EbtalCol].Visible = false;

                // Operations must be bound before FillData, because FillData reads EditOperation's
                // selected value to build the filter.
                FillEditOperation();
                FillData();
            }

            else if (Page.Request.Params[0].Contains("btnClose"))
            {
                ShowModal(false);
            }

            SetUc();
        }

        /// <summary>
        /// Finds the control that caused the postback. It tries __EVENTTARGET first, then the
        /// script manager's async value of the form "panel|control", using the last segment. If
        /// neither is set, it scans form keys, mapping the "$BtnOk.x" and "$BtnFlow.x" coordinate
        /// keys that image buttons post onto the control ID, and returns the first key that
        /// resolves to an ImageButton. If the scan finds no such key, or anything throws, it
        /// returns null.
        /// </summary>
        public Control GetPostBackControl(out string expression)
        {
            expression = Page.Request.Params.Get("__EVENTTARGET");
            if ((expression != null) && (expression != string.Empty))
            {
                return Page.FindControl(expression);
            }
            expression = Page.Request.Params.Get("ctl00$ScriptManager1");
            if ((expression != null) && (expression != string.Empty))
            {
                string[] aa = expression.Split(new[] { '|' });
                return Page.FindControl(aa.Last());
            }

            try
            {
                foreach (var tt in Page.Request.Form)
                {
                    if (null != tt)
                    {
                        expression = tt.ToString().Replace("$BtnOk.x", "$BtnOk").Replace("$BtnFlow.x", "$BtnFlow");
                        Control c = Page.FindControl(expression);
                        if (c is ImageButton)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        #region Use Control

        private void SetUc()
        {
            // After a fruitless form scan, the out value holds the last form key examined, so it
            // can be non-empty even when no control was found.
            Control panelControl = GetPostBackControl(out string action);

            // Only a postback with an action string that resolves to no control falls through to
            // rebuild the request viewer. A postback from a known control returns here and leaves
            // the popup to that control's own handler.
            if (string.IsNullOrEmpty(action) || (panelControl != null))
                return;


            // Close or cancel actions only hide the popup; the placeholder is not refilled.
            if (action.Contains("btnClose") || action.Contains("BtnCancel"))
            {
                ShowModal(false);
                return;
            }

            // Loaded controls are not recreated by ASP.NET between requests, so the viewer is
            // added again for the current RequestId to keep its state and events alive.
            AddUserControl();
        }

        /// <summary>
        /// Loads the request by RequestId and, if it exists, shows the popup and loads the
        /// read-only viewer that matches the request's action. If no request is found, nothing
        /// changes.
        /// </summary>
        private void AddUserControl()
        {
            CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId);

            if (null != CurrentRequest)
            {
                ShowModal(true);
                const PageModeEnum Mode = PageModeEnum.View;

                // Clearing first keeps at most one viewer in the placeholder when this runs again
                // on a postback.
                PH_Container.Controls.Clear();

                switch (ActionHelper.GetAction(CurrentRequest))
                {
                    #region ActionEnum

                    // Each branch loads the viewer, gives it an ID ending in RequestId so it
                    // matches across postbacks, passes the request in View mode, and hooks its
                    // cancel event before adding it.
                    case DalnoroDefinitions.WF.ActionEnum.InOutCorrection:
                        var ucInOutCorrectionRequest = (InOutCorrectionRequest)LoadControl("~/Employee/UC/InOutCorrectionRequest.ascx");
                        ucInOutCorrectionRequest.ID = "ucInOutCorrectionRequest" + RequestId;
                        ucInOutCorrectionRequest.CurrentRequest = CurrentRequest;
                        ucInOutCorrectionRequest.PageMode = Mode;
                        ucInOutCorrectionRequest.RequestId = RequestId;
                        ucInOutCorrectionRequest.SettingPage(Mode);
                        ucInOutCorrectionRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucInOutCorrectionRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.InOutTypeCorrectionRequest:
                        var ucInOutTypeCorrectionRequest = (InOutTypeCorrectionRequest)LoadControl("~/Employee/UC/InOutTypeCorrectionRequest.ascx");
                        ucInOutTypeCorrectionRequest.ID = "ucInOutTypeCorrectionRequest" + RequestId;
                        ucInOutTypeCorrectionRequest.CurrentRequest = CurrentRequest;
                        ucInOutTypeCorrectionRequest.PageMode = Mode;
                        ucInOutTypeCorrectionRequest.RequestId = RequestId;
                        ucInOutTypeCorrectionRequest.SettingPage(Mode);
                        ucInOutTypeCorrectionRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucInOutTypeCorrectionRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.LeaveAddition:
                        var ucLeaveAdditionRequest = (LeaveAdditionRequest)LoadControl("~/Employee/UC/LeaveAdditionRequest.ascx");
                        ucLeaveAdditionRequest.ID = "ucLeaveAdditionRequest" + RequestId;
                        ucLeaveAdditionRequest.CurrentRequest = CurrentRequest;
                        ucLeaveAdditionRequest.PageMode = Mode;
                        ucLeaveAdditionRequest.RequestId = RequestId;
                        ucLeaveAdditionRequest.SettingPage(Mode);
                        ucLeaveAdditionRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucLeaveAdditionRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.OverTime:
                        var ucOvertimeRequest = (OvertimeRequest)LoadControl("~/Employee/UC/OvertimeRequest.ascx");
                        ucOvertimeRequest.ID = "ucOvertimeRequest" + RequestId;
                        ucOvertimeRequest.CurrentRequest = CurrentRequest;
                        ucOvertimeRequest.PageMode = Mode;
                        ucOvertimeRequest.RequestId = RequestId;
                        ucOvertimeRequest.SettingPage(Mode);
                        ucOvertimeRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucOvertimeRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.ShiftReplace:
                        var ucShiftReplaceRequest = (ShiftReplaceRequest)LoadControl("~/Employee/UC/ShiftReplaceRequest.ascx");
                        ucShiftReplaceRequest.ID = "ucShiftReplaceRequest" + RequestId;
                        ucShiftReplaceRequest.CurrentRequest = CurrentRequest;
                        ucShiftReplaceRequest.PageMode = Mode;
                        ucShiftReplaceRequest.RequestId = RequestId;
                        ucShiftReplaceRequest.SettingPage(Mode);
                        ucShiftReplaceRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucShiftReplaceRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.ForgottenInOut:
                        var ucForgottenInOutRequest = (ForgottenInOutRequest)LoadControl("~/Employee/UC/ForgottenInOutRequest.ascx");
                        ucForgottenInOutRequest.ID = "ucForgottenInOutRequest" + RequestId;
                        ucForgottenInOutRequest.CurrentRequest = CurrentRequest;
                        ucForgottenInOutRequest.PageMode = Mode;
                        ucForgottenInOutRequest.RequestId = RequestId;
                        ucForgottenInOutRequest.SettingPage(Mode);
                        ucForgottenInOutRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucForgottenInOutRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.DailyDuty:
                        var ucDailyDuty = (DailyDuty)LoadControl("~/Employee/UC/DailyDuty.ascx");
                        ucDailyDuty.ID = "ucDailyDuty" + RequestId;
                        ucDailyDuty.CurrentRequest = CurrentRequest;
                        ucDailyDuty.PageMode = Mode;
                        ucDailyDuty.RequestId = RequestId;
                        ucDailyDuty.SettingPage(Mode);
                        ucDailyDuty.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucDailyDuty);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.DailyRequest:
                        var ucDailyRequest = (DailyRequest)LoadControl("~/Employee/UC/DailyRequest.ascx");
                        ucDailyRequest.ID = "ucDailyRequest" + RequestId;
                        ucDailyRequest.CurrentRequest = CurrentRequest;
                        ucDailyRequest.PageMode = Mode;
                        ucDailyRequest.RequestId = RequestId;
                        ucDailyRequest.SettingPage(Mode);
                        ucDailyRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucDailyRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.TimeDuty:
                        var ucTimeDuty = (TimeDuty)LoadControl("~/Employee/UC/TimeDuty.ascx");
                        ucTimeDuty.ID = "ucTimeDuty" + RequestId;
                        ucTimeDuty.CurrentRequest = CurrentRequest;
                        ucTimeDuty.PageMode = Mode;
                        ucTimeDuty.RequestId = RequestId;
                        ucTimeDuty.SettingPage(Mode);
                        ucTimeDuty.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucTimeDuty);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.TimeLeave:
                        var ucTimeLeave = (TimeLeave)LoadControl("~/Employee/UC/TimeLeave.ascx");
                        ucTimeLeave.ID = "ucTimeLeave" + RequestId;
                        ucTimeLeave.CurrentRequest = CurrentRequest;
                        ucTimeLeave.PageMode = Mode;
                        ucTimeLeave.RequestId = RequestId;
                        ucTimeLeave.SettingPage(Mode);
                        ucTimeLeave.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucTimeLeave);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.InOutRequest:
                        var ucInOutRequest = (InOutRequest)LoadControl("~/Employee/UC/InOutRequest.ascx");
                        ucInOutRequest.ID = "ucInOutRequest" + RequestId;
                        ucInOutRequest.CurrentRequest = CurrentRequest;
                        ucInOutRequest.PageMode = Mode;
                        ucInOutRequest.RequestId = RequestId;
                        ucInOutRequest.SettingPage(Mode);
                        ucInOutRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucInOutRequest);
                        break;

                    case DalnoroDefinitions.WF.ActionEnum.Visitor:
                        var ucVisitorRequest = (VisitorRequest)LoadControl("~/Employee/UC/VisitorRequest.ascx");
                        ucVisitorRequest.ID = "ucVisitorRequest" + RequestId;
                        ucVisitorRequest.CurrentRequest = CurrentRequest;
                        ucVisitorRequest.PageMode = Mode;
                        ucVisitorRequest.RequestId = RequestId;
                        ucVisitorRequest.SettingPage(Mode);
                        ucVisitorRequest.CancelUserControl += UC_CancelUserControl;
                        PH_Container.Controls.Add(ucVisitorRequest);
                        break;

                        #endregion ActionEnum
                }

                // An action with no matching case leaves the placeholder empty. The popup is still
                // shown because ShowModal(true) ran above.
                if (PH_Container.Controls.Count > 0)
                    GrdRequestArchive.Enabled = false;
            }
        }
        /// <summary>
        /// Closing the manager-review popup only empties and hides it; the grid is not rebound.
        /// </summary>
        private void RUSM_CancelUserControl(object sender, EventArgs e)
        {
            PH_Container.Controls.Clear();
            ShowModal(false);
        }
        /// <summary>
        /// Closes a request viewer or flow popup. The grid is rebound only when the sender signals
        /// a delete, so a deleted request drops out of the list.
        /// </summary>
        private void UC_CancelUserControl(object sender, EventArgs e)
        {
            PH_Container.Controls.Clear();
            ShowModal(false);

            // Covers senders whose string form is the delete caption in either language, and
            // below, a Button whose text is the Persian delete caption.
            if (sender.ToString().Equals("حذف") || sender.ToString().Equals("Delete"))
                GrdRequestArchive.BindDataSource();

            if (sender is Button btn && btn.Text is "حذف")
                GrdRequestArchive.BindDataSource();
        }

        /// <summary>
        /// Shows the manager reviews for RequestId using this control's own PageMode rather than
        /// forcing View.
        /// </summary>
        private void ShowManagerIdea()
        {
            ShowModal(true);

            var ucShowManagerIdea = (ShowManagerIdea)LoadControl("~/Employee/UC/ShowManagerIdea.ascx");
            ucShowManagerIdea.ID = "ucShowManagerIdea" + RequestId;
            ucShowManagerIdea.PageMode = PageMode;
            ucShowManagerIdea.RequestId = RequestId;
            ucShowManagerIdea.CancelUserControl += RUSM_CancelUserControl;
            PH_Container.Controls.Add(ucShowManagerIdea);
        }

        /// <summary>
        /// Shows the approval flow for RequestId. The control is added to the placeholder before
        /// CreateFlow builds its content.
        /// </summary>
        private void ShowFlowControl()
        {
            ShowModal(true);

            var ucShowFlow = (ShowFlow)LoadControl("~/Employee/UC/ShowFlow.ascx");

            // This ID uses only a "uc" prefix, unlike the viewers in AddUserControl, which use a
            // type-specific prefix.
            ucShowFlow.ID = "uc" + RequestId;
            ucShowFlow.PageMode = PageMode;
            ucShowFlow.RequestId = RequestId;
            PH_Container.Controls.Add(ucShowFlow);
            ucShowFlow.CreateFlow(RequestId);
            ucShowFlow.CancelUserControl += UC_CancelUserControl;
        }
        #endregion

        /// <summary>
        /// Supplies the grid's rows whenever it binds. It also hides the popup, so any rebind
        /// closes an open viewer.
        /// </summary>
        protected void GrdRequestArchive_DataSourceRequested(out DataTable dataSource)
        {
            ShowModal(false);
            short? acceptCode = null;
            // Status values map to accept codes: "1" to 1, "2" to 0 and "3" to 2. Any other value
            // leaves the code null, which passes no status filter to the query.
            switch (EditStatus.SelectedValue)
            {
                case "1":
                    acceptCode = 1;
                    break;

                case "2":
                    acceptCode = 0;
                    break;

                case "3":
                    acceptCode = 2;
                    break;
            }
            // Defaults to the current user's own number. A manager who picks an entry past index 0
            // in EditEmpNo loads that entry's value instead.
            var empNo = MC.UserData.EmpNo;
            if (MC.UserData.IsManager && EditEmpNo.SelectedIndex > 0)
            {
                empNo = Convert.ToInt32(EditEmpNo.SelectedValue);
            }
            dataSource = WorkFlowsDatabase.Instance.Requests.GetDataByEmployeeNumber(empNo, EditFromDate.Date, EditToDate.Date, acceptCode);
        }

        /// <summary>
        /// The button's CommandArgument carries the row's request ID, which becomes RequestId
        /// before the viewer is loaded.
        /// </summary>
        protected void BtnOk_Click(object sender, EventArgs e)
        {
            if (sender is Button x)
            {
                RequestId = x.CommandArgument.CastInt();
                AddUserControl();
            }
        }

        protected void BtnShowIdea_Click(object sender, EventArgs e)
        {
            if (sender is Button x)
            {
                RequestId = x.CommandArgument.CastInt();
                ShowManagerIdea();
            }
        }

        /// <summary>
        /// Formats each row. The manager-review column is hidden at the header, and a data row that
        /// has reviews shows it again. The header binds before the data rows, so the column stays
        /// visible if any row has a review.
        /// </summary>
        protected void GrdRequestArchive_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GrdRequestArchive.Columns[NazarModirCol].Visible = false;
                return;
            }

            // The cell-count guard skips rows with fewer than seven cells, so the column indexes
            // used below are valid.
            if (e.Row.RowType == DataControlRowType.DataRow && (e.Row.DataItem != null) && (e.Row.Cells.Count > 6))
            {
                if (!(e.Row.DataItem is DataRowView row))
                {
                    return;
                }
                var startDate = row["StartDate"].CastDateTimeNullable();

                // Adds the employee number after the name, for example "name - 1234".
                e.Row.Cells[EmployeeNameCol].Text += $" - {row["Emp_No"]}";

                e.Row.Cells[StartDateCol].Attributes.Add("dir", "rtl");
                // The start date is shown in the Persian calendar as the long weekday name
                // followed by the short date, in a right-to-left cell.
                var day = startDate.Value.ToPersian();
                e.Row.Cells[StartDateCol].Text = day.GetLongDayOfWeekName + " " + day.ToShortDateString();


                // When a row has no reviews, its own review button is hidden; the button is
                // expected at index 1 of the cell's controls.
                if (row["ReviewsCount"].ToString() is "0")
                {
                    if (e.Row.Cells[NazarModirCol].Controls[1] is Button btnShowManagerIdea)
                        btnShowManagerIdea.Visible = false;
                }
                else
                {
                    GrdRequestArchive.Columns[NazarModirCol].Visible = true;
                }

                // Rows with accept code 22 are shown struck through.
                if ((row["AcceptCode"] is not DBNull) && Convert.ToInt16(row["AcceptCode"]) is 22)
                {
                    e.Row.Style.Add("text-decoration", "line-through");
                }

                // A row that starts before MC.StartDate and has no final approval is shown in red,
                // with a tooltip on the title and date cells.
                if ((MC.StartDate != null) && startDate < MC.StartDate && row["IsFinalApproved"] is DBNull)
                {
                    e.Row.ForeColor = Color.Red;
                    e.Row.Cells[TitleCol].ToolTip = "تاریخ گذشته";
                    e.Row.Cells[StartDateCol].ToolTip = "تاریخ گذشته";
                }

                // Long descriptions are shortened and the full text moves to the tooltip. For
                // example, a 60-character description shows its first 45 characters plus " ...",
                // which is 49 characters.
                if (e.Row.Cells[DescriptionCol].Text.Length > 50)
                {
                    e.Row.Cells[DescriptionCol].ToolTip = e.Row.Cells[DescriptionCol].Text;

                    e.Row.Cells[DescriptionCol].Text = e.Row.Cells[DescriptionCol].Text.Substring(0, 45) + " ...";
                }

                // The revoke controls are set only in revoke mode. A row without both the button
                // and the label stops formatting here, so the approval date, hour, title and
                // duration cells below are left unset.
                if (GrdRequestArchive.Columns[EbtalCol].Visible)
                {

                    if (e.Row.Cells[EbtalCol].FindControl("BtnRevoke") is not Button btnRevoke)
                    {
                        return;
                    }
                    if (e.Row.Cells[EbtalCol].FindControl("lblRevoke") is not Label lblRevoke)
                    {
                        return;
                    }
                    // The tooltip is cleared first because only the pending-revoke state sets one.
                    btnRevoke.ToolTip ="";
                    short.TryParse(row["AcceptCode"].ToString(), out var acceptCode);
                    // While a revoke is pending, the button becomes a cancel action with command
                    // CancleRevoke, which BtnRevoke_Click routes to resetting the accept code.
                    if (acceptCode == (int)DalnoroDefinitions.WF.AcceptCodeEnum.OnRevoking)
                    {
                        btnRevoke.ToolTip = "برای انصراف از درخواست دکمه را فشار دهید";
                        btnRevoke.Text = "منتظر تایید درخواست ابطال";
                        // The format call renders onclick="javascript:return
                        // TConfirm(this,'message');", so the client-side TConfirm result decides
                        // whether the postback goes ahead.
                        btnRevoke.Attributes.Add("onclick", string.Format("javascript:return {0},'{1}');", "TConfirm(this", "آیا با انصراف از درخواست ابطال موافقید؟"));
                        btnRevoke.CommandName = "CancleRevoke";
                        lblRevoke.Visible = false;
                    }
                    else if (acceptCode == (int)DalnoroDefinitions.WF.AcceptCodeEnum.Revoke)
                    {
                        btnRevoke.Visible = false;
                        lblRevoke.Text = "ابطال شده";
                    }
                    else if (acceptCode == (int)DalnoroDefinitions.WF.AcceptCodeEnum.RejectRevoke)
                    {
                        lblRevoke.Text = "درخواست ابطال تایید نشد";
                        btnRevoke.Text = "درخواست مجدد ابطال";
                        btnRevoke.Attributes.Add("onclick", string.Format("javascript:return {0},'{1}');", "TConfirm(this", "وضعیت درخواست ابطال شما رد شده می باشد. آیا با ثبت درخواست مجدد ابطال موافقید؟"));
                        btnRevoke.CommandName = "OnRevoking";
                    }
                    else
                    {
                        lblRevoke.Visible = false;
                        btnRevoke.Attributes.Add("onclick", string.Format("javascript:return {0},'{1}');", "TConfirm(this", "آیا با ثبت درخواست ابطال موافقید؟"));
                        btnRevoke.CommandName = "OnRevoking";
                    }
                }



                e.Row.Cells[ApprovedDateCol].Attributes.Add("dir", "rtl");
                var approvalDate = row["ApprovalDate"].CastDateTimeNullable();
                if (approvalDate != null)
                {
                    // A non-breaking space keeps the day name on the same line as the date.
                    const char hSpace = '\u00A0';
                    PersianDateTime day1 = approvalDate.Value.ToPersian();
                    // Shows the day name, five characters of the short date starting at index 5,
                    // and the time as HH:mm. The tooltip keeps the full short date.
                    e.Row.Cells[ApprovedDateCol].Text =
                        day1.ToPersianDayName() + hSpace +
                        day1.ToShortDateString().Substring(5, 5) +
                        " " +
                        day1.ToString("HH:mm");
                    e.Row.Cells[ApprovedDateCol].ToolTip = day1.ToShortDateString();
                }

                // GetDuration is given the row before its Duration value is copied into the cell
                // below, so a value it writes into the row is what the cell shows.
                RequestHelper.GetDuration(row);

                e.Row.Cells[StartHourCol].Text = row["StartHour"].ToString();
                e.Row.Cells[TitleCol].Text = row["TITLE"].ToString();
                e.Row.Cells[DurationCol].Text = row["Duration"].ToString();
            }
        }

        protected void EditStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillData();
        }

        protected void EditOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// Changing the employee only rebinds with the existing filter; the data source handler
        /// picks up the new selection.
        /// </summary>
        protected void EditEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GrdRequestArchive.BindDataSource();
        }

        protected void EditChangeView_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillData();
        }

        protected void BtnSearch_Click(object sender, ImageClickEventArgs e)
        {
            FillData();
        }

        protected void BtnFlow_Click(object sender, EventArgs e)
        {
            if (sender is ImageButton tb)
            {
                RequestId = tb.CommandArgument.CastInt();
                ShowFlowControl();
            }
        }
        /// <summary>
        /// Changes a request's revoke state from its row button. A positive CommandArgument is
        /// stored on the grid's attributes. A non-positive one falls back to the ID stored earlier.
        /// </summary>
        protected void BtnRevoke_Click(object sender, EventArgs e)
        {
            var result = 0;
            if (sender is Button tb)
            {
                RequestId = tb.CommandArgument.CastInt();
                if (RequestId > 0)
                    GrdRequestArchive.Attributes.Add("RequestId", RequestId.ToString(CultureInfo.InvariantCulture));
                else if ((RequestId < 1) && ( GrdRequestArchive.Attributes["RequestId"] != ""))
                    RequestId =Convert.ToInt32(GrdRequestArchive.Attributes["RequestId"]);

                CurrentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(RequestId);
                // CancleRevoke resets the accept code to NothingDetermined, and OnRevoking sets it
                // to OnRevoking. A state history entry is inserted only when the update returns a
                // positive count.
                if (tb.CommandName.Contains ("CancleRevoke"))
                {
                    result = WorkFlowsDatabase.Instance.Requests.UpdateAcceptCode(RequestId, DalnoroDefinitions.WF.AcceptCodeEnum.NothingDetermined, CurrentRequest.EmpNo);
                    if ( result > 0)
                        WorkFlowsDatabase.Instance.RequestState.Insert(RequestId, DalnoroDefinitions.WF.AcceptCodeEnum.CancleRevoke, CurrentRequest.EmpNo);
                }
                else if (tb.CommandName.Contains ("OnRevoking"))
                {
                    result = WorkFlowsDatabase.Instance.Requests.UpdateAcceptCode(RequestId, DalnoroDefinitions.WF.AcceptCodeEnum.OnRevoking, CurrentRequest.EmpNo);
                    if (result > 0)
                        WorkFlowsDatabase.Instance.RequestState.Insert(RequestId, DalnoroDefinitions.WF.AcceptCodeEnum.OnRevoking, CurrentRequest.EmpNo);
                }
            }
            // The grid is rebound whatever the outcome, so the row's revoke state is shown again.
            FillData();
            // A negative result from the update shows an alert saying the user has no manager and
            // may not revoke.
            if ( result < 0)
            {
                ShowAlert("مدیری برای شما وجود ندارد.\\n مجاز به ابطال نمی باشید");
            }
        }
        /// <summary>
        /// Builds a DataView row filter from the operation, day-type and view controls, joined with
        /// " and ", then rebinds the grid and shows the row count in the title. For example,
        /// operation 3, day type 1, view index 2 and user 100 give "OperationsID =3 and IsDay =1
        /// and EMP_NO=100".
        /// </summary>
        private void FillData()
        {
            var filter = "";
            if (IsEbtal)
                GrdRequestArchive.Columns[IsApprovedCol].Visible = false;

            // The approval-date column is shown only when the status value is 1, which the data
            // source maps to accept code 1.
            GrdRequestArchive.Columns[ApprovedDateCol].Visible = false;
            if (( EditStatus.SelectedIndex > -1 ) && (Convert.ToInt16(EditStatus.SelectedValue) is 1))
                GrdRequestArchive.Columns[ApprovedDateCol].Visible = true;

            // Operation value "0" is the inserted all-operations entry and adds no filter.
            if (EditOperation.SelectedItem != null && EditOperation.SelectedValue != "0")
            {
                if (filter != "")
                    filter += " and ";

                // Operation 1 also includes rows with ActionId 13 and Card_No 5.
                if (EditOperation.SelectedValue == "1")
                    filter += "(OperationsID =" + EditOperation.SelectedValue + " OR (ActionId=13 AND Card_No=5))";
                else
                    filter += "OperationsID =" + EditOperation.SelectedValue;
            }

            // A day-type value of "2" adds no filter; any other selected value is compared with
            // IsDay.
            if (rbIsDay.SelectedItem != null && rbIsDay.SelectedValue != "2")
            {
                if (filter != "")
                    filter += " and ";
                filter += "IsDay =" + rbIsDay.SelectedValue;
            }


            // View index 1 keeps other employees' requests, index 2 keeps only the user's own, and
            // index 0 adds no filter.
            if (EditChangeView.SelectedIndex > -1)
            {
                switch (EditChangeView.SelectedIndex)
                {
                    case 1:
                        if (filter != "")
                            filter += " and ";
                        filter += "EMP_NO <> " + MC.UserData.EmpNo;
                        break;

                    case 2:
                        if (filter != "")
                            filter += " and ";
                        filter += "EMP_NO=" + MC.UserData.EmpNo;
                        break;
                }
            }

            GrdRequestArchive.FilterExpression = filter;
            GrdRequestArchive.BindDataSource();

            // The count appears in the title only when the bound source is a non-empty DataView;
            // otherwise the title has no count.
            if (GrdRequestArchive.DataSource is DataView dataView && dataView.Count > 0)
                lblTitle.Text = IsEbtal ? $"لیست درخواستهای تایید شده ({dataView.Count})" : $"لیست کامل درخواستها ({dataView.Count})";
            else
                lblTitle.Text = IsEbtal ? "لیست درخواستهای تایید شده" : "لیست کامل درخواستها";
        }

        /// <summary>
        /// Binds the operation list with an all-operations entry (ID 0) inserted at the top. The
        /// view excludes IDs 6 and 7, and the inserted row passes that filter.
        /// </summary>
        private void FillEditOperation()
        {
            var dt = WorkFlowsDatabase.Instance.OperationTypes.OperationTypesGetData();

            var dr = dt.NewRow();
            dr["OperationID"] = 0;
            dr["NAME"] = "همه";
            dt.Rows.InsertAt(dr, 0);
            dt.DefaultView.RowFilter = "OperationID not in(6,7)";
            EditOperation.DataSource = dt.DefaultView;
            EditOperation.DataTextField = "NAME";
            EditOperation.DataValueField = "OperationID";
            EditOperation.DataBind();
        }

        /// <summary>
        /// Lists the user's subset sections with their managers' employee numbers as values and
        /// selects the first entry.
        /// </summary>
        private void LoadEditEmpNo()
        {
            EditEmpNo.DataSource = WorkFlowsDatabase.Instance.Sections.GetSubsetSection(MC.UserData.EmpNo);
            EditEmpNo.DataValueField = "ManagerEmp_No";
            EditEmpNo.DataTextField = "ManagerName";
            EditEmpNo.DataBind();
            EditEmpNo.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows or hides the popup panel through its inline style. The grid is disabled while the
        /// popup is shown and enabled again when it is hidden.
        /// </summary>
        private void ShowModal(bool isShow)
        {
            if (isShow)
            {
                GrdRequestArchive.Enabled = false;
                PnlprogrammaticPopup.Attributes["style"] = "display:inline";
            }
            else
            {
                GrdRequestArchive.Enabled = true;
                PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
        }

        protected void rbIsDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// Opens the chart page with the selected from and to dates and the section-archive chart
        /// type as query values.
        /// </summary>
        protected void BtnShowChart_Click(object sender, EventArgs e)
        {
            Response.Redirect(
                $"~/Employee/Chart.aspx?PSD={EditFromDate.DateSelect}&PED={EditToDate.DateSelect}&CHC={(short)ChartType.SectionArchive}");
        }
    }
}
