/*
 * Builds a tabular overtime report for the employees selected by a predicate over a date interval.
 * Get first lays out the report columns, choosing the time columns by ParamFile.DailyOverType and
 * marking grouped columns as hidden group keys. It then fetches employees, overtime records and
 * the users who issued those records through Client. Each overtime record is joined with its
 * employee and user into a flat DtoOvers row. The rows become a data table that is handed to
 * CreateReport with the column list and a sort, and an exception anywhere yields an error report
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.Report.DtoReports;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Base.Drawing;
using Stimulsoft.Report;

namespace Dalnoro.Report;

public class OverReports : BaseService
{
    /// <summary>
    /// Adds no logic of its own and passes every layout option unchanged to BaseService.
    /// </summary>
    public OverReports(DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "", bool printReportColumnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "") : base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle)
    {
    }

    /// <summary>
    /// Returns a finished report in every case: either the data report, or an error report built
    /// from the caught exception with the same title and subtitle.
    /// </summary>
    public StiReport Get(ServicePredicateBuilder<DtoEmployeeSummaryInformation> servicePredicateBuilder, DateTime sDate, DateTime eDate, string reportTitle, string reportSubTitle, bool pageBreakAfterPerInfo = false, ReportsGroupByItemEnum reportsGroupByItem = ReportsGroupByItemEnum.None, ReportsOrderByItemEnum reportsOrderByItem = ReportsOrderByItemEnum.Employee, bool ascending = false)
    {
        try
        {
            // When a group-by flag matches, the name or section cell becomes a group key hidden
            // from the row columns, and pageBreakAfterPerInfo applies to that group.
            List<ReportCell> reportCell = new List<ReportCell>
            {
                new ReportCell
                {
                    DataBoundName = "Line",
                    Width = 4.5
                },
                new ReportCell
                {
                    DataBoundName = "NameFamily",
                    HorAlignment = StiTextHorAlignment.Center,
                    Width = 5.5,
                    IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee),
                    NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Employee),
                    PageBreakAfterPerInfo = pageBreakAfterPerInfo
                },
                new ReportCell
                {
                    DataBoundName = "SectionTitle",
                    HorAlignment = StiTextHorAlignment.Center,
                    Width = 9.5,
                    IsGroupByEntity = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),
                    NotShowInReport = reportsGroupByItem.HasFlag(ReportsGroupByItemEnum.Section),
                    PageBreakAfterPerInfo = pageBreakAfterPerInfo
                },
                new ReportCell
                {
                    DataBoundName = "OverDate",
                    Title = "تاریخ",
                    Width = 3.5
                }
            };
            // In daily mode, AfterTime and PrevTime replace the single OverTime column, so the two
            // layouts have different column counts.
            if (ParamFile.DailyOverType)
            {
                reportCell.Add(new ReportCell
                {
                    DataBoundName = "AfterTime",
                    Width = 3.7
                });
                reportCell.Add(new ReportCell
                {
                    DataBoundName = "PrevTime",
                    Width = 3.7
                });
            }
            else
            {
                reportCell.Add(new ReportCell
                {
                    DataBoundName = "OverTime",
                    Width = 3.7
                });
            }
            reportCell.Add(new ReportCell
            {
                DataBoundName = "Username",
                Width = 3.5
            });
            reportCell.Add(new ReportCell
            {
                DataBoundName = "IssueDate",
                Title = "تاریخ صدور",
                Width = 3.5
            });
            // Uses exact equality, unlike the HasFlag checks above, so GroupTitle is added only
            // when the value is exactly Section and not when Section is combined with another
            // flag.
            if (reportsGroupByItem == ReportsGroupByItemEnum.Section)
            {
                reportCell.Add(new ReportCell
                {
                    DataBoundName = "GroupTitle",
                    HorAlignment = StiTextHorAlignment.Center,
                    Width = 9.0,
                    IsGroupByEntity = true,
                    NotShowInReport = true,
                    PageBreakAfterPerInfo = pageBreakAfterPerInfo
                });
            }
            // Both queries use the same predicate builder, so the overtime records are limited to
            // the employees chosen by that predicate within sDate to eDate.
            List<DtoEmployeeSummaryInformation> employees = Client.EmployeeGetListSummaryInformationWithSummaryPredicate(servicePredicateBuilder);
            List<DtoOver> overs = Client.OversGetListForEmployeesInInterval(servicePredicateBuilder, sDate, eDate);
            // Limits the user lookup to the user ids that occur in the overtime records; with no
            // records, the id sequence is empty.
            ServicePredicateBuilder<DtoUser> userPredicateBuilder = new ServicePredicateBuilder<DtoUser>
            {
                Criteria = Criteria<DtoUser>.True().And((DtoUser c) => c.UserId, OperatorEnum.Contains, overs.Select((DtoOver c) => c.UserId))
            };
            List<DtoUser> allUsers = Client.UserGetList(userPredicateBuilder);
            List<DtoOvers> list = new List<DtoOvers>();
            foreach (DtoOver item in overs)
            {
                // Copied into a local that the lookup lambdas below capture.
                DtoOver over = item;
                // A linear search per record, so the cost grows with records times employees.
                DtoEmployeeSummaryInformation dtoEmployeeSummaryInformation = employees.FirstOrDefault((DtoEmployeeSummaryInformation emp) => emp.Emp_No.Equals(over.Emp_No));
                if (dtoEmployeeSummaryInformation == null)
                {
                    // A record whose employee is absent from the summary list is dropped from the
                    // report.
                    continue;
                }
                // A missing user is allowed and gives an empty Username.
                DtoUser dtoUser = allUsers.FirstOrDefault((DtoUser c) => c.UserId.Equals(over.UserId));
                // Dates are converted to Persian format and durations to time strings here, so the
                // table holds display text. All four times are filled even when the layout shows
                // only some of them.
                list.Add(new DtoOvers
                {
                    Emp_No = over.Emp_No,
                    Name = dtoEmployeeSummaryInformation.Name,
                    Family = dtoEmployeeSummaryInformation.Family,
                    GroupTitle = dtoEmployeeSummaryInformation.GroupTitle,
                    OverDate = over.OverDate.ToPersianDateFormat(),
                    Id = over.Id,
                    SectionTitle = dtoEmployeeSummaryInformation.SectionTitle,
                    IssueDate = over.IssueDate.ToPersianDateFormat(),
                    NationalId = dtoEmployeeSummaryInformation.NationalId,
                    OverTime = over.OverTime.ToTimeFormat(),
                    PrevTime = over.PrevTime.ToTimeFormat(),
                    AfterTime = over.AfterTime.ToTimeFormat(),
                    BainTime = over.BainTime.ToTimeFormat(),
                    UserId = over.UserId,
                    Username = dtoUser != null ? dtoUser.Username : ""
                });
            }
            // The column layout decides which table fields appear, and CreateSort turns the order
            // item and direction into the report's sort.
            return CreateReport.GetReportWithDataTable(ToDataTable(list), reportCell, reportTitle, reportSubTitle, CreateSort(reportsOrderByItem, ascending));
        }
        catch (Exception exception)
        {
            return CreateReport.GetErrorReport(exception, reportTitle, reportSubTitle);
        }
    }
}
