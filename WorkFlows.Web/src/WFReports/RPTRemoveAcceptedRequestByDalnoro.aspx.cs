/*
 * Lets a user pick a date range and, optionally, a set of managers, then builds a Stimulsoft
 * report of approved requests that were later removed and shows it in the web viewer. ShowReport
 * reads the date editors and the manager selection control and passes them to GetRemovedRequests.
 * That method queries the data layer and copies each row into a new table, letting
 * RequestHelper.GetDuration recompute the start hour, duration and card title. BaseService then
 * adds grouping and CreateReport builds the report. The manager popup is shown or hidden by
 * setting its inline style, and the manager count label is refreshed on first load and when the
 * popup closes.
 */
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.Model.Helpers;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Report.Base;
using Dalnoro.Common;
using Dalnoro.Report;
using UtilitiesTools = WorkFlows.Tools.UtilitiesTools;

namespace WorkFlows.Web.WFReports
{
    public partial class RPTRemoveAcceptedRequestByDalnoro : BasePage
    {
        #region Form Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Editors are reset only on the first load, so dates the user entered survive
            // postbacks.
            if (!IsPostBack)
            {
                ResetEditors();
                // The manager popup starts hidden and is opened only through the button handler.
                this.PnlprogrammaticPopup.Attributes["style"] = "display:none";
            }
        }
        private void ResetEditors()
        {
            EditToDate.DateSelect = ShDate.CurrentDateStr();
            // The default start is the first day of the previous month. For example, any day in
            // March gives February 1, converted to the editor's string form.
            EditFromDate.DateSelect = ShDate.DateToStr(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1), true);
            lblErr.Text = "";
            // Sets the manager label from the current selection, so it is correct before the popup
            // is ever opened.
            RefreshlblManagerCount();
        }
        #endregion
        #region Grid Events
        protected void GrdManager_DataSourceRequested(out DataTable dataSource)
        {
            // The manager list is read from the database each time the grid asks for its data
            // source.
            dataSource = WorkFlowsDatabase.Instance.EmployeeManagers.GetData();
        }
        #endregion
        #region Events Handler
        protected void BtnShowReport_Click(object sender, EventArgs e)
        {
            ShowReport();
        }
        private void ShowReport()
        {

            // A comma-separated list of manager numbers. An empty value is what the count label
            // treats as all managers, and it is passed on unchanged.
            string managerNo = this.UC_SelectManagers1.GetSelectManagers();

            // Only the required arguments are given, so grouping and ordering stay at None, the
            // order is ascending and a page break follows each group.
            StiReport stiReport = GetRemovedRequests(
                    startDate: ShDate.StrToDate(EditFromDate.DateSelect),
                    endDate: ShDate.StrToDate(EditToDate.DateSelect),
                    managerNo: managerNo,
                    reportTitle: "گزارش درخواست های تایید شده که حذف شده اند",
                    reportSubTitle: "از " + EditFromDate.DateSelect + " تا " + EditToDate.DateSelect
                    );
            // The viewer shows whatever report comes back, including the error report built when
            // the query or copying fails.
            StiWebViewer1.Report = stiReport;
        }

        protected void BtnExit_Click(object sender, ImageClickEventArgs e)
        {
            // Refreshing here keeps the label in step with whatever was picked in the popup before
            // it is hidden.
            RefreshlblManagerCount();
            this.PnlprogrammaticPopup.Attributes["style"] = "display:none";
        }
        /// <summary>
        /// When no managers are selected, the label says all managers are included. Otherwise it
        /// counts the comma-separated numbers, so "3,8,11" shows 3.
        /// </summary>
        private void RefreshlblManagerCount()
        {
            this.lblManagerCount.Text = "تمام مدیران انتخاب شده";
            string managerNo = this.UC_SelectManagers1.GetSelectManagers();
            if (managerNo.IsNotNullOrEmpty())
            {
                this.lblManagerCount.Text = managerNo.Split(',').Length.ToString() + " مدیر انتخاب شده";
            }
        }

        protected void showModalPopupServerOperatorButton_Click(object sender, EventArgs e)
        {
            this.panSearchEmployee.ToolTip = "نمایش لیست مدیران";
            // The manager list is bound before the panel is made visible, so the popup has its
            // data when it appears.
            this.UC_SelectManagers1.BindDataSource();
            this.PnlprogrammaticPopup.Attributes["style"] = "display:inline";
        }
        #endregion
        /// <summary>
        /// Builds the report of approved requests that were later deleted, for the chosen range and
        /// managers. Any exception becomes an error report instead of escaping.
        /// </summary>
        public StiReport GetRemovedRequests(DateTime startDate, DateTime endDate, string managerNo, string reportTitle,
                  string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                  ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                // Element 0 is the direction and element 1 the column. GetSortCondition may
                // overwrite both through ref.
                string[] sortColumnDirection = new string[2] { "ASC", "Emp_No" };

                BaseService.GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortColumnDirection);

                // Each cell binds to a column of the same name in the report table. Description
                // has no width and is docked right instead.
                List<ReportCell> reportCells = new List<ReportCell>
            {
                new ReportCell(){DataBoundName = "Line", Width=1},
                new ReportCell(){DataBoundName = "RequestId" ,Width=1.5},
                new ReportCell(){DataBoundName = "Emp_No" ,Width=1.5},
                new ReportCell() { DataBoundName = "NameFamily" ,Width=3.5},
                new ReportCell() { DataBoundName = "CardTitle" ,Width=3.5},
                new ReportCell() { DataBoundName = "Date" ,Width=2},
                new ReportCell() { DataBoundName = "StartHour" ,Width=1.5},
                new ReportCell() { DataBoundName = "Duration",Width=2},
                new ReportCell() { DataBoundName = "Description", DockStyle=StiDockStyle.Right},


                   };

                DataTable dt = WorkFlowsDatabase.Instance.Report.GetRemovedRequests(
                    startDate,
                    endDate,
                    managerNo
                    );
                // Columns here are named to match the DataBoundName of the report cells, apart
                // from Line, which is not added in this method.
                DataTable dTable = new DataTable("dtRemovedRequests");

                dTable.Columns.Add("RequestId", typeof(int));
                dTable.Columns.Add("Emp_No", typeof(int));
                dTable.Columns.Add("NameFamily", typeof(string));
                dTable.Columns.Add("CardTitle", typeof(string));
                dTable.Columns.Add("Date", typeof(string));
                dTable.Columns.Add("StartHour", typeof(string));
                dTable.Columns.Add("Duration", typeof(string));
                dTable.Columns.Add("Description", typeof(string));
                // One output row is made per query row. An empty result still yields an empty
                // table that is passed to the report builder.
                foreach (DataRow row in dt.Rows)
                {

                    DataRow newRow = dTable.NewRow();
                    newRow["RequestId"] = row["RequestId"];
                    newRow["Emp_No"] = row["Emp_No"];
                    // Name and family are joined with a space, so a missing part leaves a leading
                    // or trailing space.
                    newRow["NameFamily"] = row["Name"]?.ToString() + " " + row["Family"]?.ToString();
                    newRow["Date"] = ShDate.FormatDate(row["PersianStartDate"]);
                    newRow["Description"] = row["Description"];
                    // The raw Title is only a starting value, because GetDuration can replace it.
                    string cardTitle = row["Title"].ToString();
                    string startHour = UtilitiesTools.ConvertToTimeFormat(row["StartHour"].ToString());
                    string duration = row["Duration"].ToString();
                    // Passed to GetDuration by ref, but its result is not written to the output
                    // row.
                    string rredateOfArrivaltowork = string.Empty;
                    #region Get Real StartHour ,Title , Duration
                    // These inputs to GetDuration are fixed on every row: model id 0, isSessional
                    // true, zero extra hours and an empty calendar id.
                    int ezcoDays = 0;
                    int cardNo = row["Card_No"].CastInt();
                    bool isDay = row["IsDay"].CastBool();
                    bool? isSessional = true;
                    string endHour = UtilitiesTools.ConvertToTimeFormat(row["EndHour"].ToString());
                    object fAddHourOfRequestTo24hour = 0;
                    int actionId = row["ActionId"].CastInt();
                    // A direct cast, so a null or non-date StartDate throws, and the catch turns
                    // that into an error report.
                    DateTime startDateTime = (DateTime)row["StartDate"];
                    // An EndDate that is DBNull or empty becomes null.
                    DateTime? endDateTime = row["EndDate"].IsNotDbNull() && row["EndDate"].ToString() != "" ? (DateTime?)row["EndDate"] : null;
                    int employeModelId = 0;
                    string paramIDCal = "";
                    // GetDuration may change the start hour, duration and card title by ref. The
                    // values written to the row are taken after this call.
                    RequestHelper.GetDuration(employeModelId, cardNo, isDay, isSessional, ref startHour, endHour,
                        fAddHourOfRequestTo24hour, ref duration, ref rredateOfArrivaltowork, ref cardTitle, ref ezcoDays,
                        actionId, startDateTime, endDateTime, paramIDCal);

                    newRow["StartHour"] = startHour;
                    newRow["CardTitle"] = cardTitle;
                    newRow["Duration"] = duration;
                    #endregion
                    dTable.Rows.Add(newRow);
                }
                // Grouping runs after every row has been filled, so any grouping columns it adds
                // can be read from the finished table.
                BaseService.CreateGroupCell(ref reportCells, ref dTable, reportsGroupByItem, pageBreakAfterPerInfo);
                // The sort pair chosen above is handed to the report builder together with the
                // filled table and cells.
                StiReport stiReport = CreateReport.GetReportWithDataTable
                    (dt: dTable,
                    reportCells: reportCells,
                    reportTitle: reportTitle,
                    reportSubTitle: reportSubTitle,
                    sortColumnDirection: sortColumnDirection
                    );

                return stiReport;
            }
            catch (Exception ex)
            {
                // The error report keeps the same title and subtitle, so the viewer still shows
                // which report failed.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
