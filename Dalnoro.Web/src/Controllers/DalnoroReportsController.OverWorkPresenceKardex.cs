/*
 * Serves the overtime, presence/absence and remaining-kardex report pages, plus the Stimulsoft
 * endpoints that render two of these reports. Each page action creates a default model, fills its
 * sort and separation option lists through a Prepare helper, and returns the view. Each report
 * action reads a model stored in TempData under ReportTempDataKey, builds a predicate for the
 * selected employees, and asks a report class for a StiReport. A missing model yields an empty
 * report snapshot. When the model requests printing, the report is printed with Print(false) and
 * an empty snapshot is returned in its place.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131116 })]
        public ActionResult EzafeInDateStimulsoftReport()
        {

            // MVC marks a TempData entry for removal once it is read, so a later reload without a
            // fresh post finds null here.
            var model = TempData[ReportTempDataKey] as EzafeInDateReportModel;

            // The viewer still needs a snapshot result, so a blank StiReport is returned rather
            // than an error.
            if (model == null)
            {
                StiReport report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var predicate = BuildSelectedEmployeesPredicate(model);
            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            // This report covers a single day and filters by minimum and maximum total minutes.
            // Its subtitle is the Date resource plus the short Persian date. The last argument is
            // true only for ascending sort.
            var report1 = reports.GetEzafeInDate(
                   predicate, model.PersianDateTime.ToDateTime(), model.MinTimeTotalMinutes,
                model.MaxTimeTotalMinutes,
                model.ReportMovements, model.NotDoneOverWorkLicenses, model.IllegalOverWorks, Resources.Menu_131116, Resources.Date + " " + model.PersianDateTime.ToShortDateString(),
                model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum,
                model.SortDirectionEnum == SortDirection.Ascending ? true : false);
            // Printing is a side effect on the server. The viewer then receives a blank report, so
            // the printed report is not shown as well.
            if (model.Print)
            {
                report1.Print(false);
                StiReport report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            return StiMvcViewer.GetReportSnapshotResult(report1);
        }

        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131117 })]
        public ActionResult OverWorkLicenses()
        {
            var model = CreateDefaultReportModel<OverWorkLicensesReportModel>();

            PrepareOverWorkLicensesModel(model);

            return View(model);
        }

        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131117 })]
        public ActionResult OverWorkLicensesStimulsoftReport()
        {

            OverWorkLicensesReportModel model = TempData[ReportTempDataKey] as OverWorkLicensesReportModel;

            if (model == null)
            {
                StiReport emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = BuildSelectedEmployeesPredicate(model);

            OverReports reports = new OverReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            // The group, order and sort-direction values are cast here. Sorting is ascending
            // exactly when the direction's integer value is 0. The subtitle is the start–end range
            // built by FormatDateRange.
            var report = reports.Get(predicate, model.StartPersianDateTime.ToDateTime(), model.EndPersianDateTime.ToDateTime(),
                Resources.Menu_131117, FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, (ReportsGroupByItemEnum)model.ReportsGroupByItemEnum, (ReportsOrderByItemEnum)model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == 0);
            if (model.Print)
            {
                report.Print(false);
                StiReport report1 = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        /// <summary>
        /// Option keys are the integers the view posts back: sorting keys 0–2, and separation keys
        /// 0 (none), 1 (section) and 2 (group).
        /// </summary>
        private static void PrepareOverWorkLicensesModel(OverWorkLicensesReportModel model)
        {
            PersianDateTime currentDateTime = PersianDateTime.Now;
            // Settings come from the parameter file for the current Persian year and month.
            var dtoParamFile = CachedParams.GetParamFile(currentDateTime.Year,currentDateTime.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };
            // The national-ID sort option with key 3 is offered only when that month's parameters
            // allow national codes to be shown.
            if (dtoParamFile.NationCodeView) model.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));

            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Section),
                new KeyValuePair<int, string>(2, Resources.Group)
            };
        }

        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131118 })]
        public ActionResult PresenceAbsence(int m = 0)
        {
            var model = CreateDefaultReportModel<PresenceAbsenceReportModel>();
            // The default m = 0 means no month was requested; PreparePresenceAbsenceModel then
            // replaces it with the current month.
            model.Month = m;
            PreparePresenceAbsenceModel(model);
            return View(model);
        }

        /// <summary>
        /// This method is not static because it reads ViewBag. Its separation list adds Personnel,
        /// which moves Section and Group to keys 2 and 3.
        /// </summary>
        private void PreparePresenceAbsenceModel(PresenceAbsenceReportModel model)
        {

            PersianDateTime currentDateTime = PersianDateTime.Now;
            var dtoParamFile = CachedParams.GetParamFile(currentDateTime.Year,currentDateTime.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };
            if (dtoParamFile.NationCodeView) model.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Personnel),
                new KeyValuePair<int, string>(2, Resources.Section),
                new KeyValuePair<int, string>(3, Resources.Group)
            };
            // ViewBag is dynamic, so an unset IsPostBack (null) also counts as a first visit.
            // Defaults are applied then, and a re-rendered postback keeps the user's choices.
            if (ViewBag.IsPostBack != true)
            {
                // For example, opening the page with m = 0 during Persian month 7 sets Month to 7,
                // while m = 3 keeps 3.
                if (model.Month == 0) model.Month = currentDateTime.Month;
                // On a first visit all four highlight options start switched on.
                model.SpecifyMissionDays = true;
                model.SpecifyHolidays = true;
                model.SpecifyIncompleteMovement = true;
                model.SpecifyVacations = true;

            }
        }

        [AuthorizeUser(ViewAndEditAreEquals = true, Permissions = new[] { 131211 })]
        public ActionResult RemainKardex()
        {
            var model = CreateDefaultReportModel<RemainKardexReportModel>();
            model.DateFormatted = PersianDateTime.Now.ToShortDateString();
            // The filter bounds default to these wide formatted strings, "-999:00" to "9999:00",
            // and the date defaults to today's short Persian date.
            model.MaxTimeFormatted = "9999:00";
            model.MinTimeFormatted = "-999:00";
            PrepareRemainKardexModel(model);
            return View(model);
        }

        /// <summary>
        /// The sort list here includes the remaining kardex at key 3, so the optional national-ID
        /// entry takes key 4. Separation offers only none and section.
        /// </summary>
        private static void PrepareRemainKardexModel(RemainKardexReportModel model)
        {
            PersianDateTime currentDateTime = PersianDateTime.Now;
            var dtoParamFile = CachedParams.GetParamFile(currentDateTime.Year,currentDateTime.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName),
                new KeyValuePair<int, string>(3, Resources.RemainKardex)
            };
            if (dtoParamFile.NationCodeView) model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Section)
            };
        }
    }
}
