/*
 * Shows the signed-in manager's workflow requests in a filterable grid, lets the manager set a
 * decision per row and apply them all at once, and opens a detail panel for one request. Page_Load
 * sets default dates, the operation list and the status, then calls SearchWithOperationStatus,
 * which builds a DataView filter expression and rebinds GrdList. Each bind runs in this order:
 * GrdList_DataSourceRequested loads a DataTable for the status and date range, GrdList_DataBinding
 * loads ManagerLimits, GrdList_RowDataBound checks approval access and formats each row, and
 * GrdList_DataBound fills the section filter and records over-limit groups in hdnReq4Moveup. State
 * survives postbacks through ViewState (RequestStatus), the hidden fields HdnStateRequest and
 * HdnSelectedRequest, and grid attributes. Detail child controls are rebuilt on every load by
 * AddAndRemoveDynamicControls, using the control that caused the postback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using WorkFlows.Model;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using WorkFlows.SqlDal;
using Dalnoro.SharedConcepts.Dto;
using WorkFlows.Web.UC;

namespace WorkFlows.Web.Employee.UC
{
    public partial class RequestsList : BaseUCRequest
    {
        /// <summary>
        /// Indexes into GrdList.Columns and row Cells, so they must follow the column order in the
        /// markup. Several methods use the same numbers as literals (0, 2, 3, 6, 8, 9), so
        /// reordering columns means updating both the constants and those literals.
        /// </summary>
        private const int ColSelect = 0;
        private const int ColNazar = 1;
        private const int ColAccept = 2;
        private const int ColEmployeeName = 3;
        private const int ColStartHour = 6;
        private const int ColDataFile = 8;
        private const int ColManagerName = 9;
        private const int ColSubmittingDate = 12;
        private const int ColShowPrint = 13;
        private const int ColDescription = 14;


        #region Properties
        /// <summary>
        /// Stored in ViewState as a short so it survives postbacks. Before anything is stored,
        /// Convert.ToInt16(null) gives 0, so the getter returns the enum member with value 0.
        /// </summary>
        private RequestStatusEnum RequestStatus
        {
            get { return (RequestStatusEnum)Convert.ToInt16(ViewState["RequestStatus"]); }
            set { ViewState["RequestStatus"] = (short)value; }
        }
        /// <summary>
        /// Kept in GrdList's attribute collection rather than a field, so the value lives on the
        /// grid control itself.
        /// </summary>
        public String RequestRemovedByZaltavel
        {
            get { return GrdList.Attributes["RequestRemovedByZaltavel"]; }
            set { GrdList.Attributes["RequestRemovedByZaltavel"] = value; }
        }
        /// <summary>
        /// Set in GrdList_DataBinding and read by GrdList_RowDataBound through HaveAccessToApprove
        /// during the same bind. It is not persisted, and it stays null when the accept column is
        /// hidden or the table has no rows.
        /// </summary>
        public DataTable ManagerLimits { get; set; }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The from-date defaults to MC.StartDate, or to one month back when that is null.
                // The to-date defaults to six months ahead.
                EditFromDate.DateSelect = ShDate.DateToStr(MC.StartDate ?? DateTime.Now.AddMonths(-1));
                EditToDate.DateSelect = ShDate.DateToStr(DateTime.Now.AddMonths(6));

                // Must run before the first search, because SearchWithOperationStatus reads
                // EditOperation.SelectedValue.
                FillEditOperation();

                if (String.IsNullOrEmpty(Request.QueryString["RS"]))
                {
                    RequestStatus = RequestStatusEnum.InProgress;
                }
                // The status comes from the RS query value and is then kept in ViewState for later
                // postbacks.
                RequestStatus = (RequestStatusEnum)Convert.ToInt32(Request.QueryString["RS"]);
                //در صفحه کارتابل تاریخ و وضعیت درخواست نباید نمایش داده شود
                trRequestState.Visible = RequestStatus != RequestStatusEnum.InProgress;
                // The title is set here, and SearchWithOperationStatus sets it again with a row
                // count when it binds.
                lblStatus.Text = GetStatusTitle();

                RequestRemovedByZaltavel = "";
                // The first load uses the non-full search, so the employee text box is not part of
                // the filter.
                SearchWithOperationStatus(false);
                // The detail panel starts hidden and is shown only by the detail button handlers.
                Pnl_Container.Attributes["style"] = "display:none";
            }
            else
            {
                // Registered through ScriptManager so that ReloadData() also runs after partial
                // postbacks, not only after full page loads.
                ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyRD", "ReloadData();", true);
            }

            // Event subscriptions are not kept between requests, so both date handlers are
            // attached on every request. Each date change reruns the non-full search.
            EditFromDate.DateChanging += EditFromDate_DateChanging;
            EditToDate.DateChanging += EditToDate_DateChanging;
            // Dynamic children have to be recreated on every postback before their events and
            // posted values can be processed, so this runs on both first load and postback.
            AddAndRemoveDynamicControls();
        }

        private void EditToDate_DateChanging(object sender, DatePickerEventArgs e)
        {
            SearchWithOperationStatus(false);
        }

        private void EditFromDate_DateChanging(object sender, DatePickerEventArgs e)
        {
            SearchWithOperationStatus(false);
        }

        private void AddAndRemoveDynamicControls()
        {
            // key receives the raw postback identifier. For an empty key, or a date-picker
            // postback (key contains "Date"), the method returns before the placeholder is cleared
            // or the row labels are rebuilt.
            Control control = GetPostBackControl(out var key);
            if (String.IsNullOrEmpty(key) || key.Contains("Date"))
            {
                return;
            }

            if (control != null && !String.IsNullOrEmpty(control.ID))
            {
                // A grid row's image button carries the request id in CommandArgument, and that id
                // becomes RequestId for the child control built below.
                var imgbtn = control as ImageButton;
                if (imgbtn != null && !String.IsNullOrEmpty(imgbtn.CommandArgument))
                {
                    RequestId = Convert.ToInt32(imgbtn.CommandArgument);
                }
                // When the control is found, key becomes its short ID, e.g. "BtnFlow", which the
                // equality checks below match. When the postback comes from inside a child that
                // has not been re-added yet, FindControl gives null and key keeps the full unique
                // ID. The Contains checks then match it by the child's ID prefix, which relies on
                // RequestId still holding the id the child was built with.
                key = control.ID;
            }


            // Clearing first means the placeholder holds at most one child at a time.
            PH_Container.Controls.Clear();
            if (key == "BtnManageIdea" || key.Contains("ucShowRequestForDecision" + RequestId))
            {
                var ucShowRequestForDecision = (ShowRequestForDecision)LoadControl("~/Employee/UC/ShowRequestForDecision.ascx");
                // The ID embeds the request id so the same ID is rebuilt on postback, and the
                // child's posted values and events map back to it.
                ucShowRequestForDecision.ID = "ucShowRequestForDecision" + RequestId;
                ucShowRequestForDecision.CancelUserControl += Child_CancelUserControl;
                ucShowRequestForDecision.RequestId = RequestId;
                PH_Container.Controls.Add(ucShowRequestForDecision);
                // Passes true when the key contains "btnclose" in any letter case, i.e. when the
                // postback came from a close button inside the child.
                ucShowRequestForDecision.SettingControl(key.ToLower().Contains("btnclose"));
            }
            else if (key == "BtnFlow" || key.Contains("ucShowFlow" + RequestId))
            {
                var ucFlow = (ShowFlow)LoadControl("~/Employee/UC/ShowFlow.ascx");
                ucFlow.ID = "ucShowFlow" + RequestId;
                ucFlow.CancelUserControl += Child_CancelUserControl;
                ucFlow.RequestId = RequestId;
                PH_Container.Controls.Add(ucFlow);
                ucFlow.CreateFlow(RequestId);
            }
            else if (key == "BtnDataFile" || key.Contains("ucShowDataFile" + RequestId))
            {
                var ucShowDataFile = (ShowDataFile)LoadControl("~/Employee/UC/ShowDataFile.ascx");
                ucShowDataFile.ID = "ucShowDataFile" + RequestId;
                ucShowDataFile.CancelUserControl += Child_CancelUserControl;
                ucShowDataFile.RequestId = RequestId;
                PH_Container.Controls.Add(ucShowDataFile);
                ucShowDataFile.SettingPage(RequestId);

            }
            // Labels added to row cells are not restored across postbacks, so the data-file times
            // are rebuilt on each pass that gets this far.
            SetDataFileInRow();
        }
        void Child_CancelUserControl(object sender, EventArgs e)
        {
            // The grid is rebound when a child raises the event from any Button other than
            // btnClose, or when a non-Button sender's ToString() is "OK". In every case the panel
            // is hidden and the child removed.
            if (sender is Button)
            {
                if (!(sender as Button).ID.Equals("btnClose"))
                {
                    GrdList.BindDataSource();
                }
            }
            else if (sender.ToString().Equals("OK"))
            {
                GrdList.BindDataSource();
            }

            Pnl_Container.Attributes["style"] = "display:none";
            PH_Container.Controls.Clear();

        }

        public Control GetPostBackControl(out string expression)
        {
             
            // __EVENTTARGET is filled by client __doPostBack calls such as auto-postback lists and
            // link buttons. When set, it is the unique ID passed to FindControl.
            expression = this.Page.Request.Params.Get("__EVENTTARGET");
            // With non-short-circuit &, both sides are evaluated, but comparing null to
            // string.Empty does not throw, so the result is the same as with &&.
            if (expression != null & expression!=string.Empty)
            {
                return this.Page.FindControl(expression);
            }


            // The async postback field is looked up under this exact name. Its value has the form
            // "panelId|controlId", so the last segment names the control that posted.
            expression = this.Page.Request.Params.Get("ctl00$ScriptManager1");
            if (expression != null & expression != string.Empty)
            {
                string[] segments = expression.Split('|');
                return this.Page.FindControl(segments.Last());
            }

            try
            {                
                // Image buttons post "name.x"/"name.y" form keys instead of __EVENTTARGET, so the
                // form keys are scanned. Only the BtnManageIdea and BtnFlow ".x" suffixes are
                // stripped before FindControl, and the first ImageButton found is returned.
                var formEnumerator = this.Page.Request.Form.GetEnumerator();
                while (formEnumerator.MoveNext())
                {
                    if (formEnumerator.Current != null)
                    {
                        expression = formEnumerator.Current.ToString().Replace("$BtnManageIdea.x", "$BtnManageIdea").Replace("$BtnFlow.x", "$BtnFlow"); 
                        Control control = this.Page.FindControl(expression);
                        if (control is ImageButton)
                            return control;
                    }
                }
                // When the scan finds nothing, null is returned and expression holds the last form
                // key examined.
                return null;
            }
            catch
            {
                // Any exception during the form scan also gives null.
                return null;
            }
        }

        private string GetStatusTitle()
        {
            // Without MC.StartDate the title is empty for every status.
            if (MC.StartDate == null)
            {
                return "";
            }
            // A status missing from this switch falls to the empty default.
            switch (RequestStatus)
            {
                case RequestStatusEnum.InProgress:
                    return "کارتابل";
                case RequestStatusEnum.Approve:
                    return "درخواست های تایید شده";
                case RequestStatusEnum.Reject:
                    return "درخواست های رد شده";
                case RequestStatusEnum.Expire:
                    return "درخواستهای تاریخ گذشته";
                case RequestStatusEnum.Review:
                    return "درخواست های اظهار نظر شده";
                case RequestStatusEnum.MoveUp:
                    return "درخواست های ارجاع شده";
                default:
                    return string.Empty;
            }
        }

        private void FillEditOperation()
        {
            var operationTypes = WorkFlowsDatabase.Instance.OperationTypes.OperationTypesGetData();
            // A row with OperationID 0 is prepended as the "all" choice, and
            // SearchWithOperationStatus treats value "0" as no operation filter.
            var emptyRow = operationTypes.NewRow();
            emptyRow["OperationID"] = 0;
            emptyRow["NAME"] = "همه";
            operationTypes.Rows.InsertAt(emptyRow, 0);
            // The row filter hides operations 6 and 7 from the list, while the inserted 0 row
            // still passes.
            operationTypes.DefaultView.RowFilter = "OperationID not in(6,7)";
            EditOperation.DataSource = operationTypes.DefaultView;
            EditOperation.DataTextField = "NAME";
            EditOperation.DataValueField = "OperationID";
            EditOperation.DataBind();
        }

        private string GetSearchEmployeStr()
        {
            // Doubling single quotes keeps the typed text inside the filter's string literals.
            var searchText = EditEmpInfo.Text.Replace("'", "''");
            // Produces a DataView RowFilter that ORs a name match, an employee-number substring
            // match and a request-id substring match. For example, typing 12 adds
            // "(Convert(Emp_No,System.String) like '%12%')" and the same test on RequestId after
            // the name clause.
            return "((" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmpInfo.Text, "like", "EmployeeName", typeof(string)) + " ) OR (Convert(Emp_No,System.String) like '%" + searchText + "%') OR (Convert(RequestId,System.String) like '%" + searchText + "%'))";
        }
        private void SearchWithOperationStatus(bool isFullSearch)
        {
            var strFilter = "";
            string strSearchEmploye = "";
            string strFilterNews = "";


            // Each call starts from hidden for the select column, column 9 (ColManagerName's
            // index) and the print column, then turns on only the ones the current state needs.
            GrdList.Columns[ColSelect].Visible = false;
            GrdList.Columns[9].Visible = false;
            GrdList.Columns[ColShowPrint].Visible = false;
            // The print column is shown only for a manager whose PrintAccess is set.
            if (MC.UserData.IsManager && MC.UserData.Manager.PrintAccess)
            {
                GrdList.Columns[ColShowPrint].Visible = true;
            }
            // Only InProgress shows the select column. MoveUp keeps it hidden and shows column 9,
            // and statuses not listed leave the earlier defaults.
            switch (RequestStatus)
            {
                case RequestStatusEnum.InProgress:
                    GrdList.Columns[ColSelect].Visible = true;
                    break;
                case RequestStatusEnum.Approve:
                    GrdList.Columns[ColSelect].Visible = false;
                    break;
                case RequestStatusEnum.Reject:
                    GrdList.Columns[ColSelect].Visible = false;
                    break;
                case RequestStatusEnum.Expire:
                    GrdList.Columns[ColSelect].Visible = false;
                    break;
                case RequestStatusEnum.Review:
                    GrdList.Columns[ColSelect].Visible = false;
                    break;
                case RequestStatusEnum.MoveUp:
                    GrdList.Columns[0].Visible = false;
                    GrdList.Columns[9].Visible = true;
                    break;
            }
            // The accept column follows the select column, and the action area follows column 0.
            // This is why accept controls appear only in the InProgress view.
            GrdList.Columns[ColAccept].Visible = GrdList.Columns[ColSelect].Visible;
            tdAction.Visible = GrdList.Columns[0].Visible;

            if (EditOperation.SelectedItem != null && EditOperation.SelectedValue != "0")
            {
                if (strFilter != "")
                {
                    strFilter += " and ";
                }

                // Operation "1" also matches rows with ActionId 13 and Card_No 5. Any other value
                // filters on OperationsID alone, e.g. "OperationsID =3".
                if (EditOperation.SelectedValue == "1")
                {
                    strFilter += "(OperationsID =" + EditOperation.SelectedValue + " OR (ActionId=13 AND Card_No=5))";
                }
                else
                {
                    strFilter += "OperationsID =" + EditOperation.SelectedValue;
                }
            }

            // Value "2" applies no day/hour filter. Value "0" keeps IsDay=0 rows plus ActionId 4
            // or 8. Any other value, e.g. "1", gives "(IsDay =1 AND ActionId<>4 AND ActionId<>8)",
            // so ActionId 4 and 8 rows always land on the "0" side.
            if (rbIsDay.SelectedItem != null && rbIsDay.SelectedValue != "2")
            {
                if (strFilter != "")
                {
                    strFilter += " and ";
                }
                if (rbIsDay.SelectedValue == "0") // ساعتی
                {
                    strFilter += "(IsDay =" + rbIsDay.SelectedValue + " OR ActionId=4 OR ActionId=8)";
                }
                else
                {
                    strFilter += "(IsDay =" + rbIsDay.SelectedValue + " AND ActionId<>4 AND ActionId<>8)";
                }
            }

            // Both "All" (the inserted first item) and "0" mean no section filter.
            if (EditSections.SelectedItem != null && !EditSections.SelectedValue.Equals("All")&& EditSections.SelectedValue !="0" )
            {
                if (strFilter != "")
                {
                    strFilter += " and ";
                }
                strFilter += "EmpSecNo=" + EditSections.SelectedValue;
            }

            if (strSearchEmploye.IsNotNullOrEmpty() || strFilterNews.IsNotNullOrEmpty())
            {
                if (strFilter.IsNotNullOrEmpty())
                    strFilter = "(" + strFilter + ")";
            }

            if (strSearchEmploye.IsNotNullOrEmpty())
            {
                if (strFilter.IsNotNullOrEmpty())
                    strFilter += " OR ";
                strFilter += strSearchEmploye;
            }
            if (strFilterNews.IsNotNullOrEmpty())
            {
                if (strFilter.IsNotNullOrEmpty())
                    strFilter += " OR ";
                strFilter += strFilterNews;
            }

            // Only BtnSearchEmp_Click asks for the full search. It parenthesises the existing
            // filter and ANDs the employee text match, e.g. operation 3 plus text "ab" gives
            // "(OperationsID =3) and ((...))".
            if (isFullSearch)
            {
                if (strFilter.IsNotNullOrEmpty())
                    strFilter = "(" + strFilter + ")";
                if (!string.IsNullOrEmpty(EditEmpInfo.Text))
                {
                    if (strFilter != "")
                    {
                        strFilter += " and ";
                    }
                    strFilter += GetSearchEmployeStr();
                }
            }

            // The expression is kept both as a grid attribute and in FilterExpression.
            // GrdList_DataSourceRequested passes GrdList.FilterExpression to GetByManagerEmpNo for
            // statuses other than Review and MoveUp.
            GrdList.Attributes["FilterExpression"] = strFilter;
            GrdList.FilterExpression = strFilter;
            GrdList.BindDataSource();
            // A count is added only when the bound source is a DataView with rows, e.g. 7 rows
            // gives the title followed by " (7)". An empty or non-DataView source shows the bare
            // title.
            var currentDataSource = GrdList.DataSource as DataView;
            if (currentDataSource != null && currentDataSource.Count > 0)
            {
                lblStatus.Text = GetStatusTitle() + string.Format(" ({0})", currentDataSource.Count);
            }
            else
            {
                lblStatus.Text = GetStatusTitle();
            }
        }

        private void SetDataFileInRow()
        {
            // Every row is handled inside its own empty catch, so a row whose attributes, employee
            // number or calendar lookup fail just keeps whatever labels were added before the
            // failure.
            foreach (GridViewRow row in GrdList.Rows)
            {
                try
                {
                    var control = row.Cells[8].FindControl("divDataFile");
                    if (control != null)
                    {
                        // SDate is the yyyy-MM-dd start date written into cell 6 by
                        // GrdList_RowDataBound.
                        var date = row.Cells[6].Attributes["SDate"].CastDateTimeNullable().Value;
                        // Cell 3 reads "name - empNo" after GrdList_RowDataBound, so the text
                        // after the last '-' is the employee number.
                        var empNo = Convert.ToInt32(row.Cells[3].Text.Split('-').Last().Trim());
                        var counter = 0;
                        var dataFile = WorkFlowsDatabase.Instance.DataFile.GetDataByEmpNo(empNo, date);
                        foreach (var item in dataFile)
                        {
                            // At most four time labels are added. Any fifth entry is replaced by a
                            // single "..." label, so five entries and twenty entries both show
                            // four times and "...".
                            if (counter == 4)
                            {
                                control.Controls.Add(new Label
                                {
                                    Text = "...",
                                    CssClass = "lblTimes"
                                });
                                break;
                            }
                            var label = new Label
                            {
                                Text = item.Time.ToTimeFormat()
                            };
                            // The entry whose time text equals the row's start hour gets the extra
                            // DataFileCell class.
                            label.CssClass = label.Text.Equals(row.Cells[6].Attributes["SHour"]) ? "lblTimes DataFileCell" : "lblTimes";
                            control.Controls.Add(label);
                            counter++;
                        }

                        // Only the three holiday statuses change cell 6. Other day statuses, or a
                        // date not found in MC.ThreeYearCalender, leave it as is.
                        DtoCalendarStandardFormat calender = MC.ThreeYearCalender.FirstOrDefault(c => c.Date.Equals(date));
                        if (calender != null)
                            switch (calender.DayStatus)
                            {
                                case DayStatusCalenEnumeration.OfficialHoliday:
                                    row.Cells[6].ForeColor = Color.Red;
                                    row.Cells[6].ToolTip = "تعطیل رسمی";
                                    break;
                                case DayStatusCalenEnumeration.Holiday:
                                    row.Cells[6].ForeColor = Color.Red;
                                    row.Cells[6].ToolTip = "تعطیل";
                                    break;
                                case DayStatusCalenEnumeration.PrivateHoliday:
                                    row.Cells[6].ForeColor = Color.Red;
                                    row.Cells[6].ToolTip = "تعطیل خاص";
                                    break;
                            }
                    }
                }
                catch
                {

                }
            }
        }

        private void SettingFilterData(DataView dv)
        {
            // The section list is built only while empty, i.e. on the first bind or after
            // ddlRequestState_SelectedIndexChanged clears it. Later binds keep the list built from
            // the first data set.
            if (EditSections.Items == null || EditSections.Items.Count == 0)
            {
                var selectItem = EditSections.SelectedItem;
                EditSections.Items.Clear();
                // ToTable(true, ...) returns distinct section number/title pairs taken from the
                // currently filtered view.
                var dtSections = dv.ToTable(true, "EmpSecNo", "EmpSecTitle");
                EditSections.DataSource = dtSections;
                EditSections.DataTextField = "EmpSecTitle";
                EditSections.DataValueField = "EmpSecNo";
                EditSections.DataBind();
                // "All" is inserted at index 0, and SearchWithOperationStatus skips the section
                // filter for that value.
                EditSections.Items.Insert(0, new ListItem("همه", "All"));
                if (EditSections.Items.Count > 0)
                    EditSections.SelectedIndex = selectItem != null ? EditSections.Items.IndexOf(selectItem) : 0;
            }

            var rowData = dv.ToTable();
            // The earliest and latest start dates in the filtered view become tooltips on the date
            // cells. With no rows, Compute returns DBNull, whose text is empty, so the tooltips
            // stay unchanged.
            string min = rowData.Compute("min(startDate)", string.Empty).ToString();
            if (!string.IsNullOrEmpty(min))
                tdFromDate.Attributes["title"] = min;
            string max = rowData.Compute("max(startDate)", string.Empty).ToString();
            if (!string.IsNullOrEmpty(max))
                tdToDate.Attributes["title"] = max;

        }
        #endregion


        protected void BtnSave_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HdnStateRequest.Value))
            {
                var alertString = string.Empty;
                // HdnStateRequest holds comma-separated "requestId#state" pairs, e.g.
                // "120#1,121#3". The state part selects the branch below, and a state with no
                // branch (such as "0") does nothing.
                foreach (var item in HdnStateRequest.Value.Split(','))
                {
                    var values = item.Split('#');
                    // An id that fails to parse stays 0 and is still looked up.
                    int.TryParse(values[0], out var id);

                    var currentRequest = WorkFlowsDatabase.Instance.Requests.GetDataById(id, MC.UserData.EmpNo);
                    // A Duration that is not a whole number gives 0 minutes for the parallel
                    // approval record.
                    int.TryParse(currentRequest.Duration, out var duration);
                    switch (values[1])
                    {
                        case "1":
                            {
                                // State "1" first records a positive parallel approval for the
                                // current user.
                                WorkFlowsDatabase.Instance.RequestParallelApproval.Insert(currentRequest.RequestId, MC.UserData.EmpNo, true,
                                    currentRequest.StartDate, duration);
                                bool requestValidForSend = true;
                                // The request is sent through SaveToZaltaVel only when the user is
                                // its special, substitute or current approver, or when it is
                                // already final-approved. Otherwise the parallel approval stays
                                // and requestValidForSend remains true.
                                if (currentRequest.SpecialKartabl == MC.UserData.EmpNo ||
                                     currentRequest.SubstituteEmpNo == MC.UserData.EmpNo ||
                                     currentRequest.CurEmpNo == MC.UserData.EmpNo ||
                                    (currentRequest.IsFinalApproved != null && currentRequest.IsFinalApproved.Value))
                                {
                                    requestValidForSend = WorkFlowsDatabase.Instance.Requests.SaveToZaltaVel(currentRequest, MC.UserData.EmpNo, MC.UserData.UserPassword, out string responseResult);

                                    if (!string.IsNullOrEmpty(responseResult))
                                        alertString += string.Format("درخواست {0} -- {1} \\n", id, responseResult.Split('#')[1]);
                                }
                                // A failed send removes the parallel approval inserted above, so
                                // the request is left as it was before the click.
                                if (!requestValidForSend)
                                    WorkFlowsDatabase.Instance.RequestParallelApproval.Delete(currentRequest.RequestId, MC.UserData.EmpNo);

                                break;
                            }
                        case "2":
                            {
                                // A request whose flow is finished is accepted as
                                // AcceptForAnotherPersonnel. On success its parallel approval is
                                // removed and the state is recorded, and continue moves on to the
                                // next pair either way.
                                if (currentRequest.AcceptCode == (short)AcceptCodeEnum.FlowIsFinished)
                                {
                                    if (WorkFlowsDatabase.Instance.Requests.AcceptRequest(true, MC.UserData.EmpNo, currentRequest.RequestId,
                                        "", (short)AcceptCodeEnum.AcceptForAnotherPersonnel, CurrentRequest))
                                    {
                                        WorkFlowsDatabase.Instance.RequestParallelApproval.Delete(currentRequest.RequestId, MC.UserData.EmpNo);
                                        WorkFlowsDatabase.Instance.RequestState.Insert(currentRequest.RequestId, AcceptCodeEnum.AcceptForAnotherPersonnel, MC.UserData.EmpNo);
                                    }
                                    continue;
                                }


                                // For an unfinished flow, state "2" records a negative parallel
                                // approval and then calls AcceptRequest with false and
                                // AcceptCodeEnum.None.
                                WorkFlowsDatabase.Instance.RequestParallelApproval.Insert(currentRequest.RequestId, MC.UserData.EmpNo, false,
                                    currentRequest.StartDate, duration);
                                WorkFlowsDatabase.Instance.Requests.AcceptRequest(false, MC.UserData.EmpNo, id, "", (short)AcceptCodeEnum.None, CurrentRequest);

                                break;
                            }
                        case "3":
                            {
                                // State "3" does nothing for a finished flow. Otherwise it records
                                // a positive parallel approval, and MoveUp runs only for the
                                // substitute or current approver or a final-approved request.
                                if (currentRequest.AcceptCode != (int)AcceptCodeEnum.FlowIsFinished)
                                {
                                    WorkFlowsDatabase.Instance.RequestParallelApproval.Insert(currentRequest.RequestId, MC.UserData.EmpNo, true, currentRequest.StartDate, duration);
                                    if (currentRequest.SubstituteEmpNo == MC.UserData.EmpNo || currentRequest.CurEmpNo == MC.UserData.EmpNo ||
                                        (currentRequest.IsFinalApproved != null && currentRequest.IsFinalApproved.Value))
                                    {
                                        WorkFlowsDatabase.Instance.Requests.MoveUp(currentRequest);
                                    }
                                    // The special approver is not in the MoveUp condition above
                                    // and gets an alert line for this request instead.
                                    if (currentRequest.SpecialKartabl == MC.UserData.EmpNo)
                                    {
                                        alertString += string.Format("درخواست {0} -- شما مجاز به ارجاع نمی باشید \\n", id);
                                    }
                                }

                                break;
                            }
                    }

                }
                // Messages from all pairs are collected and shown in one alert, after hiding the
                // detail panel and its child.
                if (!string.IsNullOrEmpty(alertString))
                {
                    PH_Container.Controls.Clear();
                    Pnl_Container.Attributes["style"] = "display:none";
                    ShowAlert(alertString);
                }
                // Runs once after all pairs, whether or not any alert was raised.
                MC.SendSignal(MC.UserData.EmpNo);

                // Both hidden fields are cleared before the rebind, so GrdList_RowDataBound
                // restores no old choices into the fresh rows.
                HdnStateRequest.Value = "";
                HdnSelectedRequest.Value = "";

                GrdList.BindDataSource();
            }
        }
        protected void BtnManageIdea_Click(object sender, EventArgs e)
        {
            // Only shows the panel. The child itself was already built in
            // AddAndRemoveDynamicControls during Page_Load.
            Pnl_Container.Attributes["style"] = "display:inline";
        }
        protected void GrdList_DataSourceRequested(out DataTable dataSource)
        {
            // Every data request hides the detail panel, and the source stays null unless a branch
            // below sets it.
            Pnl_Container.Attributes["style"] = "display:none";
            dataSource = null;

            ViewState.Add("ReqOhterCnt", 0);
            ViewState.Add("ReqMoveUpCnt", 0);
            ViewState.Add("ReqNormalCnt", 0);
            switch (RequestStatus)
            {
                case RequestStatusEnum.Review:
                    // Review and MoveUp query by the picked dates with both bounds moved to noon
                    // of each day, and they do not use MC.StartDate.
                    dataSource = WorkFlowsDatabase.Instance.Requests.GetReviews(MC.UserData.EmpNo, EditFromDate.Date.AddHours(12), EditToDate.Date.AddHours(12));
                    break;
                case RequestStatusEnum.MoveUp:
                    dataSource = WorkFlowsDatabase.Instance.Requests.GetMoveUpByManagerEmpNo((double)MC.UserData.EmpNo, EditFromDate.Date.AddHours(12), EditToDate.Date.AddHours(12));
                    break;
                default:
                    {
                        // Other statuses need MC.StartDate. Without it the grid gets no data
                        // source.
                        if (MC.StartDate.HasValue)
                        {
                            DateTime start, end;
                            // For InProgress the start is the later of MC.StartDate and the
                            // from-date, e.g. StartDate on the 1st and from-date on the 10th gives
                            // the 10th. For other statuses the start is the from-date, and the end
                            // is pushed out to MC.StartDate when the to-date is earlier.
                            if (RequestStatus == RequestStatusEnum.InProgress)
                            {
                                start = MC.StartDate.Value;
                                if (EditFromDate.Date > start)
                                {
                                    start = EditFromDate.Date;
                                }
                                end = EditToDate.Date;
                            }
                            else
                            {
                                start = EditFromDate.Date;
                                end = EditToDate.Date;

                                if (EditToDate.Date < MC.StartDate.Value)
                                {
                                    end = MC.StartDate.Value;
                                }
                            }

                            // Approve asks for accept code 1 and Reject for 0. InProgress and any
                            // status not listed, such as Expire, pass null.
                            short? acceptCode = null;
                            switch (RequestStatus)
                            {
                                case RequestStatusEnum.Approve:
                                    acceptCode = 1;
                                    break;
                                case RequestStatusEnum.Reject:
                                    acceptCode = 0;
                                    break;
                                case RequestStatusEnum.InProgress:
                                    acceptCode = null;
                                    break;
                            }

                            // Makes the end inclusive: a to-date at midnight becomes 23:59:59 of
                            // that day.
                            end = end.AddDays(1).AddSeconds(-1);
                            dataSource = WorkFlowsDatabase.Instance.Requests.GetByManagerEmpNo(MC.UserData.EmpNo, start.Date, end, acceptCode, GrdList.FilterExpression);
                        }
                    }
                    break;
            }

            // Re-registers the client row hover script on each data request so it runs after the
            // grid is re-rendered.
            ScriptManager.RegisterClientScriptBlock(this, GetType(), "KeyRowHover", "GridRowHover();", true);
            if (dataSource != null)
            {
                // These three columns are filled per row in GrdList_RowDataBound. Rows take part
                // in GrdList_DataBound's IsNotAccessApprove=0 grouping only after RowDataBound
                // writes 0 into them.
                dataSource.Columns.Add("IsNotAccessApprove", typeof(Int16));
                dataSource.Columns["IsNotAccessApprove"].DefaultValue = 1;

                dataSource.Columns.Add("Limited", typeof(Int32));
                dataSource.Columns.Add("Used", typeof(Int32));
            }
        }

        protected void GrdList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow && e.Row.DataItem != null)
            {
                // Later code indexes cell 6 and above, so a row with six or fewer cells is
                // skipped.
                if (e.Row.Cells.Count <= 6) return;
                var currentRow = e.Row.DataItem as DataRowView;
                if (currentRow == null) return;

                RequestRowForAccept reqRow = new RequestRowForAccept();
                reqRow.EmpNo = Convert.ToInt32(currentRow["EMP_NO"]);
                reqRow.CardNo = Convert.ToInt16(currentRow["Card_No"]);
                reqRow.RequestId = currentRow["RequestId"].CastInt();

                try
                {
                    // A missing or unreadable start date falls back to the current time, and an
                    // unreadable ActionId or AcceptCode falls back to 0 below.
                    reqRow.StartDate = currentRow["StartDate"].CastDateTimeNullable().Value;
                }
                catch
                {
                    reqRow.StartDate = DateTime.Now;
                }

                try
                {
                    reqRow.ActionId = Convert.ToInt32(currentRow["ActionId"]);
                }
                catch
                {
                    reqRow.ActionId = 0;
                }


                try
                {
                    reqRow.AcceptCode = Convert.ToInt32(currentRow["AcceptCode"]);
                }
                catch
                {
                    reqRow.AcceptCode = 0;
                }

                reqRow.IsFinalApproved = currentRow["IsFinalApproved"].CastBoolNullable();
                // Column 2 is ColAccept, which SearchWithOperationStatus shows only when the
                // select column is visible (InProgress), so access checks run only in that view.
                if (GrdList.Columns[2].Visible)
                {
                    #region برسی مجوز تایید

                    // The null-conditional calls skip the option changes when the row has no
                    // managerState select.
                    var ddlManagerState = e.Row.Cells[2].FindControl("managerState") as HtmlSelect;
                    if (reqRow.AcceptCode == (int)AcceptCodeEnum.FlowIsFinished)
                    {
                        // Removing option index 3 leaves three options. The restore code further
                        // down picks different indexes when Items.Count is 3.
                        ddlManagerState?.Items.RemoveAt(3);
                    }
                    else if (reqRow.ActionId == (int)ManagerActionEnum.Exception)
                    {
                        ddlManagerState?.Items.RemoveAt(3);
                    }
                    else
                    {
                        //اطلاعات درخواست
                        reqRow.EndDate = currentRow["EndDate"].CastDateTimeNullable();
                        reqRow.WfCardType = currentRow["WF_CardType"].CastInt();
                        // Hours are turned into numbers by dropping the colon, e.g. "08:30"
                        // becomes 830.
                        reqRow.StartHour = currentRow["StartHour"].ToString().Replace(":", "").CastInt();
                        reqRow.EndHour = currentRow["EndHour"].ToString().Replace(":", "").CastInt();
                        reqRow.Duration = currentRow["Duration"].ToString();
                        reqRow.DurationInt = currentRow["DurationMinute"].CastInt();
                        if (reqRow.Duration.IsNullOrEmpty())
                            reqRow.Duration = "0";
                        reqRow.IsDay = currentRow["IsDay"].CastBool();
                        reqRow.CurSection = currentRow["CurSection"].CastInt();
                        reqRow.ManagerEmpNo = currentRow["CurEmp_NO"].CastInt();
                        reqRow.SubstituteEmpNo = currentRow["WF_SubstituteEmp_No"].CastInt();
                        reqRow.SpecialKartabl = currentRow["WF_SpecialKartabl"].CastInt();

                        // Only the special, substitute or current approver gets the direct access
                        // check. Every other row loses option 3 and turns dark green in the else
                        // branch.
                        if (reqRow.SpecialKartabl == MC.UserData.EmpNo ||
                            reqRow.SubstituteEmpNo == MC.UserData.EmpNo ||
                            reqRow.ManagerEmpNo == MC.UserData.EmpNo)
                        {
                            //بررسی مجوز مستقیم
                            var accessApprove = WorkFlowsDatabase.Instance.Requests.HaveAccessToApprove(reqRow, ManagerLimits);
                            // All three checks must pass. The 0 and the limits are written into
                            // the bound DataRowView, i.e. the underlying table that
                            // GrdList_DataBound later groups, and the select gets the attributes
                            // its client script reads.
                            if (accessApprove.HaveAccessPerMonth && accessApprove.HaveAccessPerManager && accessApprove.HaveAccessPerMonthAndSection)
                            {
                                currentRow["IsNotAccessApprove"] = 0;
                                currentRow["Limited"] = accessApprove.Limited;
                                currentRow["Used"] = accessApprove.Used;
                                ddlManagerState?.Attributes.Add("durationMinute", reqRow.DurationInt.ToString());
                                ddlManagerState?.Attributes.Add("empNo", currentRow["Emp_No"].ToString());
                                ddlManagerState?.Attributes.Add("wfCardType", currentRow["WF_CardType"].ToString());
                            }
                            else
                            {
                                currentRow["IsNotAccessApprove"] = 1;
                                // Without access, option index 1 is removed, which also leaves
                                // three options for the restore step.
                                ddlManagerState?.Items.RemoveAt(1);
                            }

                            //tooltip تایید
                            switch ((WFCardTypeEnum)reqRow.WfCardType)
                            {
                                // For these card types, Used and Limited are minutes shown as
                                // durations. A non-negative LimitedSection adds the section budget
                                // in whole hours, e.g. 450 gives 7.
                                case WFCardTypeEnum.Sick:
                                case WFCardTypeEnum.CulturalAffairsLeave:
                                case WFCardTypeEnum.PregnancyOfAbortion:
                                case WFCardTypeEnum.MotherChildCare:
                                case WFCardTypeEnum.FatherChildCare:
                                    if (!accessApprove.HaveAccessPerManager)
                                    {
                                        e.Row.Cells[2].ToolTip = "سقف تایید برگه : " + accessApprove.LimitedManager.ToTimeFormat();
                                    }
                                    else
                                    {
                                        var strTip = "تایید شده کارمند : " + accessApprove.Used.ConvertMinutesToTimeDuration().ToTimeFormat() + " \nسقف ماهیانه کارمند : " + accessApprove.Limited.ConvertMinutesToTimeDuration().ToCompleteTimeFormat();
                                        if (accessApprove.IsUnLimited)
                                        {
                                            strTip = "سقف ماهیانه کارمند : نامحدود ";
                                        }

                                        if (accessApprove.LimitedSection >= 0)
                                        {
                                            strTip += "\n_______________________\nبودجه مصرف شده : " + accessApprove.UsedSection.ConvertMinutesToTimeDuration().ToCompleteTimeFormat()+" \n"+ string.Format("سقف ماهیانه بودجه بخش : {0} ساعت", accessApprove.LimitedSection / 60);
                                        }
                                        e.Row.Cells[2].ToolTip = strTip;
                                    }

                                    // Only multi-type results get an accept-column tooltip. Any
                                    // failed check gives the same refer message, and passing all
                                    // three gives the approval message.
                                    if (accessApprove.IsMultiType)
                                    {
                                        if (!accessApprove.HaveAccessPerManager)
                                        {
                                            e.Row.Cells[ColAccept].ToolTip = "ارجاع به دلیل نداشتن مجوز";
                                        }
                                        else if (!accessApprove.HaveAccessPerMonthAndSection)
                                            e.Row.Cells[ColAccept].ToolTip = "ارجاع به دلیل نداشتن مجوز";
                                        else if (!accessApprove.HaveAccessPerMonth)
                                        {
                                            e.Row.Cells[ColAccept].ToolTip = "ارجاع به دلیل نداشتن مجوز";
                                        }
                                        else
                                            e.Row.Cells[ColAccept].ToolTip = "مجوز تایید دارید";
                                    }
                                    break;
                                case WFCardTypeEnum.Mission:
                                    {
                                        // Mission shows Used and Limited as raw numbers, and only
                                        // when one of them is non-zero or the limit is unlimited.
                                        if (!accessApprove.HaveAccessPerManager)
                                        {
                                            e.Row.Cells[ColAccept].ToolTip = "ارجاع به دلیل نداشتن مجوز";
                                        }
                                        else if (!accessApprove.HaveAccessPerMonthAndSection)
                                            e.Row.Cells[ColAccept].ToolTip = "ارجاع به دلیل نداشتن مجوز";
                                        else if (!accessApprove.HaveAccessPerMonth)
                                        {
                                            e.Row.Cells[ColAccept].ToolTip = "ارجاع به دلیل نداشتن مجوز";
                                        }

                                        if (accessApprove.Used > 0 || accessApprove.Limited > 0 || accessApprove.IsUnLimited)
                                        {
                                            string strTip = string.Format("تایید شده کارمند : {0} \n", accessApprove.Used) + string.Format("سقف ماهیانه کارمند : {0}", accessApprove.Limited);
                                            if (accessApprove.IsUnLimited)
                                            {
                                                strTip = "سقف ماهیانه کارمند : نامحدود ";
                                            }
                                            e.Row.Cells[2].ToolTip = strTip;
                                        }
                                        break;
                                    }
                                // Day-based card types show the per-card manager cap when manager
                                // access fails, otherwise the employee's used and monthly limit in
                                // days.
                                case WFCardTypeEnum.MultiDayLeave:
                                case WFCardTypeEnum.AnnualLeaveFragmented:
                                case WFCardTypeEnum.AnnualLeave:
                                case WFCardTypeEnum.MeritLeave:
                                case WFCardTypeEnum.Welfare:
                                case WFCardTypeEnum.SelfEducation:
                                case WFCardTypeEnum.ContractualEducation:
                                case WFCardTypeEnum.QuranEducation:
                                case WFCardTypeEnum.ContinuingEducation:
                                    if (!accessApprove.HaveAccessPerManager)
                                    {
                                        e.Row.Cells[2].ToolTip = $"سقف تایید برگه :  {accessApprove.LimitedManager} روز";
                                    }
                                    else
                                    {
                                        e.Row.Cells[2].ToolTip = string.Format("تایید شده کارمند : {0} روز \n", accessApprove.Used) + string.Format("سقف  ماهیانه کارمند : {0} روز", accessApprove.Limited);
                                        if (accessApprove.IsUnLimited)
                                        {
                                            e.Row.Cells[2].ToolTip = "سقف ماهیانه کارمند : نامحدود";
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            ddlManagerState?.Items.RemoveAt(3);

                            e.Row.ForeColor = Color.DarkGreen;
                        }
                    }

                    #endregion
                }

                // Rejected rows are struck through whether or not the access checks ran.
                if (reqRow.AcceptCode == (int)AcceptCodeEnum.Rejected)
                    e.Row.Style.Add("text-decoration", "line-through");

                // Final-approved rows whose flow is finished get this color, which replaces the
                // dark green set above. The hourly colors further down can replace it again.
                if (reqRow.IsFinalApproved != null && reqRow.IsFinalApproved.Value && reqRow.AcceptCode == (int)AcceptCodeEnum.FlowIsFinished)
                {
                    e.Row.ForeColor = Color.FromArgb(220, 53, 69);
                }

                //ادامه دریافت اطلاعات گرید

                e.Row.Cells[3].Text += $" - {reqRow.EmpNo}";
                // Cell 3's text was just extended to "name - empNo", the form SetDataFileInRow
                // splits. A missing Sections column leaves an empty tooltip.
                try
                {
                    e.Row.Cells[3].ToolTip = currentRow["Sections"].ToString();
                }
                catch
                {
                    e.Row.Cells[3].ToolTip = "";
                }


                // Restores checkbox ticks from the comma-separated ids in HdnSelectedRequest. The
                // checkbox is expected at Controls[1] of cell 0.
                if (!string.IsNullOrEmpty(HdnSelectedRequest.Value))
                {
                    if (e.Row.Cells[0].Controls[1] is CheckBox chk)
                        foreach (var item in HdnSelectedRequest.Value.Split(','))
                            if (item == currentRow["RequestId"].ToString())
                                chk.Checked = true;
                }
                // Restores each row's chosen option and color from HdnStateRequest. When an option
                // was removed above (3 items left), states "2" and "3" move down one index, e.g.
                // state "3" selects index 2 instead of 3.
                if (!string.IsNullOrEmpty(HdnStateRequest.Value))
                {
                    if (e.Row.Cells[2].Controls[1] is HtmlSelect ddl)
                        foreach (var item in HdnStateRequest.Value.Split(','))
                        {
                            var values = item.Split('#');
                            if (values[0] == currentRow["RequestId"].ToString())
                                switch (values[1])
                                {
                                    case "0":
                                        ddl.SelectedIndex = 0;
                                        ddl.Style["background"] = "whitesmoke";
                                        break;
                                    case "1":
                                        ddl.SelectedIndex = 1;
                                        ddl.Style["background"] = "greenyellow";
                                        break;
                                    case "2":
                                        ddl.SelectedIndex = ddl.Items.Count == 3 ? 1 : 2;
                                        ddl.Style["background"] = "#f18787";
                                        break;
                                    case "3":
                                        ddl.SelectedIndex = ddl.Items.Count == 3 ? 2 : 3;
                                        ddl.Style["background"] = "#f3c87b";
                                        break;
                                }
                        }
                }



                #region StartDate 

                //به منظور مرتب سازی گرید توسط تاریخ
                e.Row.Cells[6].Attributes.Add("dir", "ltr");
                // SDate (yyyy-MM-dd) and SHour are read back by SetDataFileInRow to load the
                // data-file times and highlight the start hour.
                e.Row.Cells[6].Attributes.Add("SDate", reqRow.StartDate.ToString("yyyy-MM-dd"));
                e.Row.Cells[6].Attributes.Add("SHour", currentRow["StartHour"].ToString());
                //تاخیرات و تعجیل
                if (reqRow.ActionId == (int)ManagerActionEnum.IsHourly)
                {
                    // For hourly rows, card numbers 9 and 10 turn the row green, and 17 and 26
                    // turn it red, each with its own tooltip on cell 6.
                    if (reqRow.CardNo == 9 || reqRow.CardNo == 10)
                    {
                        e.Row.ForeColor = Color.Green;
                        e.Row.Cells[6].ToolTip = "ماموریت ساعتی";
                    }
                    else if (reqRow.CardNo == 17 || reqRow.CardNo == 26)
                    {
                        e.Row.ForeColor = Color.Red;
                        e.Row.Cells[6].ToolTip = "مرخصی ساعتی";
                    }
                }

                // The start hour is shown in Persian digits followed by a space.
                var strStartHour = currentRow["StartHour"].ToString().ToPersianNumber() + " ";

                // Summary rows show no start hour and clear SHour, so SetDataFileInRow highlights
                // no time for them.
                if (reqRow.ActionId == (int)ManagerActionEnum.Summary)
                {
                    e.Row.Cells[6].Text = string.Empty;
                    strStartHour = String.Empty;
                    e.Row.Cells[6].Attributes["SHour"] = string.Empty;
                }

                var persianStartDate = reqRow.StartDate.ToPersian();
                // The cell shows the hour, the Persian day name, a non-breaking space, then five
                // characters from index 5 of the short date. A "yyyy/MM/dd" string, for example,
                // gives "MM/dd".
                e.Row.Cells[6].Text = strStartHour + persianStartDate.ToPersianDayName() + "\u00A0" + persianStartDate.ToShortDateString().Substring(5, 5);
                // The full Persian date is appended to any tooltip set above, such as the hourly
                // or holiday text.
                e.Row.Cells[6].ToolTip += "\n" + persianStartDate.ToShortDateString();

                #endregion StartDate
                // The tooltip keeps the full description, and text longer than 20 characters is
                // cut to the first 20 followed by "...".
                e.Row.Cells[ColDescription].ToolTip = e.Row.Cells[ColDescription].Text.Trim();
                if (e.Row.Cells[ColDescription].Text.Length > 20)
                {
                    e.Row.Cells[ColDescription].Text = e.Row.Cells[ColDescription].Text.Substring(0, 20) + "...";
                }

                #region SubmittingDate
                // Submitting date is shown as day name, month/day and HH:mm, with the full Persian
                // date as its tooltip.
                var submittingDate = currentRow["SubmittingDate"].CastDateTimeNullable().Value;
                var persianSubmittingDate = submittingDate.ToPersian();
                e.Row.Cells[ColSubmittingDate].Text = persianSubmittingDate.ToPersianDayName() + "\u00A0" + persianSubmittingDate.ToShortDateString().Substring(5, 5) + " " + persianSubmittingDate.ToString("HH:mm");
                e.Row.Cells[ColSubmittingDate].ToolTip = persianSubmittingDate.ToShortDateString();
                #endregion SubmittingDate

                #region Review Icon
                // When a request has reviews, its review button gets a comment icon and a tooltip
                // with the count.
                var reviewCount = Convert.ToInt32(currentRow["ReviewCnt"]);
                if (reviewCount > 0)
                {
                    if (e.Row.Cells[1].FindControl("BtnManageIdea") is ImageButton img)
                    {
                        img.ToolTip = "تعداد " + reviewCount;
                        img.ImageUrl = ResolveUrl("~/images/requestStatus/Comment.png");
                    }
                }
                #endregion Review Icon

            }
        }

        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            // The only path that adds the employee text search to the filter.
            SearchWithOperationStatus(true);
        }
        protected void EditOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the other filter handlers, this uses the non-full search, so the employee text
            // is left out of the filter.
            SearchWithOperationStatus(false);
        }
        protected void EditSections_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchWithOperationStatus(false);
        }

        protected void BtnFlow_Click(object sender, EventArgs e)
        {
            // Shows the panel. The flow child was already built by AddAndRemoveDynamicControls
            // during Page_Load.
            Pnl_Container.Attributes["style"] = "display:inline";
        }

        protected void BtnDataFile_Click(object sender, ImageClickEventArgs e)
        {
            Pnl_Container.Attributes["style"] = "display:inline";
        }

        protected void ddlRequestState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the sections lets SettingFilterData rebuild them from the new status's data
            // during the rebind started below.
            RequestStatus = (RequestStatusEnum)Convert.ToInt32(ddlRequestState.SelectedValue);
            lblStatus.Text = GetStatusTitle();
            RequestRemovedByZaltavel = "";
            EditSections.ClearSelection();
            EditSections.Items.Clear();
            SearchWithOperationStatus(false);
            Pnl_Container.Attributes["style"] = "display:none";
        }
        protected void GrdList_DataBound(object sender, EventArgs e)
        {
            // Runs after all rows are bound. Without a DataView source, neither the row labels nor
            // the filters are refreshed.
            var dv = GrdList.DataSource as DataView;
            if (dv == null)
                return;
            SetDataFileInRow();
            SettingFilterData(dv);

            #region برسی تخطی سقف و اعداد حافظه
            //تخصیص به سقف ماهیانه
            if (GrdList.Columns[2].Visible)
            {
                //درخواست هایی که سقف ماهیانه دارند
                var dt = dv.ToTable();
                // Only rows the user can approve directly (marked 0 in GrdList_RowDataBound) enter
                // the limit check.
                dt.DefaultView.RowFilter = "IsNotAccessApprove=0";
                // hdnReq4Moveup holds '#'-separated entries in "empNo,cardType,used,limited" form,
                // as written below.
                var moveUpList = hdnReq4Moveup.Value.Split('#').Select(x => new RequestMoveupRow(x)).ToList();
                // Groups by employee and card type, summing DurationMinute and taking the largest
                // Limited and Used. Field<double> and Field<short> require Emp_No and WF_CardType
                // to have exactly those column types.
                var query = from row in dt.DefaultView.ToTable().AsEnumerable()
                            group row by new
                            {
                                Emp_No = row.Field<double>("Emp_No"),
                                WF_CardType = row.Field<short>("WF_CardType"),
                            } into req
                            select new
                            {
                                req.Key.Emp_No,
                                req.Key.WF_CardType,
                                Count = req.Count(),
                                Sum = req.Sum(x => Convert.ToInt32(x.Field<int>("DurationMinute"))),
                                Limited = req.Max(x => x.Field<int>("Limited")),
                                Used = req.Max(x => x.Field<int>("Used"))
                            };
                var result = query.ToList();
                var strReqId = hdnReq4Moveup.Value.IsNotNullOrEmpty() ? hdnReq4Moveup.Value + "#" : string.Empty;
                foreach (var row in result)
                {
                    //اگر برای هر درخواست موردنظر قبلا انتخاب شده که به سقف ماهیانه بفرستد ادامه ندهد
                    if (moveUpList.Any(c => c.EmpNo == (int)row.Emp_No && c.WFCardType == row.WF_CardType))
                        continue;
                    // Flags a group whose pending total would pass the limit, e.g. Sum 120, Used
                    // 300, Limited 400 gives 420 > 400 and appends "empNo,cardType,300,400#".
                    if (row.Sum + row.Used > row.Limited)
                    {
                        strReqId += $"{row.Emp_No},{row.WF_CardType},{row.Used},{row.Limited}#";
                    }
                }
                // Drops the trailing '#', and existing entries were kept at the front of strReqId.
                if (strReqId.IsNotNullOrEmpty())
                    strReqId = strReqId.Remove(strReqId.Length - 1, 1);
                hdnReq4Moveup.Value = strReqId;
            }
            #endregion برسی تخطی سقف و اعداد حافظه
        }

        protected void GrdList_DataBinding(object sender, EventArgs e)
        {

            #region بدست  آوردن سقف کارت های ساعتی و روز

            // Limits are loaded only when the accept column is shown, because only
            // GrdList_RowDataBound's access checks read them.
            if (GrdList.Columns[2].Visible)
            {
                var dv = GrdList.DataSource as DataView;
                if (dv == null)
                    return;
                string requestIds = string.Empty;
                // Walks dv.Table, so rows hidden by the current filter are included. The ids are
                // joined with commas, e.g. "15,16,17".
                foreach (DataRow row in dv.Table.Rows)
                {
                    requestIds += row["RequestId"]?.ToString() + ",";
                }
                // With no rows, ManagerLimits keeps its previous value.
                if (requestIds.IsNotNullOrEmpty())
                {
                    requestIds = requestIds.Remove(requestIds.Length - 1, 1);
                    ManagerLimits = WorkFlowsDatabase.Instance.LimitedManager.GetLimitManagerByRequests(requestIds);
                }

            } 

            #endregion
        }

        protected void rbIsDay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Day/hour radio changes also use the non-full search.
            SearchWithOperationStatus(false);
        }

        protected void BtnShowChart_Click(object sender, EventArgs e)
        {
            // Redirects to the chart page, passing the picked date strings and the Performance
            // chart type in the query string.
            Response.Redirect($"~/Employee/Chart.aspx?PSD={EditFromDate.DateSelect}&PED={EditToDate.DateSelect}&CHC={(short)ChartType.Performance}");
        }
    }
}
