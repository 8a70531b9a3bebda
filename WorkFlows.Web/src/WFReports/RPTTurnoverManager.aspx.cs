/*
 * Builds a per-manager turnover report over a date range and shows it in a Stimulsoft web viewer.
 * First load fills the operation list, binds the manager grid and sets default dates. The search
 * button filters the grid. The show button passes the dates, checked managers, chosen operation
 * and IsShowRev into GetTurnoverManager, which fetches the table, lays out fixed columns and
 * applies grouping and sorting. Any exception there comes back as an error report instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using  Dalnoro.SharedConcepts.Dto ;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Web;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;

namespace WorkFlows.Web.WFReports
{
    public partial class RPTTurnoverManager : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillEditOperations();
                GrdManager.BindDataSource();
                ResetEditors();
            }
        }

 
        /// <summary>
        /// The to-date is today, and the from-date is day 1 of the previous month. For example, any
        /// day in March gives 1 February; in January, AddMonths rolls back to 1 December of the
        /// prior year.
        /// </summary>
        private void ResetEditors()
        {
            EditToDate.DateSelect = ShDate.CurrentDateStr();
            EditFromDate.DateSelect = ShDate.DateToStr(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1), true);
            lblErr.Text = "";
        }

        protected void GrdManager_DataSourceRequested(out DataTable dataSource)
        {
            dataSource = WorkFlowsDatabase.Instance. EmployeeManagers.GetData();
        }

        /// <summary>
        /// Binds operation types with NAME as the text and OperationID as the value, then inserts
        /// an item with value 0 at the top and selects it. That 0 reaches GetTurnoverManager as
        /// operationID.
        /// </summary>
        private void FillEditOperations()
        {
            EditOperations.DataSource = WorkFlowsDatabase.Instance.OperationTypes.OperationTypesGetData();
            EditOperations.DataTextField = "NAME";
            EditOperations.DataValueField = "OperationID";
            EditOperations.DataBind();
            EditOperations.Items.Insert(0, new ListItem("همه", "0"));
            EditOperations.SelectedIndex = 0;
        }



        protected void BtnShowReport_Click(object sender, ImageClickEventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Builds the same AND-joined filter as SelectManagers, with one parenthesized condition
        /// per filled box, and sets it on the grid before rebinding.
        /// </summary>
        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            string exp = "";

            if (EditFullName.Text.IsNotNullOrEmpty())
            {
                exp += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditFullName.Text, "like", "FullName", typeof(string)) + ")";
            }
            if (EditEmpManager.Text.IsNotNullOrEmpty())
            {
                if (exp.IsNotNullOrEmpty())
                    exp += " AND ";
                exp += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmpManager.Text, "like", "ManagerEmp_No", typeof(int)) + ")";
            }
            if (EditTitle.Text.IsNotNullOrEmpty())
            {
                if (exp.IsNotNullOrEmpty())
                    exp += " AND ";
                exp += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditTitle.Text, "like", "TITLE", typeof(string)) + ")";
            }
            GrdManager.FilterExpression = exp;
            ((GridView)GrdManager).Attributes["FilterExpression"] = exp;
            GrdManager.BindDataSource();
        }

        /// <summary>
        /// Returns null when the header box is checked, an empty string when no row is checked, and
        /// otherwise the cell-1 codes joined by commas, such as "101,205". The value is passed
        /// unchanged to the report query as managerNo.
        /// </summary>
        private string SelectManagers
        {
            get
            {
                string res = "";
                if (((GridView)GrdManager).HeaderRow != null && ((CheckBox)((GridView)GrdManager).HeaderRow.Cells[0].Controls[1]).Checked)
                {
                    return null;
                }
                foreach (GridViewRow row in ((GridView)GrdManager).Rows)
                {
                    if (((CheckBox)row.Cells[0].Controls[1]).Checked)
                    {
                        res += "," + row.Cells[1].Text;
                    }
                }
                return res != "" ? res.Remove(0, 1) : "";


            }
        }

        private void ShowReport()
        {

            // The picker strings are parsed with ShDate.StrToDate for the query, while the
            // subtitle reuses the raw strings between its from and to labels.
            var aReport = GetTurnoverManager(ShDate.StrToDate(EditFromDate.DateSelect), ShDate.StrToDate(EditToDate.DateSelect), SelectManagers,
              EditOperations.SelectedValue.CastInt(), IsShowRev.Checked, "آمار عملکرد مدیران"
              , "از " + EditFromDate.DateSelect + " تا " + EditToDate.DateSelect, true);


            StiWebViewer1.Report = aReport;
        }
        /// <summary>
        /// Any exception is caught and turned into an error report carrying the same title and
        /// subtitle. This includes the throw when Mc.StartDate has no value and .Value is read.
        /// </summary>
        public StiReport GetTurnoverManager(DateTime startDate, DateTime endDate, string managerNo, int operationID,
            bool isShowRev, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
            ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                // The default order is ascending by Emp_No. GetSortCondition gets the array by ref
                // and can replace it based on the group-by and order-by choices.
                var sortField = new string[] { "ASC", "Emp_No" };
                BaseService.GetSortCondition(reportsGroupByItem,
                    reportsOrderByItem, ascending, ref sortField);


                // The columns bind by name to the report table. Their widths sum to 18.5, and the
                // last column is docked Fill.
                var cells = new List<ReportCell>()
            {
                new ReportCell() { DataBoundName = "Line",Width=1},
                new ReportCell() { DataBoundName = "Emp_No",Width=1.5},
                new ReportCell() { DataBoundName = "NameFamily",Width=4.5},
                new ReportCell() { DataBoundName = "InKartablCount",Width=2},
                new ReportCell() { DataBoundName = "AcceptCount",Width=1.5},
                new ReportCell() { DataBoundName = "RejectCount",Width=1.5},
                new ReportCell() { DataBoundName = "MoveUpCount",Width=1.5},
                new ReportCell() { DataBoundName = "RevokeCount",Width=1.5},
                new ReportCell() { DataBoundName = "ErrorCount",Width=1.5},
                new ReportCell() { DataBoundName = "TotalRequest",Width=2,DockStyle =StiDockStyle.Fill},
                 };
                var dt = WorkFlowsDatabase.Instance.Report.GetTurnoverManager(startDate, endDate, managerNo, operationID, isShowRev, Mc.StartDate.Value);
                // Receives both the cell list and the table by ref, so either may change according
                // to reportsGroupByItem and pageBreakAfterPerInfo.
                BaseService.CreateGroupCell(ref cells, ref dt, reportsGroupByItem, pageBreakAfterPerInfo);

                return CreateReport.GetReportWithDataTable(dt, cells, reportTitle, reportSubTitle, sortField, true, false, false);

            }
            catch (Exception e)
            {
                return CreateReport.GetErrorReport(e, reportTitle, reportSubTitle);
            }

        }


    }
}
