using Dalnoro.Common.Predicate;
using Dalnoro.Report.Base;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// Yearly reports, each built from a form action and a separate viewer action that share the
    /// model through TempData.
    /// </summary>
    public partial class DalnoroReportsController : BaseController
    {
        private const string ReportTempDataKey = "ReportTempDataName";

        #region "YearlyPresenceAbsenceReport"

        [AuthorizeUser(Permissions = new int[] { 131715 }, ViewAndEditAreEquals = true)]
        public ActionResult YearlyPresenceAbsence()
        {
            var model = CreateDefaultReportModel<YearlyPresenceAbsenceReportModel>();

            PrepareReportModel(model);

            return View(model);
        }

        private void PrepareReportModel(YearlyPresenceAbsenceReportModel model)
        {
            var currentDate = PersianDateTime.Now;
            var currentParam = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);

            // On a postback the year the user submitted must survive, so only the sorting and
            // separation lists are rebuilt.
            if (!ViewBag.IsPostBack)
            {
                // Before the sixth month of the Persian year the current year is preselected, from
                // then on the previous one; for example, month 3 of 1403 gives 1403 and month 8 of
                // 1403 gives 1402. Only the first GET sets it, so a posted-back year is kept.
                if (currentDate.Month < 6)
                    model.Year = currentDate.Year;
                else
                    model.Year = currentDate.Year - 1;
            }

            model.SortingItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.EmpNo, CachedParams.EmpNoTitle),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.FamilyAndName, Properties.Resources.FamilyAndName),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.FullName, Properties.Resources.FullName)
            };
            // The national-id sort option is offered only when the parameter file for the current
            // year and month allows showing national codes.
            if (currentParam.NationCodeView)
                model.SortingItems.Add(new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.NationCode, Properties.Resources.NationalId));

            // This report offers no separation choices, so the list is empty rather than null for
            // the view.
            model.SeparationItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131715 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> YearlyPresenceAbsence(YearlyPresenceAbsenceReportModel model, string command)
        {
            StimulsoftReportResult action;

            action = await GetYearlyPresenceAbsenceReport(model, command);

            // The model is stored for the viewer's follow-up request; clearing it to null when no
            // report was built stops a stale model from an earlier request being rendered.
            TempData[ReportTempDataKey] = action == null ? null : action.Model;

            if (!ModelState.IsValid || action == null)
                return View(model);

            return action;
        }

        [AuthorizeUser(Permissions = new int[] { 131715 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult YearlyPresenceAbsenceStimulsoftReport()
        {
            // The model only arrives via TempData set by the matching POST action; TempData is
            // read once, so a second viewer request (refresh, page change) finds null and gets an
            // empty report instead of throwing.
            var model = TempData[ReportTempDataKey] as YearlyPresenceAbsenceReportModel;
            if (model == null)
            {
                var emptyReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var searchPredicate = BuildSelectedEmployeesPredicate(model);

            KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", model.IsSaham, false, "");

            // Grouping and ordering are fixed to the enum value 1 here, unlike the yearly work
            // summary, which takes them from the model.
            var stiReport = karkerdReports.GetListForAttendanceYearlly(searchPredicate, model.Year, Properties.Resources.Menu_131715, Properties.Resources.Year + " " + model.Year.ToCurrentCultureNumber(), false, (ReportsGroupByItemEnum)1, (ReportsOrderByItemEnum)1, false);

            // When printing is requested the report goes to the printer on the server and the
            // viewer receives a blank report, so the pages are not also shown on screen.
            if (model.Print)
            {
                stiReport.Print(false);

                var report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }
        #endregion

        #region "YearlyOperationKarkardReport"

        /// <summary>
        /// Same defaults as the presence/absence form, but this report also offers separating rows
        /// by section.
        /// </summary>
        private void PrepareReportModel(YearlyOperationKarkardReportModel model)
        {
            var currentDate = PersianDateTime.Now;
            var currentParam = CachedParams.GetParamFile(currentDate.Year, currentDate.Month);

            if (!ViewBag.IsPostBack)
            {
                if (currentDate.Month < 6)
                    model.Year = currentDate.Year;
                else
                    model.Year = currentDate.Year - 1;
            }

            model.SortingItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.EmpNo, CachedParams.EmpNoTitle),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.FamilyAndName, Properties.Resources.FamilyAndName),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.FullName, Properties.Resources.FullName)
            };
            if (currentParam.NationCodeView)
                model.SortingItems.Add(new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSortingItemEnum.NationCode, Properties.Resources.NationalId));

            model.SeparationItems = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>
            {
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSeparationItemEnum.None, Properties.Resources.None1),
                new System.Collections.Generic.KeyValuePair<int, string>((int)ReportSeparationItemEnum.Branch, Properties.Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new int[] { 131716 }, ViewAndEditAreEquals = true)]
        public ActionResult YearlyOperationKarkard()
        {
            var model = CreateDefaultReportModel<YearlyOperationKarkardReportModel>();

            PrepareReportModel(model);

            return View(model);
        }
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 131716 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> YearlyOperationKarkard(YearlyOperationKarkardReportModel model, string command)
        {
            StimulsoftReportResult action;

            action = await GetYearlyOperationKarkardReport(model, command);

            TempData[ReportTempDataKey] = action == null ? null : action.Model;

            if (!ModelState.IsValid || action == null)
                return View(model);

            return action;
        }

        /// <summary>
        /// Mirrors the presence/absence viewer action: missing TempData yields an empty report, and
        /// printing returns a blank snapshot after sending the report to the printer.
        /// </summary>
        [AuthorizeUser(Permissions = new int[] { 131716 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult YearlyOperationKarkardStimulsoftReport()
        {
            var model = TempData[ReportTempDataKey] as YearlyOperationKarkardReportModel;
            if (model == null)
            {
                var emptyReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            var searchPredicate = BuildSelectedEmployeesPredicate(model);

            KarkerdReports karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", model.IsSaham, false, "");

            // Branch cards are passed as null; the sort direction becomes true only for ascending
            // order, and continuous layout only when the nullable flag is exactly true.
            var stiReport = karkerdReports.GetSummaryInfoPerYear(searchPredicate, (System.Collections.Generic.List<DtoBranchCard>)null, model.Year, Properties.Resources.Menu_131716, Properties.Resources.Year + " " + model.Year.ToCurrentCultureNumber(), model.IsReportContinuous == true, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, model.SortDirectionEnum == SortDirectionEnum.OrderByAcending);

            if (model.Print)
            {
                stiReport.Print(false);

                var report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            return StiMvcViewer.GetReportSnapshotResult(stiReport);
        }

        #endregion

    }
}
