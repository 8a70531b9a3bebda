/*
 * Registers report pages on a partial controller: a surplus-vacation report for a year, a kardex
 * summary over a date range, and input forms for the kardex and daily vacation/mission reports.
 * Each form action builds a default model and fills its sort and grouping choices from the
 * parameter file cached for the current Persian month. Each report runs in two steps: the POST
 * stores the bound model in TempData under ReportTempDataKey and redirects, then the matching
 * StimulsoftReport action reads it back, builds an employee predicate and asks MorMamReports for
 * the report. TempData keeps the model only until it is read, so reloading the report action finds
 * null and returns an empty report.
 */
using Dalnoro.Common.Predicate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region MazadMor

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions =
                new[] { 131212 },
            ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> MazadMor(MazadMorReportModel model, string command)
        {
            // The model is stored before the command is checked, so it is saved even when no
            // redirect follows.
            TempData[ReportTempDataKey] = model;
            // Only the "process" command leads to the report; any other command returns null,
            // which MVC turns into an empty response.
            if (command == "process")
            {
                return await Task.Run(() =>
                {
                    // The action name is a relative URL, so the browser resolves it beside the
                    // current path, e.g. /DalnoroReports/MazadMor becomes
                    // /DalnoroReports/MazadMorStimulsoftReport.
                    return Redirect(nameof(MazadMorStimulsoftReport));
                });
            }
            return null;
        }

        [AuthorizeUser(Permissions =
                new[] { 131212 },
            ViewAndEditAreEquals = true)]
        public ActionResult MazadMorStimulsoftReport()
        {
            // The value is null when this action is opened without the POST before it, or a second
            // time, because TempData drops an entry once it has been read.
            MazadMorReportModel model = (MazadMorReportModel)TempData[DalnoroReportsController.ReportTempDataKey];

            if (model==null)
            {
                //فقط برای جلوگیری از خطا در هنگام صدور گزارش به صورت اتوماتیک  
                var nilReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(nilReport);

            }
            // Builds the header line from five resource labels and the year, joined by single
            // spaces, and then passes the text through ToCurrentCultureNumber.
            var reportParams = String.Format("{0} {1} {2} {3} {4} {5}", Resources.Remaining, Resources.Menu_131212,
                Resources.Personnel, Resources.At, Resources.Year, model.Year).ToCurrentCultureNumber();
            var predicate = BuildSelectedEmployeesPredicate(model);
            var mmReport = new MorMamReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "",
                "", false, false, "");
            // The continuous flag becomes 1 or 0 and is compared with 1, so it reaches the call
            // unchanged; the descending flag is true only when the sort enum's integer matches
            // SortDirection.Descending.
            var report = mmReport.MorMamGetPersonelSuperplusVacation(predicate,
                model.Year, reportParams, "",
                (model.IsReportContinuous? 1 : 0) ==
                1,
                model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum,
                (int)model.SortDirectionEnum == (int)SortDirection.Descending);
            if (model.Print)
            {
                // Print(false) prints on the server without a dialog, and the viewer still needs a
                // result, so an empty report snapshot is returned.
                report.Print(false);
                var nilReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(nilReport);
            }
            else
            {
                // The cached parameter files are cleared only when the report is shown in the
                // viewer, not after printing.
                CachedParams.RemoveParamFiles();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

        }

        #endregion MazadMor

        #region Kardex

        /// <summary>
        /// This is an instance method, unlike the other option builders, because it writes the
        /// kardex start date into ViewBag for the view.
        /// </summary>
        private void SetKardexEsthOptions(KardexEsthReportModel model)
        {
            var now = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            // The date from the current month's parameter file is parsed as a Persian date and
            // stored as a short-date integer.
            ViewBag.StartDateOfKardex = PersianDateTime.Parse(paramFile.M_M_Date).ToShortDateInt();
            // The three name and number sort options are always offered, and national ID is added
            // as a fourth only when the parameter file enables NationCodeView.
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode, Resources.NationalId));
            // The list is left empty, so this form offers no grouping choices.
            model.SeparationItems = new List<KeyValuePair<int, string>>();
            SetCurrentUserEmployeeFilter(model);
        }

        [AuthorizeUser(Permissions =
            new[] { 131213 },
            ViewAndEditAreEquals = true)]
        public ActionResult KardexEsth()
        {
            // Options are filled after the default model is made, so they replace any lists that
            // the default model carries.
            var model = CreateDefaultReportModel<KardexEsthReportModel>();
            SetKardexEsthOptions(model);
            return View(model);
        }

        #endregion Kardex

        #region KardexEsthInInterval

        private static void SetKardexEsthInIntervalOptions(KardexEsthInIntervalReportModel model)
        {
            var now = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            // The date is stored on the model rather than in ViewBag, so it comes back with the
            // POST and is printed in the report header.
            model.MmDate = PersianDateTime.Parse(paramFile.M_M_Date).ToShortDateString();
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode,
                    Resources.NationalId));
            // Only two groupings are offered here: none, or by section.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
               new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1),
               new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions =
               new[] { 131214 },
            ViewAndEditAreEquals = true)]
        public ActionResult KardexEsthInInterval()
        {
            var model = CreateDefaultReportModel<KardexEsthInIntervalReportModel>();
            SetKardexEsthInIntervalOptions(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions =
                new[] { 131214 },
            ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> KardexEsthInInterval(KardexEsthInIntervalReportModel model, string command)
        {
            // Follows the same store-then-redirect steps as the MazadMor POST; only "process"
            // moves on to the report.
            TempData[ReportTempDataKey] = model;
            if (command == "process")
            {
                return await Task.Run(() =>
                {
                    return Redirect(nameof(KardexEsthInIntervalStimulsoftReport));
                });
            }
            return null;
        }

        [AuthorizeUser(Permissions =
                new[] { 131214 },
            ViewAndEditAreEquals = true)]
        public ActionResult KardexEsthInIntervalStimulsoftReport()
        {
            // Null here means the model was already read or never posted, and an empty report is
            // returned.
            KardexEsthInIntervalReportModel model = (KardexEsthInIntervalReportModel)TempData[DalnoroReportsController.ReportTempDataKey];
            if (model == null)
            {
                //فقط برای جلوگیری از خطا در هنگام صدور گزارش به صورت اتوماتیک  
                var nilReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(nilReport);
            }
            var predicate = BuildSelectedEmployeesPredicate(model);
            // The header joins the formatted date range, a space, the date label, a colon and the
            // MmDate that came back with the form.
            var reportParams = String.Concat(
                  FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime), " "
                  , Resources.M_M_Date, ": ", model.MmDate);
            var mmReport = new MorMamReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "",
               "", false, false, "");
            // The Persian start and end dates are turned into DateTime values, and the menu title
            // is passed as the report caption.
            var report = mmReport.GetKardexSummary(predicate,
                   model.StartPersianDateTime.ToDateTime(),
                    model.EndPersianDateTime.ToDateTime(), Resources.Menu_131214,
                   reportParams,
                  (model.IsReportContinuous? 1 : 0) == 1, model.ReportsGroupByItemEnum,
                  model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Descending);

            // After printing an empty snapshot is returned; this action does not clear the cached
            // parameter files on either path.
            if (model.Print)
            {
                report.Print(false);
                var nilReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(nilReport);
            }
            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        #endregion KardexEsthInInterval

        #region DailyVacationMission

        private static void SetDailyVacationMissionOptions(DailyVacationMissionReportModel model)
        {
            var now = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.EmpNo,CachedParams.EmpNoTitle),
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FamilyAndName,Resources.FamilyAndName),
               new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.FullName,Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationCode,
                    Resources.NationalId));
            // Four groupings are offered here: none, section, group, and a type option labelled by
            // joining two resources with a space.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
               new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.None, Resources.None1),
               new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Section, Resources.Section),
               new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.Group, Resources.Group),
               new KeyValuePair<int, string>((int)ReportsGroupByItemEnum.EmpType, Resources.Type + " " + Resources.License)
            };
        }

        [AuthorizeUser(Permissions =
                new[] { 131215 },
            ViewAndEditAreEquals = true)]
        public ActionResult DailyVacationMission()
        {
            // Builds the default model and fills its sort and grouping lists before the view
            // renders the form.
            var model = CreateDefaultReportModel<DailyVacationMissionReportModel>();
            SetDailyVacationMissionOptions(model);
            return View(model);
        }

        #endregion DailyVacationMission
    }
}
