/*
 * Builds shift-related attendance reports. The actions for moved employees and for attendance at a
 * given hour fill the model's dates and item lists and await report preparation tasks. When the
 * model state is valid, they store the model in TempData under ReportTempDataKey.
 * EmployeesInShiftReport reads its model back from TempData, looks up the shift summary, builds
 * the report through KarkerdReports, and either prints it or returns it as a viewer snapshot. If
 * no model is found, it returns an empty report instead of an error.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System.Web.Mvc;
using System;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Models;
using Dalnoro.Web.Filters;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Dalnoro.Report;
using System.Threading.Tasks;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {



        public async Task<ActionResult> EmployeesInShiftReport()
        {
            // TempData entries are normally removed once read. If the entry is missing or of
            // another type, the cast gives null.
            var reportModel = TempData[ReportTempDataKey] as EmployeesInShiftReportModel;
            if (reportModel == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var shiftSummary = await shiftService.GetShiftSummaryInformationByNumberAsync(reportModel.SelectedShiftNumber);
            var employeePredicate = BuildSelectedEmployeesPredicate(reportModel);
            var reports =
                new KarkerdReports(SecurityContext.GetCurrentUserForReport, reportModel.Print, false, false, "", "", false, false, "");
            // The title appends the shift title in parentheses, and a null summary leaves the
            // parentheses empty. The ascending flag is true only when SortDirectionEnum has the
            // value 1.
            var shiftReport = reports.GetEmployeeInShift(
                employeePredicate,
                reportModel.StartPersianDateTime.ToDateTime(),
                reportModel.EndPersianDateTime.ToDateTime(),
                (short)reportModel.SelectedShiftNumber,
                Properties.Resources.Menu_131513 + "\r\n ( " + shiftSummary?.Title + " )",
                FormatDateRange(reportModel.StartPersianDateTime, reportModel.EndPersianDateTime),
                pageBreakAfterPerInfo: reportModel.IsReportContinuous, reportsGroupByItem: reportModel.ReportsGroupByItemEnum, reportsOrderByItem: reportModel.ReportsOrderByItemEnum, ascending: (int)reportModel.SortDirectionEnum == 1);
            // When Print is set, the filled report is printed with the argument true and an empty
            // report goes to the viewer instead.
            if (reportModel.Print)
            {
                shiftReport.Print(Convert.ToBoolean(1));
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }
            return StiMvcViewer.GetReportSnapshotResult(shiftReport);
        }

        public async Task<ActionResult> EmployeesMovedInShift(MovedEmployeesInShiftsReportModel reportModel, string errorMessage)
        {
            // The first preparation task starts before the item lists and dates are filled. Both
            // tasks are awaited before ModelState is checked.
            var prepareTask = GenerateReportAsync(reportModel);
            InitMovedEmployeesInShiftsItems(reportModel);

            // A Month below 1 selects the explicit start and end dates. Element 0 of the result
            // becomes the start and element 1 the end.
            var dateRanges = GetPersianDateRange(reportModel.StartDate, reportModel.EndDate, reportModel.Month < 1,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.MovedEmployeesInShiftsReport, 0);
            reportModel.StartPersianDateTime = dateRanges[0];
            reportModel.EndPersianDateTime = dateRanges[1];

            var reportTask = GenerateReportAsync(reportModel.IsReportContinuous, reportModel.GroupById, reportModel.SortDirectionId, reportModel.SortItemId, null);
            await prepareTask;
            await reportTask;

            // An invalid model skips the output options and the TempData write, so nothing is
            // stored for a later read.
            if (!ModelState.IsValid)
            {
                return View(reportModel);
            }

            ApplyReportOutputOptions(errorMessage, reportModel);
            TempData[ReportTempDataKey] = reportModel;
            return View(reportModel);
        }

        public async Task<ActionResult> AttendanceInSpecificHour(AttendanceInSpecificHourReportModel reportModel, string errorMessage)
        {
            var prepareTask = GenerateReportAsync(reportModel);
            InitAttendanceInSpecificHourItems(reportModel);

            reportModel.PersianDateTime = ParsePersianDate(reportModel.DateFormatted);
            var timeMinutes = ParseHour(reportModel.TimeFormatted);
            // The parsed minutes are split into hour and minute and added to the parsed date, so
            // PersianDateTime holds the chosen moment, not midnight.
            var hourAndMinute = DalnoroDateAndTimeMethods.ExtractHourAndMinute(timeMinutes);

            reportModel.Time = timeMinutes;
            reportModel.PersianDateTime =
                reportModel.PersianDateTime.AddHours(hourAndMinute[0]).AddMinutes(hourAndMinute[1]);

            var reportTask = GenerateReportAsync(reportModel.IsReportContinuous, reportModel.GroupById, reportModel.SortDirectionId, reportModel.SortItemId, null);
            await prepareTask;
            await reportTask;

            if (!ModelState.IsValid)
            {
                return View(reportModel);
            }

            ApplyReportOutputOptions(errorMessage, reportModel);
            TempData[ReportTempDataKey] = reportModel;
            return View(reportModel);
        }



    }
}
