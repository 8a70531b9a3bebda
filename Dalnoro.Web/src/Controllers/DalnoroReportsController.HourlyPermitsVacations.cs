/*
 * Serves the setup pages and report output for the hourly permits, yearly vacation and "Mormam
 * without return" reports. Each report follows the same round trip. A GET action builds a default
 * model and fills its sort and group-by choices. The POST action puts the submitted model into
 * TempData under ReportTempDataKey and redirects. A report action then reads the model back,
 * filters employees and asks a report class for a StiReport. That report is either printed on the
 * server, leaving the viewer with an empty snapshot, or returned to the Stimulsoft MVC viewer.
 */
namespace Dalnoro.Web.Controllers
{
    using Dalnoro.Report.Base;
    using Dalnoro.Common.Predicate;
    using Dalnoro.Report;
    using Dalnoro.ServiceProxy;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.Web.Filters;
    using Dalnoro.Web.Models;
    using MD.PersianDateTime;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Mvc;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Mvc;
    using System.Web.UI;
    using Dalnoro.Web.Properties;

    public partial class DalnoroReportsController : BaseController
    {
        #region Methods

        /// <summary>
        /// Chooses the options from the parameter file for the current Persian-calendar year and
        /// month, not the report's date range. So whether the national-code sort is offered depends
        /// on today's settings.
        /// </summary>
        private static void ConfigureHourlyPermitsIntervalSorting(HourlyPermitsInIntervalReportModel model)
        {
            PersianDateTime today = PersianDateTime.Now;
            var file = CachedParams.GetParamFile(today.Year, today.Month);

            // Each option pairs the enum value, cast to int, with its display label. The
            // employee-number label comes from CachedParams.EmpNoTitle rather than from the
            // resource file.
            model.SortingItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmployeeNumber, CachedParams.EmpNoTitle), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName, Resources.FullName) };

            if (file.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalCode, Resources.NationalId));
            // Four group-by choices. The last label joins two resource strings with a single space
            // between them.
            model.SeparationItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1), new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Section), new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Group, Resources.Group), new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.EmpType, Resources.Type + " " + Resources.License) };
        }

        [AuthorizeUser(Permissions = new[] { 131218 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyPermitsInInterval()
        {
            // The shared base helper creates the model, and the sort and group lists are filled in
            // afterwards before the view renders.
            var model = CreateDefaultReportModel<HourlyPermitsInIntervalReportModel>();

            ConfigureHourlyPermitsIntervalSorting(model);

            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131218 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> HourlyPermitsInInterval(HourlyPermitsInIntervalReportModel model, string command)
        {
            // The lambda only stores the model and builds a redirect, so awaiting it just hands
            // back that redirect result. The command argument does not affect the outcome.
            return await Task.Factory.StartNew(() =>
            {
                // TempData carries the model across the redirect. It is dropped once read, so the
                // target action sees it only on the first read after this post.
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("HourlyPermitsInIntervalStimulsoftReport");
            });
        }

        /// <summary>
        /// Same sort rules as the interval report, but the group-by list has three entries and no
        /// license-type choice.
        /// </summary>
        private static void ConfigureHourlyPermitsStatisticsSorting(HourlyPermitsStatisticsReportModel model)
        {
            PersianDateTime today = PersianDateTime.Now;
            var file = CachedParams.GetParamFile(today.Year, today.Month);

            model.SortingItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmployeeNumber, CachedParams.EmpNoTitle), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName, Resources.FullName) };

            if (file.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalCode, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1), new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Section), new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Group, Resources.Group) };
        }

        [AuthorizeUser(Permissions = new[] { 131219 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyPermitsStatistics()
        {
            // The statistics page starts from the shared default model, then gets this report's
            // own option lists.
            var model = CreateDefaultReportModel<HourlyPermitsStatisticsReportModel>();

            ConfigureHourlyPermitsStatisticsSorting(model);

            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131219 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> HourlyPermitsStatistics(HourlyPermitsStatisticsReportModel model, string command)
        {
            return await Task.Factory.StartNew(() =>
            {
                // Hands the model to HourlyPermitsStatisticsStimulsoftReport through TempData, as
                // the other posts do for their report actions.
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("HourlyPermitsStatisticsStimulsoftReport");
            });
        }

        [AuthorizeUser(Permissions = new[] { 131219 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyPermitsStatisticsStimulsoftReport()
        {
            // The cast gives null when TempData has no entry, for example on direct navigation or
            // a reload after the first read.
            var model = (HourlyPermitsStatisticsReportModel)TempData[ReportTempDataKey];

            // With no model, an empty StiReport is returned, so the viewer shows a blank report
            // rather than an error.
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var parentPredicate = BuildSelectedEmployeesPredicate(model);

            // Only the current user and the print flag vary here; the other constructor arguments
            // are fixed.
            var klkardReport = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                                                       true, false, string.Empty, string.Empty, false, false, "");

            // Both Persian dates are turned into DateTime values for the query. The title is
            // Resources.Menu_131219, matching this action's permission number, and the subtitle
            // comes from FormatDateRange. The sort direction is passed as a bool that is true only
            // for ascending.
            var resultForReport = klkardReport.GetHourlyCertificationStatistics(parentPredicate, model.StartPersianDateTime.ToDateTime(),
                                                                         model.EndPersianDateTime.ToDateTime(), Resources.Menu_131219, FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
                                                                         model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum,
                                                                         model.SortDirectionEnum == SortDirection.Ascending);

            // Printing happens on the server with Print(false). The browser then receives an empty
            // report, so the data is not shown in the viewer as well.
            if (model.Print)
            {
                resultForReport.Print(false);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // When not printing, the generated report itself becomes the snapshot the viewer
            // displays.
            return StiMvcViewer.GetReportSnapshotResult(resultForReport);

        }

        private static void ConfigureUsedYearlyVacationsSorting(UsedYearlyVacationsReportModel model)
        {
            PersianDateTime today = PersianDateTime.Now;
            var file = CachedParams.GetParamFile(today.Year, today.Month);

            model.SortingItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmployeeNumber, CachedParams.EmpNoTitle), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName, Resources.FullName) };

            if (file.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalCode, Resources.NationalId));
            // This report offers no grouping, so SeparationItems is set to null instead of an
            // empty list, and the view has to allow for that.
            model.SeparationItems = null;
        }

        [AuthorizeUser(Permissions = new[] { 131223 }, ViewAndEditAreEquals = true)]
        public ActionResult UsedYearlyVacations()
        {
            var model = CreateDefaultReportModel<UsedYearlyVacationsReportModel>();
            // The year defaults to the year of the date from GetSavedOrNowDate, while the sort
            // options still follow today's parameter file.
            model.Year = GetSavedOrNowDate().Year;

            ConfigureUsedYearlyVacationsSorting(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131223 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> UsedYearlyVacations(UsedYearlyVacationsReportModel model, string command)
        {
            return await Task.Factory.StartNew(() =>
            {
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("UsedYearlyVacationsStimulsoftReport");
            });
        }

        [AuthorizeUser(Permissions = new[] { 131223 }, ViewAndEditAreEquals = true)]
        public ActionResult UsedYearlyVacationsStimulsoftReport()
        {
            // Same null handling as the statistics report when TempData holds no model.
            var model = (UsedYearlyVacationsReportModel)TempData[ReportTempDataKey];
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var parentPredicate = BuildSelectedEmployeesPredicate(model);

            // Uses MorMamReports with the same constructor argument pattern as the statistics
            // report.
            var resultReports = new MorMamReports(SecurityContext.GetCurrentUserForReport, model.Print,
                                                       true, false, string.Empty, string.Empty, false, false, "");

            // Unlike the interval reports, this one takes a single year plus the responsible
            // person's name and unit from the model. The subtitle is Resources.At, Resources.Year
            // and the year formatted by ToCurrentCultureNumber, joined with single spaces.
            var resultForReport = resultReports.GetKardexSummary(parentPredicate, model.Year, model.ResponsibleName,
                                                                model.ResponsibleOrganizationalUnit, Resources.Menu_131223,
                                                                string.Concat(Resources.At, " ", Resources.Year, " ", model.Year.ToCurrentCultureNumber()));

            // Same print-or-view branch as the statistics report.
            if (model.Print)
            {
                resultForReport.Print(false);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            return StiMvcViewer.GetReportSnapshotResult(resultForReport);
        }

        private static void ConfigureHourlyMormamWithoutReturnSorting(HourlyMormamWithoutReturnReportModel model)
        {
            PersianDateTime today = PersianDateTime.Now;
            var file = CachedParams.GetParamFile(today.Year, today.Month);

            // This list sorts by employee number, date and LastTradod and has no name-based sorts;
            // the national-code option is added under the same flag as elsewhere.
            model.SortingItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmployeeNumber, CachedParams.EmpNoTitle), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.Date, Resources.Date), new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.LastTradod, Resources.LastTradod) };
            if (file.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalCode, Resources.NationalId));
            // As with the yearly vacations report, no group-by choices are offered.
            model.SeparationItems = null;
        }

        [AuthorizeUser(Permissions = new[] { 131224 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyMormamWithoutReturn()
        {
            var model = CreateDefaultReportModel<HourlyMormamWithoutReturnReportModel>();
            // The model gets the sort options specific to this report before the view renders.
            ConfigureHourlyMormamWithoutReturnSorting(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131224 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> HourlyMormamWithoutReturn(HourlyMormamWithoutReturnReportModel model, string command)
        {
            return await Task.Factory.StartNew(() =>
            {
                // Passes the model through TempData to HourlyMormamWithoutReturnStimulsoftReport,
                // which must read it on the next request.
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("HourlyMormamWithoutReturnStimulsoftReport");
            });
        }
        #endregion

    }
}
