/*
 * Builds the overtime-request statistics page. The user picks a date range, sections, reasons,
 * request statuses and request actions, and the button handler then picks one of four builders
 * from two radio lists: grouped by reason or by status, shown as a table or as a count or duration
 * chart. Each builder fetches aggregated rows (Sec_No, SectionTitle, a status or ezReasonId, Cnt,
 * Duration) from WorkFlowsDatabase.Instance.Report. It pivots them into one row per section, with
 * a count and a duration column for each status or reason, and passes that table and a list of
 * ReportCell column descriptors to CreateReport. The resulting StiReport goes to StiWebViewer1,
 * and inside a builder any exception becomes an error report instead of escaping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Dalnoro.Common;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using WorkFlows.SqlDal;
using WorkFlows.Tools;
using WorkFlows.Web.UC;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace WorkFlows.Web.WFReports
{
    /// <summary>
    /// Page that reads the filter controls, builds one of four overtime reports and shows it in the
    /// web viewer; it derives from BasePage, which supplies the Mc context used for the logo and
    /// the fallback start date.
    /// </summary>
    public class RPTOverTime : BasePage
    {
        /// <summary>
        /// Filter controls bound from the page markup; the two date pickers hold date strings that
        /// ShDate converts on each report request.
        /// </summary>
        protected DatePicker EditFromDate;
        protected DatePicker EditToDate;
        protected SelectEzReason SelectEzReason1;
        protected SelectSections SelectSections1;
        protected CheckBoxList chbRequestStatus;
        protected CheckBoxList chbRequestAction;
        protected RadioButtonList rbReportMode;
        protected RadioButtonList rbReportViewMode;
        protected ImageButton BtnShowReport;
        protected Stimulsoft.Report.Web.StiWebViewer StiWebViewer1;

        /// <summary>
        /// Fills the default date range on the first request only.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the pickers keep whatever the user last entered, because ResetEditors
            // is skipped.
            if (!IsPostBack)
            {
                ResetEditors();
            }
        }
        /// <summary>
        /// Defaults the range to run from the first day of the previous month up to today.
        /// </summary>
        private void ResetEditors()
        {
            EditToDate.DateSelect = ShDate.CurrentDateStr();
            // The first of the current month minus one month gives the first of the previous
            // month; a day in January yields the first of the previous year's December, because
            // AddMonths rolls the year.
            EditFromDate.DateSelect = ShDate.DateToStr(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1));
        }
        /// <summary>
        /// Image button handler; all the work is in ShowReport so the same path runs however the
        /// request is triggered.
        /// </summary>
        protected void BtnShowReport_Click(object sender, ImageClickEventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Collects the filters, picks a builder by rbReportMode (0 means grouped by reason,
        /// anything else means grouped by status) and rbReportViewMode (0 means table, otherwise
        /// chart), and assigns the result to the viewer.
        /// </summary>
        private void ShowReport()
        {
            // Selected reasons come as DtoEzReason objects; the reason builders take them whole,
            // while the status builders receive only their Id values.
            var reasons = UC.SelectEzReason.SeletedReasonCode;
            // Status filter values converted to ints; the status builders show columns only for
            // codes 0 to 3 found in this list.
            var status = chbRequestStatus.Items.Cast<ListItem>().Where(li => li.Selected).Select(c => StringMethods.ToInt32(c.Value)).ToList();
            // Display texts of the same selected items, in the same order, used only for the
            // subtitle.
            var statusTitle = chbRequestStatus.Items.Cast<ListItem>().Where(li => li.Selected).Select(c => c.Text).ToList();
            var reqTitle = string.Empty;
            // The status texts are appended to the subtitle only when one to three are ticked;
            // with none or with four or more, reqTitle stays empty. For example, two ticked items
            // A and B give "(A,B)".
            if (statusTitle.Count < 4 && statusTitle.Count > 0)
                reqTitle = "(" + string.Join(",", statusTitle) + ")";
            // Request action codes, passed unchanged to the data query.
            var requestActions = chbRequestAction.Items.Cast<ListItem>().Where(li => li.Selected).Select(c => StringMethods.ToInt32(c.Value)).ToList();
            StiReport rpt;
            // Every branch builds its subtitle from reqTitle and the two raw picker strings, so
            // the dates print as the user entered them rather than reformatted.
            if (rbReportMode.SelectedValue.CastInt() == 0)
            {
                // View mode 0 is the tabular report; any other value draws a chart.
                if (rbReportViewMode.SelectedValue.CastInt() == 0)
                {
                    rpt = GetOverTimeByEzReasonReport(ShDate.StrToDate(EditFromDate.DateSelect),
                        ShDate.StrToDate(EditToDate.DateSelect), requestActions, status,
                        SelectSections1.SeletedSecNo, reasons, "آمار دلیل اضافه کار",
                        "درخواستهای اضافه کاری " + reqTitle + " از " + EditFromDate.DateSelect + " الی " + EditToDate.DateSelect);
                }
                else
                {
                    // Chart branch: countMode is true only when the view mode value is 2, so any
                    // other non-zero value charts durations.
                    rpt = GetOverTimeByEzReasonChart(ShDate.StrToDate(EditFromDate.DateSelect),
                        ShDate.StrToDate(EditToDate.DateSelect), requestActions, status,
                        SelectSections1.SeletedSecNo, reasons, rbReportViewMode.SelectedValue.CastInt() == 2, "آمار دلیل اضافه کار",
                        "درخواستهای اضافه کاری " + reqTitle + " از " + EditFromDate.DateSelect + " الی " + EditToDate.DateSelect);
                }
            }
            else
            {
                // Same view-mode choice as above, but for the per-status grouping.
                if (rbReportViewMode.SelectedValue.CastInt() == 0)
                {
                    rpt = GetOverTimeByRequestStatusReport(ShDate.StrToDate(EditFromDate.DateSelect),
                       ShDate.StrToDate(EditToDate.DateSelect), requestActions, status,
                       SelectSections1.SeletedSecNo, reasons.Select(c => c.Id).ToList(),
                       "آمار وضعیت درخواستها",
                       "درخواستهای اضافه کاری " + reqTitle + " از " + EditFromDate.DateSelect + " الی " + EditToDate.DateSelect);
                }
                else
                {
                    // Status chart; as in the reason chart, a view mode of 2 charts counts and
                    // anything else charts durations.
                    rpt = GetOverTimeByRequestStatusChart(ShDate.StrToDate(EditFromDate.DateSelect),
                        ShDate.StrToDate(EditToDate.DateSelect), requestActions, status, SelectSections1.SeletedSecNo,
                        reasons.Select(c => c.Id).ToList(), rbReportViewMode.SelectedValue.CastInt() == 2,
                        "آمار وضعیت درخواستها",
                        "درخواستهای اضافه کاری " + reqTitle + " از " + EditFromDate.DateSelect + " الی " + EditToDate.DateSelect);
                }
            }
            // Every branch assigns rpt, so the viewer always receives a report, or an error report
            // if the builder failed.
            StiWebViewer1.Report = rpt;
        }

        /// <summary>
        /// Tabular report with one row per section, plus a count and a duration column for each
        /// request status 0 to 3. The grouping and ordering parameters keep their defaults in
        /// ShowReport.
        /// </summary>
        public StiReport GetOverTimeByRequestStatusReport(DateTime startDate, DateTime endDate, List<int> requestActions,
            List<int> requestStatus, List<int> sections, List<int> ezReasons, string reportTitle,
            string reportSubTitle, bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
            ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            // Any exception from the query, the table building or the report engine is caught
            // below and turned into an error report.
            try
            {
                // The logo is set on CreateReport before building, so it appears in this report.
                CreateReport.Logo = Mc.CompanyLogo;
                // One-element array filled by GetSortCondition through ref and later passed to
                // GetReportWithDataTable as the group condition.
                string[] groupCondition = { "" };
                BaseService.GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref groupCondition);
                // Output table: each status gets an int count column and a string duration column;
                // the duration columns are strings because they hold the text from
                // ConvertMinutesToTime.
                var tblPerData = new DataTable("DtoRequets");
                tblPerData.Columns.Add("Sec_No", typeof(int));
                tblPerData.Columns.Add("SectionTitle", typeof(string));
                tblPerData.Columns.Add("InProgressCount", typeof(int));
                tblPerData.Columns.Add("ApproveCount", typeof(int));
                tblPerData.Columns.Add("RejectCount", typeof(int));
                tblPerData.Columns.Add("ExpireCount", typeof(int));
                tblPerData.Columns.Add("InProgressDuration", typeof(string));
                tblPerData.Columns.Add("ApproveDuration", typeof(string));
                tblPerData.Columns.Add("RejectDuration", typeof(string));
                tblPerData.Columns.Add("ExpireDuration", typeof(string));

                // Parent header cells; a child cell points at one through Parent so it sits under
                // a shared heading. The widths match their children: headerLine's 6 equals 1 + 1.5
                // + 3.5, and each status header's 2 equals its count and duration cells of width 1
                // each.
                var headerLine = new ReportCell { DataBoundName = "", Title = string.Empty, Width = 6 };
                var headerRequestStatusInProgress = new ReportCell { DataBoundName = "", Title = "در حال بررسی", Width = 2 };
                var headerRequestStatusApprove = new ReportCell { DataBoundName = "", Title = "تایید شده", Width = 2 };
                var headerRequestStatusReject = new ReportCell { DataBoundName = "", Title = "رد شده", Width = 2 };
                var headerRequestStatusExpire = new ReportCell { DataBoundName = "", Title = "تاریخ گذشته", Width = 2 };

                // Column layout. The status columns always exist in tblPerData, but
                // NotShowInReport hides a status pair whose code was not selected; for example,
                // selecting only 1 shows just the approved count and duration.
                List<ReportCell> tblPerHeaderInfo = new List<ReportCell>
                {
                    // ردیف
                    new ReportCell { DataBoundName = "Line",Width = 1,Parent = headerLine},
                    // کد بخش
                    new ReportCell { DataBoundName = "Sec_No",Width = 1.5,Parent = headerLine},
                    // عنوان بخش
                    new ReportCell { DataBoundName = "SectionTitle",Width = 3.5,Parent = headerLine},
                    // تعداد در حال بررسی
                    new ReportCell { DataBoundName = "InProgressCount",Width = 1,Parent = headerRequestStatusInProgress,Title = "تعداد",NotShowInReport = !requestStatus.Contains(0)},
                    // مدت در حال بررسی
                    new ReportCell { DataBoundName = "InProgressDuration",Width = 1,Parent = headerRequestStatusInProgress,Title = "مدت",NotShowInReport = !requestStatus.Contains(0)},
                    // تعداد تایید
                    new ReportCell { DataBoundName = "ApproveCount",Width = 1,Parent = headerRequestStatusApprove,Title = "تعداد",NotShowInReport = !requestStatus.Contains(1)},
                     // مدت تایید
                    new ReportCell { DataBoundName = "ApproveDuration",Width = 1,Parent = headerRequestStatusApprove, Title = "مدت",NotShowInReport = !requestStatus.Contains(1)},
                    // تعداد رد شده
                    new ReportCell { DataBoundName = "RejectCount",Width = 1,Parent = headerRequestStatusReject, Title = "تعداد",NotShowInReport =  !requestStatus.Contains(2)},
                    // مدت رد شده
                    new ReportCell { DataBoundName = "RejectDuration",Width = 1,Parent = headerRequestStatusReject, Title = "مدت",NotShowInReport = !requestStatus.Contains(2)},
                    // تعداد تاریخ گذشته
                    new ReportCell { DataBoundName = "ExpireCount",Width = 1,Parent =  headerRequestStatusExpire, Title = "تعداد",NotShowInReport = !requestStatus.Contains(3)},
                    // مدت تاریخ گذشته
                    new ReportCell { DataBoundName = "ExpireDuration",Width = 1,Parent =  headerRequestStatusExpire, Title = "مدت",NotShowInReport = !requestStatus.Contains(3)}
                };
                // Pre-aggregated rows filtered by actions, range, sections, statuses and reason
                // ids; when Mc.StartDate is null, the current time is passed instead.
                var rptTable = WorkFlowsDatabase.Instance.Report.GetOverTimeRequestByRequestStatus(requestActions, startDate, endDate, sections, requestStatus, ezReasons, Mc.StartDate ?? DateTime.Now);
                // Header list and table go by ref, so the callee may replace either one; rows are
                // created from tblPerData only after this call, so NewRow uses whatever schema it
                // leaves behind.
                BaseService.CreateGroupCell(ref tblPerHeaderInfo, ref tblPerData, reportsGroupByItem, pageBreakAfterPerInfo);
                var dataView = new DataView(rptTable);
                // Distinct (Sec_No, SectionTitle) pairs, one per section that has any data; a
                // section with no rows in the result gets no line in the report.
                var sec = dataView.ToTable(true, new[] { "Sec_No", "SectionTitle" });
                foreach (DataRow si in sec.Rows)
                {
                    var r = tblPerData.NewRow();
                    r["Sec_No"] = si["Sec_No"];
                    r["SectionTitle"] = si["SectionTitle"];
                    // Row filter built by string concatenation on the numeric Sec_No, so each
                    // output row collects only its own section's status rows.
                    foreach (var row in rptTable.Select("Sec_No=" + si["Sec_No"]))
                    {
                        // Routes each status row into its column pair. Codes other than 0 to 3 are
                        // ignored, and a status with no row stays DBNull. If two rows share a
                        // status, the later one overwrites the earlier.
                        switch (row["RequestStatus"].CastInt())
                        {
                            case 0:
                                r["InProgressCount"] = row["Cnt"];
                                r["InProgressDuration"] = row["Duration"].CastInt().ConvertMinutesToTime();
                                break;
                            case 1:
                                r["ApproveCount"] = row["Cnt"];
                                r["ApproveDuration"] = row["Duration"].CastInt().ConvertMinutesToTime();
                                break;
                            case 2:
                                r["RejectCount"] = row["Cnt"];
                                r["RejectDuration"] = row["Duration"].CastInt().ConvertMinutesToTime();
                                break;
                            case 3:
                                r["ExpireCount"] = row["Cnt"];
                                r["ExpireDuration"] = row["Duration"].CastInt().ConvertMinutesToTime();
                                break;
                        }

                    }
                    // The row is added only after every status for the section has been applied.
                    tblPerData.Rows.Add(r);
                }
                // The final true argument and groupCondition go to the shared report builder
                // together with the titles.
                return CreateReport.GetReportWithDataTable(tblPerData, tblPerHeaderInfo, reportTitle, reportSubTitle, groupCondition, true);
            }
            catch (Exception ex)
            {
                // Failures are returned as an error report carrying the same titles, so the viewer
                // still has something to render.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// Chart version of the status grouping. countMode picks whether the series are the four
        /// count columns or the four duration columns, and each section's title is passed along as
        /// the label column.
        /// </summary>
        public StiReport GetOverTimeByRequestStatusChart(DateTime startDate, DateTime endDate, List<int> requestActions,
            List<int> requestStatus, List<int> sections, List<int> ezReasons, bool countMode, string reportTitle,
            string reportSubTitle, bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
            ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                // Same schema as the tabular version, except the duration columns are int, so the
                // value from ConvertMinutesToTimeDuration must convert to an int when stored.
                var tblPerData = new DataTable("DtoRequets");
                tblPerData.Columns.Add("Sec_No", typeof(int));
                tblPerData.Columns.Add("SectionTitle", typeof(string));
                tblPerData.Columns.Add("InProgressCount", typeof(int));
                tblPerData.Columns.Add("ApproveCount", typeof(int));
                tblPerData.Columns.Add("RejectCount", typeof(int));
                tblPerData.Columns.Add("ExpireCount", typeof(int));
                tblPerData.Columns.Add("InProgressDuration", typeof(int));
                tblPerData.Columns.Add("ApproveDuration", typeof(int));
                tblPerData.Columns.Add("RejectDuration", typeof(int));
                tblPerData.Columns.Add("ExpireDuration", typeof(int));
                // No parent headers here; each cell becomes one chart series.
                var tblPerHeaderInfo = new List<ReportCell>();

                // Only one family of series is added, counts or durations, and an unselected
                // status is again hidden through NotShowInReport.
                if (countMode)
                {
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "InProgressCount", Width = 1, Title = "تعداد درحال بررسی", NotShowInReport = !requestStatus.Contains(0) });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "ApproveCount", Width = 1, Title = "تعداد تایید", NotShowInReport = !requestStatus.Contains(1) });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "RejectCount", Width = 1, Title = "تعداد رد شده", NotShowInReport = !requestStatus.Contains(2) });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "ExpireCount", Width = 1, Title = "تعداد تاریخ گذشته", NotShowInReport = !requestStatus.Contains(3) });
                }
                else
                {
                    // Duration series carry FunctionName "##:##", which is passed to the chart
                    // builder together with the int duration values.
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "InProgressDuration", Width = 1, Title = "مدت درحال بررسی", FunctionName = "##:##", NotShowInReport = !requestStatus.Contains(0) });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "ApproveDuration", Width = 1, Title = "مدت تایید", FunctionName = "##:##", NotShowInReport = !requestStatus.Contains(1) });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "RejectDuration", Width = 1, Title = "مدت رد شده", FunctionName = "##:##", NotShowInReport = !requestStatus.Contains(2) });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "ExpireDuration", Width = 1, Title = "مدت تاریخ گذشته", FunctionName = "##:##", NotShowInReport = !requestStatus.Contains(3) });
                }

                // Same query and arguments as the tabular status report, so both views draw on the
                // same data.
                var rptTable = WorkFlowsDatabase.Instance.Report.GetOverTimeRequestByRequestStatus(requestActions, startDate, endDate, sections, requestStatus, ezReasons, Mc.StartDate ?? DateTime.Now);
                // Called before rows are created, as in the tabular version; this chart builder
                // computes no sort condition, so the ordering parameters have no effect here.
                BaseService.CreateGroupCell(ref tblPerHeaderInfo, ref tblPerData, reportsGroupByItem, pageBreakAfterPerInfo);
                var dataView = new DataView(rptTable);
                var sec = dataView.ToTable(true, new[] { "Sec_No", "SectionTitle" });
                // Same per-section pivot as the tabular report, but with durations converted by
                // ConvertMinutesToTimeDuration into the int columns.
                foreach (DataRow si in sec.Rows)
                {
                    var r = tblPerData.NewRow();
                    r["Sec_No"] = si["Sec_No"];
                    r["SectionTitle"] = si["SectionTitle"];
                    foreach (var row in rptTable.Select("Sec_No=" + si["Sec_No"]))
                    {
                        switch (row["RequestStatus"].CastInt())
                        {
                            case 0:
                                r["InProgressCount"] = row["Cnt"];
                                r["InProgressDuration"] = row["Duration"].CastInt().ConvertMinutesToTimeDuration();
                                break;
                            case 1:
                                r["ApproveCount"] = row["Cnt"];
                                r["ApproveDuration"] = row["Duration"].CastInt().ConvertMinutesToTimeDuration();
                                break;
                            case 2:
                                r["RejectCount"] = row["Cnt"];
                                r["RejectDuration"] = row["Duration"].CastInt().ConvertMinutesToTimeDuration();
                                break;
                            case 3:
                                r["ExpireCount"] = row["Cnt"];
                                r["ExpireDuration"] = row["Duration"].CastInt().ConvertMinutesToTimeDuration();
                                break;
                        }
                    }
                    tblPerData.Rows.Add(r);
                }
                // SectionTitle is passed as the label column next to the series cells; the titles
                // go through unchanged.
                return CreateReport.GetChart(tblPerData, "SectionTitle", tblPerHeaderInfo, reportTitle, reportSubTitle);
            }
            catch (Exception ex)
            {
                // As in the other builders, a failure yields an error report instead of an
                // exception.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// Tabular report with one row per section and a count/duration column pair for each
        /// reason. The reason columns are added at run time, either from the selected reasons or,
        /// when none are selected, from every reason in the EzReason table.
        /// </summary>
        public StiReport GetOverTimeByEzReasonReport(DateTime startDate, DateTime endDate, List<int> requestActions,
            List<int> requestStatus, List<int> sections, List<DtoEzReason> ezReasons, string reportTitle,
            string reportSubTitle, bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None,
            ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                string[] groupCondition = { "" };
                BaseService.GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref groupCondition);
                var tblPerData = new DataTable("DtoRequets");
                tblPerData.Columns.Add("Sec_No", typeof(int));
                tblPerData.Columns.Add("SectionTitle", typeof(string));
                // Fixed heading of width 6 over the line, section-code and section-title columns;
                // the reason headings are created in the loop below.
                var headerLine = new ReportCell { DataBoundName = "", Title = string.Empty, Width = 6 };

                List<ReportCell> tblPerHeaderInfo = new List<ReportCell>
                {
                    // ردیف
                    new ReportCell { DataBoundName = "Line",Width = 1,Parent = headerLine},
                    // کد بخش
                    new ReportCell { DataBoundName = "Sec_No",Width = 1.5,Parent = headerLine},
                    // عنوان بخش
                    new ReportCell { DataBoundName = "SectionTitle",Width = 3.5,Parent = headerLine},
                };
                // The query runs before the empty-selection fallback, so it gets the selected
                // ReasonCodes, an empty list, or null when ezReasons is null; the full list built
                // below is used only for the column layout.
                var rptTable = WorkFlowsDatabase.Instance.Report.GetOverTimeRequestByEzReason(requestActions, startDate, endDate, sections, requestStatus, ezReasons?.Select(c => c.ReasonCode).ToList(), Mc.StartDate ?? DateTime.Now);
                // With no reasons selected, every reason gets a column pair, led by an extra entry
                // with ReasonCode 0 for rows that have no reason.
                if (ezReasons == null || !ezReasons.Any())
                {
                    var reasons = WorkFlowsDatabase.Instance.EzReason.GetData();
                    // This leading entry sets only ReasonCode and Title; its Id keeps the type's
                    // default.
                    ezReasons = new List<DtoEzReason>() { new DtoEzReason() { ReasonCode = 0, Title = "بدون دلیل" } };
                    foreach (DataRow reason in reasons.Rows)
                    {
                        ezReasons.Add(new DtoEzReason() { Id = reason["Id"].CastInt(), ReasonCode = reason["ReasonCode"].CastInt(), Title = reason["Title"].ToString() });
                    }
                }

                // Each reason adds two columns and two header cells; a ReasonCode that appears
                // twice makes Columns.Add throw, which ends in the error report.
                foreach (var ezReason in ezReasons)
                {
                    // Column names begin with the reason code; for example, code 5 gives "5Cnt"
                    // and "5Duration", and the fill loop below looks them up by the same scheme.
                    tblPerData.Columns.Add(ezReason.ReasonCode + "Cnt", typeof(int));
                    tblPerData.Columns.Add(ezReason.ReasonCode + "Duration", typeof(string));
                    // headerLine is reused as a fresh parent heading for each reason; the cells
                    // added earlier keep their own parent, so each reason's title spans just its
                    // two width-1 cells (total 2).
                    headerLine = new ReportCell { DataBoundName = "", Title = ezReason.Title, Width = 2 };
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = ezReason.ReasonCode + "Cnt", Width = 1, Title = "تعداد", Parent = headerLine });
                    tblPerHeaderInfo.Add(new ReportCell { DataBoundName = ezReason.ReasonCode + "Duration", Width = 1, Title = "مدت", Parent = headerLine });
                }
                // Runs after the reason columns exist, so the header list and table passed by ref
                // already include them.
                BaseService.CreateGroupCell(ref tblPerHeaderInfo, ref tblPerData, reportsGroupByItem, pageBreakAfterPerInfo);
                var dataView = new DataView(rptTable);
                var sec = dataView.ToTable(true, new[] { "Sec_No", "SectionTitle" });
                foreach (DataRow si in sec.Rows)
                {
                    var r = tblPerData.NewRow();
                    r["Sec_No"] = si["Sec_No"];
                    r["SectionTitle"] = si["SectionTitle"];
                    // For each source row of the section, ezReasonId picks the target columns by
                    // name. A value with no matching column makes the DataRow indexer throw, which
                    // is caught below.
                    foreach (var row in rptTable.Select("Sec_No=" + si["Sec_No"]))
                    {
                        // CastInt turns ezReasonId into an int before concatenating, so the name
                        // has the same shape as those built from ReasonCode.
                        r[row["ezReasonId"].CastInt() + "Cnt"] = row["Cnt"];
                        r[row["ezReasonId"].CastInt() + "Duration"] = row["Duration"].CastInt().ConvertMinutesToTime();
                    }
                    tblPerData.Rows.Add(r);
                }
                // Same builder call as the status table, with the dynamic reason columns in the
                // header list.
                return CreateReport.GetReportWithDataTable(tblPerData, tblPerHeaderInfo, reportTitle, reportSubTitle, groupCondition, true);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
        /// <summary>
        /// Chart version of the reason grouping. Column names put the prefix first ("Cnt5",
        /// "Duration5"), both columns are always created, and countMode picks which one becomes the
        /// series for each reason. This builder does not call CreateGroupCell or GetSortCondition,
        /// so the grouping, ordering and page-break parameters have no effect.
        /// </summary>
        public StiReport GetOverTimeByEzReasonChart(DateTime startDate, DateTime endDate, List<int> requestActions, List<int> requestStatus, List<int> sections, List<DtoEzReason> ezReasons, bool countMode, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.None, bool ascending = true)
        {
            try
            {
                CreateReport.Logo = Mc.CompanyLogo;
                var tblPerData = new DataTable("DtoRequets");
                tblPerData.Columns.Add("Sec_No", typeof(int));
                tblPerData.Columns.Add("SectionTitle", typeof(string));
                var tblPerHeaderInfo = new List<ReportCell>();
                // As in the tabular version, the query sees only the caller's selection, before
                // the empty-selection fallback below.
                var rptTable = WorkFlowsDatabase.Instance.Report.GetOverTimeRequestByEzReason(requestActions, startDate, endDate, sections, requestStatus, ezReasons?.Select(c => c.ReasonCode).ToList(), Mc.StartDate ?? DateTime.Now);

                // The fallback list fills the chart when nothing is selected, starting with a
                // no-reason entry.
                if (ezReasons == null || !ezReasons.Any())
                {
                    var reasons = WorkFlowsDatabase.Instance.EzReason.GetData();
                    // This entry sets Id to 0 and leaves ReasonCode at its default, and the column
                    // names below are built from ReasonCode.
                    ezReasons = new List<DtoEzReason> { new DtoEzReason { Id = 0, Title = "بدون دلیل" } };
                    foreach (DataRow reason in reasons.Rows)
                    {
                        ezReasons.Add(new DtoEzReason { Id = reason["Id"].CastInt(), ReasonCode = reason["ReasonCode"].CastInt(), Title = reason["Title"].ToString() });
                    }
                }

                // One series per reason; with countMode false, each series shows durations
                // formatted by FunctionName "##:##".
                foreach (DtoEzReason ezReason in ezReasons)
                {
                    tblPerData.Columns.Add("Cnt" + ezReason.ReasonCode, typeof(int));
                    tblPerData.Columns.Add("Duration" + ezReason.ReasonCode, typeof(int));
                    if (countMode)
                        tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "Cnt" + ezReason.ReasonCode, Title = "تعداد " + ezReason.Title, Width = 1 });
                    else
                        tblPerHeaderInfo.Add(new ReportCell { DataBoundName = "Duration" + ezReason.ReasonCode, Title = "مدت " + ezReason.Title, Width = 1, FunctionName = "##:##" });
                }
                // Same per-section pivot as the other builders, but the data goes into
                // prefix-first column names.
                DataView dataView = new DataView(rptTable);
                var sec = dataView.ToTable(true, new[] { "Sec_No", "SectionTitle" });
                foreach (DataRow si in sec.Rows)
                {
                    var r = tblPerData.NewRow();
                    r["Sec_No"] = si["Sec_No"];
                    r["SectionTitle"] = si["SectionTitle"];
                    // All rows of the current section, found with the concatenated Sec_No filter.
                    foreach (var row in rptTable.Select("Sec_No=" + si["Sec_No"]))
                    {
                        // The column name is built from the raw ezReasonId value through string
                        // concatenation, without CastInt, so it uses that value's text form.
                        r["Cnt" + row["ezReasonId"]] = row["Cnt"];
                        r["Duration" + row["ezReasonId"]] = row["Duration"].CastInt().ConvertMinutesToTimeDuration();
                    }
                    tblPerData.Rows.Add(r);
                }

                // The table and the series cells go to the chart builder, with SectionTitle as the
                // label column.
                return CreateReport.GetChart(tblPerData, "SectionTitle", tblPerHeaderInfo, reportTitle, reportSubTitle);
            }
            catch (Exception ex)
            {
                // Any failure above is returned as an error report with the same titles.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }
    }
}
