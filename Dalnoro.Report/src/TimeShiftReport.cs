/*
 * Defines a report type that adds no behaviour of its own, so all of its behaviour comes from
 * BaseService.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Report
{
    public class TimeShiftReport : BaseService
    {
        /// <summary>
        /// Only currentUser and usePrinter are required, and every argument goes to BaseService
        /// unchanged. Omitted options default to empty summary texts and to column titles and group
        /// headers on every page.
        /// </summary>
        public TimeShiftReport(DtoUser currentUser, bool usePrinter, bool printReportHeaderTitleOnlyOnce = false, bool showTitleInFirstPage = true, string footerSummary = "", string dataGroupFooterSummaryTitle = "", bool printReportColumnTitleInAllPage = true, bool printReportGroupHeaderInAllPage = true, string groupFooterSummaryTitle = "")
            : base(currentUser, usePrinter, printReportHeaderTitleOnlyOnce, showTitleInFirstPage, footerSummary, dataGroupFooterSummaryTitle, printReportColumnTitleInAllPage, printReportGroupHeaderInAllPage, groupFooterSummaryTitle)
        {
        }
    }
}
