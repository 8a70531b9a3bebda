/*
 * Shows a report of logged system events between two dates picked on the page. On the first load
 * the pickers run from day 1 of the previous month to today. A button click calls ShowReport,
 * which passes the picked dates and a subtitle to GetLogStiReport. That method sets the sort
 * order, defines the report columns and their widths, and hands the log rows and columns to
 * CreateReport.GetReportWithDynamic, turning any exception into an error report.
 */
using System;
using System.Collections.Generic;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Stimulsoft.Report;
using WorkFlows.SqlDal;
using WorkFlows.Tools;

namespace WorkFlows.Web.WFReports
{
    public partial class RPTLog : BasePage
    {
        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Resetting only on the first request keeps the dates a user picked across postbacks.
            if (!IsPostBack)
            {
                ResetEditors();
            }
        }

        #region Private Methods

        private void ResetEditors()
        {
            EditToDate.DateSelect = ShDate.CurrentDateStr();
            // The start is day 1 of the previous Gregorian month by the server clock, converted to
            // a date string; in January, AddMonths(-1) moves to December of the previous year.
            EditFromDate.DateSelect = ShDate.DateToStr(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1), true);
        }

        #endregion

        #endregion

        private void ShowReport()
        {
            // DatePicker values are strings, so StrToDate converts them for the date range, while
            // the subtitle shows them as picked.
            var res = GetLogStiReport(ShDate.StrToDate(EditFromDate.DateSelect), ShDate.StrToDate(EditToDate.DateSelect),
                "گزارش اتفاقات سیستم", $"از {EditFromDate.DateSelect} تا {EditToDate.DateSelect}");
            StiWebViewer1.Report = res;
        }

        protected void BtnShowReport_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            ShowReport();
        }

        public StiReport GetLogStiReport(DateTime startDate, DateTime endDate,
            string reportTitle, string reportSubTitle,
            bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                var result = new[] { "ASC", "Emp_No" };
                // result defaults to ascending by Emp_No and may be overwritten through ref by the
                // requested grouping and order.
                BaseService.GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref result);

                // The message column is docked to Fill, so it takes the width left over after the
                // other columns.
                var reportCells = new List<ReportCell>
                {
                    new ReportCell()
                    {
                        DataBoundName = "Line",
                        Width = 1
                    },
                    new ReportCell()
                    {
                        DataBoundName = "LogID",
                        Width = 1
                    },
                    new ReportCell()
                    {
                        DataBoundName = "Emp_No",
                        Width = 1.5
                    },
                    new ReportCell()
                    {
                        DataBoundName = "FullName",
                        Width = 4,
                        Title = "نام و نام خانوادگی"
                    },
                    new ReportCell()
                    {
                        DataBoundName = "LogDateStr",
                        Width = 2,
                        Title = "تاریخ"
                    },
                    new ReportCell()
                    {
                        DataBoundName = "CurrentPage",
                        Title = "فرم",
                        Width = 3
                    },
                    new ReportCell()
                    {
                        DataBoundName = "LogMsg",
                        Title = "کار انجام شده",
                        Width = 5,
                        DockStyle = Stimulsoft.Report.Components.StiDockStyle.Fill
                    }
                };
                // The log rows are fetched using the pickers' current values, converted again with
                // StrToDate.
                return CreateReport.GetReportWithDynamic(WorkFlowsDatabase.Instance.Report.GetLog(ShDate.StrToDate(EditFromDate.DateSelect), ShDate.StrToDate(EditToDate.DateSelect)),
                    reportCells, reportTitle, reportSubTitle, result);
            }
            catch (Exception exp)
            {
                // Any failure, in the query or while building the layout, returns an error report
                // to the viewer.
                return CreateReport.GetErrorReport(exp, reportTitle, reportSubTitle);
            }
        }
    }
}
