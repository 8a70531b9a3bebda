/*
 * Builds Stimulsoft reports and charts about workflow requests: per-employee request counts split
 * by card type, and per-section counts and durations of follow-up overtime, split either by
 * request status or by reason. Every public method follows the same path. It creates a DataTable
 * and a list of ReportCell objects whose DataBoundName values must match the table's column names,
 * fetches rows from the inherited WFService, and pivots those rows into one DataRow per employee
 * or section. It then hands the table and cells to CreateReport. Inherited state (IsPermission,
 * BranchList, WFPeriodStartDate) shapes the service calls, and any exception turns into an error
 * report instead of propagating.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.ServiceProxy.WorkFlowServiceReference;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalnoro.Report
{
    /// <summary>
    /// Report builder layered on BaseService; each method builds its own DataTable and cell list
    /// from scratch, so calls share no data besides the inherited service and settings.
    /// </summary>
    public class WFReport : BaseService
    {
        /// <summary>
        /// Forwards every argument unchanged and in the same order to BaseService, which keeps the
        /// page-layout options (title repetition, column and group headers on every page, footer
        /// summary texts) used by the reports built later.
        /// </summary>
        public WFReport(Dalnoro.SharedConcepts.Dto.DtoUser currentUser, bool usePrinter,
            bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "",
            string dataGroupFooterSummaryTitle = "", bool printReportColumnTitleInAllPage = true,
            bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "") :
                    base(currentUser,
                        usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle)
        {
        }

        /// <summary>
        /// Produces one row per employee who appears in the service's request counts for the date
        /// range, with one column per workflow card type and a TotalCount column at the end. Only
        /// the first entry of BranchList is sent to the service, and an empty BranchList sends the
        /// default value returned by FirstOrDefault.
        /// </summary>
        public StiReport GetRequestCount(DateTime startDate, DateTime endDate, bool isShowReview, string reportTitle,
            string reportSubTitle, bool pageBreakAfterPerInfo = true,
            ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Default ordering is ascending by employee number; GetSortCondition may overwrite
                // this array through the ref argument according to the grouping and ordering
                // choices.
                string[] sortCondition = new[] { "ASC", nameof(DtoEmployee.Emp_No) };

                GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);

                // The fixed leading cells come first in the printed order; card-type cells and the
                // total cell are appended later, so they always appear to the right of these in
                // the list. Line has no DataTable column and exists only as a report cell.
                var reportColums = new List<ReportCell>()
                {
                        new ReportCell() { DataBoundName = "Line", Width = 8 },
                        new ReportCell() { DataBoundName = "Emp_No", Width = 15 },
                        new ReportCell() { DataBoundName = "NameFamily", HorAlignment = StiTextHorAlignment.Right, Width = 50 },
                        new ReportCell() { DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 30 },

                };
                // The table's column names are the keys that the ReportCell DataBoundName values
                // refer to, so renaming a column here requires renaming the matching cell.
                DataTable reportData = new DataTable("dtRequestCount");
                DataColumn colEmpNo = reportData.Columns.Add("Emp_No", typeof(int));
                DataColumn colNameFamily = reportData.Columns.Add("NameFamily", typeof(string));
                // FamilyName is filled for every row but has no ReportCell, so it is carried in
                // the data without being printed as a column.
                reportData.Columns.Add("FamilyName", typeof(string));
                DataColumn colSectionTitle = reportData.Columns.Add("SectionTitle", typeof(string));

                // When IsPermission is set, the filter passes true for IsPermission; otherwise it
                // passes null. The same list drives both the dynamic columns and the per-employee
                // lookup below, so both loops see the card types in the same order.
                var dtoCards = WFService.WorkflowCardTypeGetList(new WorkflowCardTypeFilter() { IsPermission = IsPermission ? true : (bool?)null }, null, WorkflowCardTypeSortListCache.WorkflowCardTypeSortList);

                foreach (DtoWorkflowCardType item in dtoCards)
                {
                    // Each card type gets a column named CardTypeCode followed by its code; no
                    // DataType is given, so the column is string-typed and the counts stored later
                    // are kept as text. Two card types with the same code would make Columns.Add
                    // throw a duplicate-name exception, which the catch block turns into an error
                    // report.
                    DataColumn colCardTypeCode = reportData.Columns.Add($"CardTypeCode{item.CardTypeCode}");
                    reportColums.Add(new ReportCell() { DataBoundName = $"CardTypeCode{item.CardTypeCode}", Width = 25, Title = item.Title });
                }
                // The total column is added after all card-type columns so it prints last.
                reportData.Columns.Add("TotalCount", typeof(int));
                reportColums.Add(new ReportCell() { DataBoundName = "TotalCount", Width = 25, Title = "جمع" });

                // Returns one entry per employee and card type, carrying Emp_No, WF_CardType and
                // Count; these entries are both the source of the employee filter and the lookup
                // table for the cells.
                var requestCount = WFService.GetRequestCountByWorkflowCardType(startDate, endDate,
                    BranchList.FirstOrDefault());


                ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> sfilter = new ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation>();
                // Limits the employee query to the employee numbers present in the counts, so
                // employees with no counted requests get no row. If the counts are empty, the In
                // list is empty as well.
                sfilter.Criteria = Criteria<DtoWorkflowEmployeeSummaryInformation>.True().And(c => c.Emp_No, OperatorEnum.In, requestCount.Select(r => r.Emp_No));

                List<DtoWorkflowEmployeeSummaryInformation> employeeList = WFService.EmployeeGetList(sfilter);
                // Rows follow the order returned by EmployeeGetList; the final order comes from
                // sortCondition when the report is built.
                foreach (var employee in employeeList)
                {
                    DataRow newRow = reportData.NewRow();
                    newRow["Emp_No"] = employee.Emp_No;
                    newRow["NameFamily"] = employee.NameFamily;
                    newRow["FamilyName"] = employee.FamilyName;
                    newRow["SectionTitle"] = employee.SectionTitle;

                    int totalCount = 0;
                    foreach (DtoWorkflowCardType item in dtoCards)
                    {
                        // The lookup matches the count's WF_CardType to the card type's
                        // CardTypeCode, which also names the column. A card type with no counted requests for this employee
                        // gets 0 instead of DBNull, so the TotalCount sum and the printed cells
                        // are never empty.
                        DtoRequestCountByWorkflowCardType cardCountRow = requestCount.FirstOrDefault(x => x.Emp_No == employee.Emp_No && x.WF_CardType == item.CardTypeCode);

                        // Example: counts of 3 for card type 1 and 2 for card type 4, and no entry
                        // for card type 5, give cells 3, 2 and 0 and a TotalCount of 5. If two
                        // entries share the same employee and card type, only the first one found
                        // is used.
                        totalCount += cardCountRow?.Count ?? 0;
                        newRow[$"CardTypeCode{item.CardTypeCode}"] = cardCountRow?.Count ?? 0;
                    }

                    newRow["TotalCount"] = totalCount;
                    reportData.Rows.Add(newRow);
                }

                // Called after all rows are filled; it receives the cell list and table by ref, so
                // either may be replaced or extended for the chosen grouping before the report is
                // built.
                CreateGroupCell(ref reportColums, ref reportData, reportsGroupByItem, pageBreakAfterPerInfo);
                // The sort condition set up at the start is applied here, when the filled table
                // and cells become the report.
                return CreateReport.GetReportWithDataTable(reportData, reportColums, reportTitle, reportSubTitle, sortCondition, false, false, false);

            }
            catch (Exception ex)
            {
                // Any failure above, including a service call or a duplicate column name, yields
                // an error report carrying the same title and subtitle, so callers always receive
                // a report object from this method.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }


        /// <summary>
        /// گزارش تعداد تاخیر در زمان پیگیری در هر وضعیت درخواست
        /// </summary>
        public StiReport GetOverTimeByRequestStatusReport(DateTime startDate, DateTime endDate, List<int> requestStatus, List<int> ezReasons, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Starts with a single empty entry; GetSortCondition fills it in through the ref
                // argument.
                string[] sortCondition = new[] { "" };

                var sort = GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);
                // One row per section, with a count column (int) and a formatted duration column
                // (string) for each of the four request statuses handled in the switch below.
                var reportData = new System.Data.DataTable("DtoRequets");

                var secIdColumn = reportData.Columns.Add("Sec_No", typeof(int));
                var sectionColumn = reportData.Columns.Add("SectionTitle", typeof(string));


                var inProgressCountColumn = reportData.Columns.Add("InProgressCount", typeof(int));
                var approveCountColumn = reportData.Columns.Add("ApproveCount", typeof(int));
                var rejecCountColumn = reportData.Columns.Add("RejectCount", typeof(int));
                var expireCountColumn = reportData.Columns.Add("ExpireCount", typeof(int));

                var inProgressDurationColumn = reportData.Columns.Add("InProgressDuration", typeof(string));
                var approveDurationColumn = reportData.Columns.Add("ApproveDuration", typeof(string));
                var rejectDurationColumn = reportData.Columns.Add("RejectDuration", typeof(string));
                var expireDurationColumn = reportData.Columns.Add("ExpireDuration", typeof(string));


                // These header cells are never added to the list; they only act as Parent of the
                // real cells, giving two-level column headers. mainCell has an empty title over
                // the line, section number and title, and each status cell spans a Count and a
                // Duration column.
                ReportCell mainCell = new ReportCell() { DataBoundName = "", Title = string.Empty, Width = 20 };
                ReportCell inProgressCell = new ReportCell() { DataBoundName = "", Title = "در حال بررسی", Width = 25 };
                ReportCell approveCell = new ReportCell() { DataBoundName = "", Title = "تایید شده", Width = 25 };
                ReportCell rejectCell = new ReportCell() { DataBoundName = "", Title = "رد شده", Width = 25 };
                ReportCell expireCell = new ReportCell() { DataBoundName = "", Title = "تاریخ گذشته", Width = 25 };

                // Sec_No has width 0, so it is bound and available to grouping and sorting but
                // takes no printed width.
                List<ReportCell> reportCell = new List<ReportCell>()
                {
                        new ReportCell() { DataBoundName = "Line", Width = 8, Parent=mainCell },
                        new ReportCell() { DataBoundName = "Sec_No", Width = 0, Parent=mainCell },
                        new ReportCell() { DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 20, Parent=mainCell },

                        new ReportCell() { DataBoundName = "InProgressCount", Width = 10, Parent=inProgressCell, Title="تعداد" },
                        new ReportCell() { DataBoundName = "InProgressDuration", Width = 15, Parent=inProgressCell, Title="مدت" },

                        new ReportCell() { DataBoundName = "ApproveCount", Width = 10, Parent=approveCell, Title="تعداد" },
                        new ReportCell() { DataBoundName = "ApproveDuration", Width = 15, Parent=approveCell, Title="مدت" },

                        new ReportCell() { DataBoundName = "RejectCount", Width = 10, Parent=rejectCell, Title="تعداد" },
                        new ReportCell() { DataBoundName = "RejectDuration", Width = 15, Parent=rejectCell, Title="مدت" },

                        new ReportCell() { DataBoundName = "ExpireCount", Width = 10, Parent=expireCell, Title="تعداد" },
                        new ReportCell() { DataBoundName = "ExpireDuration", Width = 15, Parent=expireCell, Title="مدت" },
                };

                // Each returned item carries a section, a request status, a Count and a Duration
                // in minutes; the requestStatus and ezReasons lists are passed through to the
                // service as filters.
                var chart = WFService.GetOverTimeRequestByRequestStatus(startDate, endDate, requestStatus, ezReasons, WFPeriodStartDate);

                // Unlike GetRequestCount, grouping is applied before the rows are added, with
                // ascending group order and right-aligned group text.
                CreateGroupCell(ref reportCell, ref reportData, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.Ascending, StiTextHorAlignment.Right);

                // Distinct on the anonymous type compares both Sec_No and SectionTitle, so a
                // section number that arrives with two different titles yields two rows, each
                // filled with all of that number's status items.
                var allSections = chart.Select(c => new { c.Sec_No, c.SectionTitle }).Distinct();

                foreach (var row in allSections)
                {
                    DataRow drow = reportData.NewRow();
                    drow[secIdColumn] = row.Sec_No;
                    drow[sectionColumn] = row.SectionTitle;

                    // Matches only on Sec_No, so every item of the section fills this row
                    // regardless of its title.
                    foreach (DtoOverTimeRequestRequestStatus item in chart.Where(c => c.Sec_No == row.Sec_No))
                    {
                        // Statuses other than the four listed here are skipped, leaving their
                        // cells DBNull. If two items share the same status for a section, the
                        // later one overwrites the earlier.
                        switch ((RequestStatusEnum)item.RequestStatus)
                        {
                            case RequestStatusEnum.InProgress:
                                drow[inProgressCountColumn] = item.Count;
                                // Duration arrives in minutes and is turned into display text by
                                // ConvertMinutesToTime; that text is why the duration columns are
                                // string-typed in this table.
                                drow[inProgressDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(item.Duration, true);
                                break;
                            case RequestStatusEnum.Approve:
                                drow[approveCountColumn] = item.Count;
                                drow[approveDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(item.Duration, true);
                                break;
                            case RequestStatusEnum.Reject:
                                drow[rejecCountColumn] = item.Count;
                                drow[rejectDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(item.Duration, true);
                                break;
                            case RequestStatusEnum.Expire:
                                drow[expireCountColumn] = item.Count;
                                drow[expireDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(item.Duration, true);
                                break;
                        }
                    }
                    reportData.Rows.Add(drow);
                }
                // Passes true as the first of the three flags, where the other table reports in
                // this class pass false.
                return CreateReport.GetReportWithDataTable(reportData, reportCell, reportTitle, reportSubTitle, sortCondition, true, false, false);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }

        /// <summary>
        /// گزارش تعداد تاخیر در زمان پیگیری در هر وضعیت درخواست
        /// </summary>
        public StiReport GetOverTimeByRequestStatusChart(DateTime startDate, DateTime endDate, List<int> requestStatus, List<int> ezReasons, bool countMode, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Same column layout as the status report, but the duration columns are int
                // because they feed chart values rather than printed text.
                var reportData = new System.Data.DataTable("DtoRequets");

                var secIdColumn = reportData.Columns.Add("Sec_No", typeof(int));
                var sectionColumn = reportData.Columns.Add("SectionTitle", typeof(string));

                var inProgressCountColumn = reportData.Columns.Add("InProgressCount", typeof(int));
                var approveCountColumn = reportData.Columns.Add("ApproveCount", typeof(int));
                var rejecCountColumn = reportData.Columns.Add("RejectCount", typeof(int));
                var expireCountColumn = reportData.Columns.Add("ExpireCount", typeof(int));
                var inProgressDurationColumn = reportData.Columns.Add("InProgressDuration", typeof(int));
                var approveDurationColumn = reportData.Columns.Add("ApproveDuration", typeof(int));
                var rejectDurationColumn = reportData.Columns.Add("RejectDuration", typeof(int));
                var expireDurationColumn = reportData.Columns.Add("ExpireDuration", typeof(int));

                var reportColums = new List<ReportCell>();

                // countMode picks which four columns become chart series; the table still holds
                // both counts and durations, and only the chosen four cells reach GetChart.
                if (countMode)
                {
                    reportColums.Add(new ReportCell() { DataBoundName = "InProgressCount", Width = 10, Title = "تعداد درحال بررسی" });
                    reportColums.Add(new ReportCell() { DataBoundName = "ApproveCount", Width = 10, Title = "تعداد تایید" });
                    reportColums.Add(new ReportCell() { DataBoundName = "RejectCount", Width = 10, Title = "تعداد رد شده" });
                    reportColums.Add(new ReportCell() { DataBoundName = "ExpireCount", Width = 10, Title = "تعداد تاریخ گذشته" });
                }
                else
                {
                    // Duration series carry the ##:## pattern in FunctionName, paired with the int
                    // values produced by ConvertMinutesToTimeDuration.
                    reportColums.Add(new ReportCell() { DataBoundName = "InProgressDuration", Width = 15, Title = "مدت درحال بررسی", FunctionName = "##:##" });
                    reportColums.Add(new ReportCell() { DataBoundName = "ApproveDuration", Width = 15, Title = "مدت تایید", FunctionName = "##:##" });
                    reportColums.Add(new ReportCell() { DataBoundName = "RejectDuration", Width = 15, Title = "مدت رد شده", FunctionName = "##:##" });
                    reportColums.Add(new ReportCell() { DataBoundName = "ExpireDuration", Width = 15, Title = "مدت تاریخ گذشته", FunctionName = "##:##" });
                }

                // Same service call and filters as GetOverTimeByRequestStatusReport, so the report
                // and the chart built from the same arguments cover the same data.
                var chart = WFService.GetOverTimeRequestByRequestStatus(startDate, endDate, requestStatus, ezReasons, WFPeriodStartDate);

                // Grouping is applied to the chart's series cells and table before the rows are
                // filled, as in the report version.
                CreateGroupCell(ref reportColums, ref reportData, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.Ascending, StiTextHorAlignment.Right);

                // Section rows are formed exactly as in the report version: one row per distinct
                // section number and title pair.
                var allSections = chart.Select(c => new { c.Sec_No, c.SectionTitle }).Distinct();

                foreach (var row in allSections)
                {
                    DataRow drow = reportData.NewRow();
                    drow[secIdColumn] = row.Sec_No;
                    drow[sectionColumn] = row.SectionTitle;

                    foreach (DtoOverTimeRequestRequestStatus item in chart.Where(c => c.Sec_No == row.Sec_No))
                    {
                        switch ((RequestStatusEnum)item.RequestStatus)
                        {
                            case RequestStatusEnum.InProgress:
                                drow[inProgressCountColumn] = item.Count;
                                // Stores the result of ConvertMinutesToTimeDuration into an int
                                // column, unlike the text produced by ConvertMinutesToTime in the
                                // report version.
                                drow[inProgressDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(item.Duration);
                                break;
                            case RequestStatusEnum.Approve:
                                drow[approveCountColumn] = item.Count;
                                drow[approveDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(item.Duration);
                                break;
                            case RequestStatusEnum.Reject:
                                drow[rejecCountColumn] = item.Count;
                                drow[rejectDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(item.Duration);
                                break;
                            case RequestStatusEnum.Expire:
                                drow[expireCountColumn] = item.Count;
                                drow[expireDurationColumn] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(item.Duration);
                                break;

                        }
                    }

                    reportData.Rows.Add(drow);
                }

                // SectionTitle is the column name passed alongside the series cells, so each chart
                // entry is labelled by section; IsPermission is forwarded as well.
                return CreateReport.GetChart(reportData, "SectionTitle", reportColums, reportTitle, reportSubTitle, null, IsPermission);
            }
            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }
        }

        /// <summary>
        /// گزارش تعداد تاخیر در زمان پیگیری به تفکیک دلایل مانده
        /// </summary>
        public StiReport GetOverTimeByEzReasonReport(DateTime startDate, DateTime endDate, List<int> requestStatus, List<DtoEzReason> ezReasons, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                string[] sortCondition = new[] { "" };

                var sort = GetSortCondition(reportsGroupByItem, reportsOrderByItem, ascending, ref sortCondition);

                // Only the section columns are fixed here; one pair of count and duration columns
                // per reason is added further down.
                var reportData = new DataTable("DtoRequets");

                reportData.Columns.Add("Sec_No", typeof(int));
                var sectionColumn = reportData.Columns.Add("SectionTitle", typeof(string));

                // Header-only parent for the line, hidden section number and section title cells;
                // each reason adds its own parent header below.
                ReportCell mainCell = new ReportCell() { DataBoundName = "", Title = string.Empty, Width = 20 };
                List<ReportCell> reportCell = new List<ReportCell>()
                {
                    new ReportCell() { DataBoundName = "Line", Width = 8, Parent=mainCell },
                    new ReportCell() { DataBoundName = "Sec_No", Width = 0, Parent=mainCell },
                    new ReportCell() { DataBoundName = "SectionTitle", HorAlignment = StiTextHorAlignment.Right, Width = 20, Parent=mainCell },
                };

                // ReasonCode values are sent to the service, as a request's ezReasonId holds the
                // reason code; the columns below are named after ReasonCode and filled using
                // item.EzReasonId.
                var chart = WFService.GetOverTimeRequestByEzReason(startDate, endDate, requestStatus, ezReasons?.Select(x => x.ReasonCode).ToList(), WFPeriodStartDate);

                // The service call above already ran with the caller's list, so this fallback
                // changes only the columns, not the data fetched. With no reasons given, the
                // columns come from every reason the service lists.
                if (ezReasons == null || ezReasons.Count() == 0)
                {
                    ServicePredicateBuilder<DtoEzReason> eFilter = new ServicePredicateBuilder<DtoEzReason> { Criteria = Criteria<DtoEzReason>.True() };
                    ezReasons = WFService.EzReasonGetList(eFilter);
                    // Prepends a pseudo-reason with ReasonCode 0, giving requests whose reason id
                    // is 0 their own pair of columns at the front.
                    ezReasons.Insert(0, new DtoEzReason() { Id = 0, ReasonCode = 0, Title = "بدون دلیل" });
                }

                // Example: a reason with ReasonCode 7 adds the columns 7Cnt and 7Duration and a
                // header cell with the reason's title over a count cell and a duration cell.
                foreach (var reason in ezReasons)
                {
                    // Two reasons with the same ReasonCode would make Columns.Add throw a
                    // duplicate-name exception, which ends in the error report.
                    reportData.Columns.Add($"{reason.ReasonCode}Cnt", typeof(int));
                    DataColumn durationColumn = reportData.Columns.Add($"{reason.ReasonCode}Duration", typeof(string));

                    // Width 45 equals its two children's widths, 15 plus 20 plus 10; the parent
                    // header is only referenced through Parent and is never added to the list
                    // itself.
                    var reasonCell = new ReportCell() { DataBoundName = "", Title = reason.Title, Width = 45 };

                    reportCell.Add(new ReportCell() { DataBoundName = $"{reason.ReasonCode}Cnt", Title = "تعداد", Width = 15, Parent = reasonCell });
                    reportCell.Add(new ReportCell() { DataBoundName = $"{reason.ReasonCode}Duration", Title = "مدت", Width = 20, Parent = reasonCell });
                }

                CreateGroupCell(ref reportCell, ref reportData, reportsGroupByItem, pageBreakAfterPerInfo, StiGroupSortDirection.Ascending, StiTextHorAlignment.Right);

                // Same section pairing as the status reports: one row per distinct Sec_No and
                // SectionTitle pair.
                var allSections = chart.Select(c => new { c.Sec_No, c.SectionTitle }).Distinct();

                foreach (var row in allSections)
                {
                    DataRow drow = reportData.NewRow();
                    drow["Sec_No"] = row.Sec_No;
                    drow["SectionTitle"] = row.SectionTitle;

                    // Uses Equals on Sec_No, which matches the == comparison of the status methods
                    // for the same value type.
                    foreach (DtoOverTimeRequestByEzReason item in chart.Where(c => c.Sec_No.Equals(row.Sec_No)))
                    {
                        // Every EzReasonId returned by the service must match a ReasonCode column
                        // created above; a missing column makes the DataRow indexer throw, and the
                        // catch returns the error report. Example: EzReasonId 7 with Count 4 and
                        // Duration 90 fills 7Cnt with 4 and 7Duration with the text for 90
                        // minutes.
                        drow[$"{item.EzReasonId}Cnt"] = item.Count;
                        drow[$"{item.EzReasonId}Duration"] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTime(item.Duration, true);
                    }

                    reportData.Rows.Add(drow);
                }
                // The three flags are all false here, as in GetRequestCount.
                return CreateReport.GetReportWithDataTable(reportData, reportCell, reportTitle, reportSubTitle, sortCondition, false, false, false);

            }

            catch (Exception ex)
            {
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }

        }

        /// <summary>
        /// گزارش تعداد تاخیر در زمان پیگیری به تفکیک دلایل مانده
        /// </summary>
        public StiReport GetOverTimeByEzReasonChart(DateTime startDate, DateTime endDate, List<int> requestStatus, List<DtoEzReason> ezReasons, bool countMode, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = true, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = true)
        {
            try
            {
                // Holds the section columns plus one count and one duration column per reason;
                // there are no header parents because chart series are flat.
                var reportData = new DataTable("DtoRequets");

                reportData.Columns.Add("Sec_No", typeof(int));
                var sectionColumn = reportData.Columns.Add("SectionTitle", typeof(string));

                List<ReportCell> reportCell = new List<ReportCell>();

                // Like the report version, this one sends ReasonCode values to the service.
                var chart = WFService.GetOverTimeRequestByEzReason(startDate, endDate, requestStatus, ezReasons?.Select(x => x.ReasonCode).ToList(), WFPeriodStartDate);

                // Same fallback as the report version, applied after the service call, so only the
                // series change.
                if (ezReasons == null || ezReasons.Any() == false)
                {
                    ServicePredicateBuilder<DtoEzReason> eFilter = new ServicePredicateBuilder<DtoEzReason> { Criteria = Criteria<DtoEzReason>.True() };
                    ezReasons = WFService.EzReasonGetList(eFilter);
                    // This pseudo-reason sets only Id and Title, so its column names use whatever
                    // ReasonCode the new DtoEzReason holds by default.
                    ezReasons.Insert(0, new DtoEzReason() { Id = 0, Title = "بدون دلیل" });
                }

                foreach (var reason in ezReasons)
                {
                    // Chart columns put the prefix first (Cnt7, Duration7), the reverse of the
                    // report version's 7Cnt and 7Duration; the fill loop below uses the same
                    // pattern, so the two must change together.
                    reportData.Columns.Add($"Cnt{reason.ReasonCode}", typeof(int));
                    reportData.Columns.Add($"Duration{reason.ReasonCode}", typeof(int));
                    // Only one series per reason reaches the chart: the count when countMode is
                    // set, otherwise the duration with the ##:## pattern.
                    if (countMode)
                        reportCell.Add(new ReportCell() { DataBoundName = $"Cnt{reason.ReasonCode}", Title = $"تعداد {reason.Title}", Width = 10 });
                    else
                        reportCell.Add(new ReportCell() { DataBoundName = $"Duration{reason.ReasonCode}", Title = $"مدت {reason.Title}", Width = 15, FunctionName = "##:##" });
                }

                var allSections = chart.Select(c => new { c.Sec_No, c.SectionTitle }).Distinct();

                foreach (var row in allSections)
                {
                    DataRow drow = reportData.NewRow();
                    // Positions 0 and 1 are Sec_No and SectionTitle because they are the first two
                    // columns added; adding a column ahead of them would shift these writes.
                    drow[0] = row.Sec_No;
                    drow[1] = row.SectionTitle;

                    foreach (DtoOverTimeRequestByEzReason item in chart.Where(c => c.Sec_No.Equals(row.Sec_No)))
                    {
                        // As in the report version, an EzReasonId without a matching column throws
                        // and ends in the error report.
                        drow[$"Cnt{item.EzReasonId}"] = item.Count;
                        drow[$"Duration{item.EzReasonId}"] = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration(item.Duration);
                    }

                    reportData.Rows.Add(drow);
                }

                // No CreateGroupCell call precedes this chart, so the grouping arguments have no
                // effect on the result.
                return CreateReport.GetChart(reportData, "SectionTitle", reportCell, reportTitle, reportSubTitle, null, IsPermission);

            }
            catch (Exception ex)
            {
                // Any failure while fetching or building returns an error report with the given
                // title and subtitle instead of throwing.
                return CreateReport.GetErrorReport(ex, reportTitle, reportSubTitle);
            }

        }


    }



}
