/*
 * Reports per-employee counts of workflow requests over a date range, for the employees ticked in
 * a searchable grid. The first load binds the grid, sets a default date range and renders the
 * report at once. The report button re-renders it with the current picks, and the search button
 * narrows the grid through a filter expression. SelectEmployees turns the grid checkboxes into the
 * employees argument. GetRequestByEmployees then fetches counts from the report DAL and builds the
 * Stimulsoft report, returning an error report on failure.
 */
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.Common;
using Stimulsoft.Base;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Tools.Component;
using WorkFlows.Web.UC;
using UtilitiesTools = WorkFlows.Tools.UtilitiesTools;

namespace WorkFlows.Web.WFReports
{
    public partial class RPTRequestByEmp : BasePage
    {
        #region Form Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // On first load the report is shown immediately, using the default dates and whatever
            // the freshly bound grid reports as selected.
            if (!IsPostBack)
            {
                GrdEmployee.BindDataSource();
                ResetEditors();
                ShowReport();
            }
        }

        #endregion
        #region Grid Events
        protected void GrdEmployee_DataSourceRequested(out DataTable dataSource)
        {
            // The grid takes its rows from personnel data every time it binds, including after a
            // search.
            dataSource = WorkFlowsDatabase.Instance.Employee.GetPersonelData();
        }



     
        #endregion
        #region Procedure

        private void ResetEditors()
        {
            EditToDate.DateSelect = ShDate.CurrentDateStr();
            // The from-date is the first day of the previous month, so on 15 March the range
            // starts on 1 February.
            EditFromDate.DateSelect = ShDate.DateToStr(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1), true);
        }
        /// <summary>
        /// This property reads the checkbox at Controls[1] of cell 0. A checked header checkbox
        /// returns null; otherwise the Cells[1] text of each checked row is joined with commas, so
        /// rows 12 and 45 give "12,45". If no row is checked, the result is an empty string.
        /// </summary>
        string SelectEmployees
        {
            get
            {
                string result = "";
                if (GrdEmployee.HeaderRow != null && ((CheckBox)this.GrdEmployee.HeaderRow.Cells[0].Controls[1]).Checked)
                    return null;
                foreach (GridViewRow row in GrdEmployee.Rows)
                {
                    if (((CheckBox)(row.Cells[0].Controls[1])).Checked)
                    {
                        result = result + "," + row.Cells[1].Text;
                    }
                }
                // The loop puts a comma before every entry, so Remove(0, 1) drops the leading one.
                if (result == "")
                    return "";
                else
                    return result.Remove(0, 1);

            }
        }     
        private void ShowReport()
        {
            // The subtitle repeats the raw date strings from the editors.
            StiReport stiReport = GetRequestByEmployees(
                    startDate: ShDate.StrToDate(EditFromDate.DateSelect),
                   endDate: ShDate.StrToDate(EditToDate.DateSelect),
                    employees: SelectEmployees,
                    reportTitle: "گزارش تعداد درخواست های پرسنل",
                    reportSubTitle: "از "+ EditFromDate.DateSelect+ " تا "+ EditToDate.DateSelect
                    );
            StiWebViewer1.Report = stiReport;

        }

        #endregion
        #region handle Event

        protected void btnReport_Click(object sender, EventArgs e)
        {
            ShowReport();
        }


        /// <summary>
        /// Each non-empty box adds a parenthesized condition joined with AND: the name box filters
        /// FullName, EditEmpManager filters EMP_NO as an int, and the title box filters
        /// SectionTitle; if all boxes are empty, the filter is empty.
        /// </summary>
        protected void BtnSearchEmp_Click(object sender, ImageClickEventArgs e)
        {
            string filterExpression = string.Empty;
            if (EditFullName.Text.IsNotNullOrEmpty())
            {
                filterExpression = "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditFullName.Text, "like",
                  "FullName", typeof(string)) + ")";
            }
            if (EditEmpManager.Text.IsNotNullOrEmpty())
            {
                if (filterExpression.IsNotNullOrEmpty())
                    filterExpression += " AND ";

                filterExpression += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditEmpManager.Text, "like",
                 "EMP_NO", typeof(int)) + ")";
            }
            if (EditTitle.Text.IsNotNullOrEmpty())
            {
                if (filterExpression.IsNotNullOrEmpty())
                    filterExpression += " AND ";

                filterExpression += "(" + UtilitiesTools.GetFarsiAlternatesFiletr(EditTitle.Text, "like",
                 "SectionTitle", typeof(string)) + ")";
            }


            // The filter is stored on the grid and in its attributes, and the rebind then applies
            // it through the data-source request.
            this.GrdEmployee.FilterExpression = filterExpression;
            this.GrdEmployee.Attributes["FilterExpression"] = filterExpression;
            this.GrdEmployee.BindDataSource();
        }
        #endregion
        public StiReport GetRequestByEmployees(DateTime startDate, DateTime endDate, string employees, string reportTitle,
                   string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
                   ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                // The default sort is ascending by Emp_No unless GetSortCondition replaces it
                // through the ref array.
                string[] sortColumnDirection = new string[2] { "ASC", "Emp_No" };

                BaseService.GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortColumnDirection);

                // The count cells bind to columns named "1", "2", "3" and "5" in the DAL table,
                // plus TotalCount, each with a fixed title.
                List<ReportCell> reportCells = new List<ReportCell>
            {
                new ReportCell(){DataBoundName = "Line", Width=1},
                new ReportCell(){DataBoundName = "Emp_No" ,Width=1.5},
                new ReportCell(){DataBoundName = "NameFamily" ,Width=4},
                new ReportCell(){DataBoundName = "SectionTitle" ,Width=4},
                new ReportCell() { DataBoundName = "1", Width = 2, Title = "اضافه کار" },
                new ReportCell() { DataBoundName = "2", Width = 2, Title = "تردد" },
                new ReportCell() { DataBoundName = "3", Width = 2, Title = "ماموریت" },
                new ReportCell() { DataBoundName = "5", Width = 2, Title = "مرخصی" },
                new ReportCell() { DataBoundName = "TotalCount", Width = 2, Title = "جمع" }
                   };

                // get data
                DataTable dt = WorkFlowsDatabase.Instance.Report.GetRequestByEmployees(startDate, endDate, employees);

                // Unlike RPTRequest, the DAL table goes to CreateGroupCell and CreateReport
                // directly, without being copied into a new table.
                BaseService.CreateGroupCell(ref reportCells, ref dt, reportsGroupByItem, pageBreakAfterPerInfo);
                StiReport stiReport = CreateReport.GetReportWithDataTable
                    (dt: dt,
                    reportCells: reportCells,
                    reportTitle: reportTitle,
                    reportSubTitle: reportSubTitle,
                    sortColumnDirection: sortColumnDirection
                    );

                return stiReport;
            }
            catch (Exception ex)
            {
                // Failures become an error report carrying the same titles, so the viewer still
                // gets a report to display.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
