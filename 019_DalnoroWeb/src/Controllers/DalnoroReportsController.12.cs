using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using System.Collections.Generic;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;
using System.Linq;
using Dalnoro.Web.Models;
using Dalnoro.Report;
using Dalnoro.Web.Properties;
using Dalnoro.Web.Filters;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Assets.Helpers;
using Dalnoro.SharedConcepts.Helpers;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        private void PrepareMonthlyTimeShiftModel(MonthlyTimeShiftReportModel model)
        {
            PersianDateTime dateSpan = PersianDateTime.Now;
            // Year, month and report type are seeded with the current Persian month only on first
            // display, so values the user posted back are kept.
            if (!ViewBag.IsPostBack)
            {
                model.Year = dateSpan.Year;
                model.Month = dateSpan.Month;
                model.ReportType = ReportsType5Enum.Normal;
            }

            // This report offers no sorting or separation choices, yet both lists are set so the
            // view always receives non-null collections.
            model.SortingItems = new List<KeyValuePair<int, string>>();
            model.SeparationItems = new List<KeyValuePair<int, string>>();
        }

        #region Menu_131412

        [AuthorizeUser(Permissions = new[] { 131412 }, ViewAndEditAreEquals = true)]
        public ActionResult MonthlyTimeShift()
        {
            MonthlyTimeShiftReportModel model = CreateDefaultReportModel<MonthlyTimeShiftReportModel>();
            PrepareMonthlyTimeShiftModel(model);
            return View(model);
        }

        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new[] { 131412 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> MonthlyTimeShift(MonthlyTimeShiftReportModel model, string command)
        {
            // The model is saved before the redirect so the report action can read it back from
            // TempData.
            await SetTempData(model);

            #region If
            // Only these three report types lead to the Stimulsoft report; any other type falls
            // through and returns no view result.
            if (model.ReportType == ReportsType5Enum.ShowExceptionalLeave || model.ReportType == ReportsType5Enum.OnlyIncomplete ||
                model.ReportType == ReportsType5Enum.InCompleteContinuouslyDaysTogether)
            {
                return RedirectToAction("MonthlyTimeShiftStimulsoftReport", GetRouteValues(model));
            }
            #endregion

            return null;
        }

        [HttpPost, AuthorizeUser(Permissions = new[] { 131412 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> MonthlyTimeShiftStimulsoftReport()
        {
            return null;
        }

        #endregion Menu_131412

        #region Menu_131511 گزارش لیست پرسنل به همراه اطلاعات کارگروههای آنها

        private static void PrepareEmployeesInGroupsModel(EmployeesInGroupsReportModel model)
        {
            PersianDateTime dateSpan = PersianDateTime.Now;
            // The parameter file of the current Persian month decides whether national ID can be
            // offered as a sort key.
            var param = CachedParams.GetParamFile(dateSpan.Year, dateSpan.Month);

            // The keys are sort codes sent back with the form and mapped to
            // ReportsOrderByItemEnum, so they must stay in step with that enum whatever order they
            // are listed in.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(4, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };

            if (param.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(5, Resources.NationalId));

            // Key 1 means no separation; 6 and 7 choose grouping by group or by section.
            model.SeparationItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(1, Resources.None1), new KeyValuePair<int, string>(6, Resources.Group), new KeyValuePair<int, string>(7, Resources.Section) };
        }

        [AuthorizeUser(Permissions = new[] { 131511 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInGroups()
        {
            EmployeesInGroupsReportModel model = CreateDefaultReportModel<EmployeesInGroupsReportModel>();
            PrepareEmployeesInGroupsModel(model);
            return View(model);
        }

        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new[] { 131511 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> EmployeesInGroups(EmployeesInGroupsReportModel model, string command)
        {
            await SetTempData(model);
            return RedirectToAction("EmployeesInGroupsStimulsoftReport", GetRouteValues(model));
        }

        [AuthorizeUser(Permissions = new[] { 131511 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInGroupsStimulsoftReport()
        {
            StiReport report = new StiReport();

            #region If
            // TempData holds the model only for the redirect that follows the POST; a direct visit
            // or a refresh finds nothing, and the viewer then gets an empty report instead of an
            // exception.
            if (!(TempData[ReportTempDataKey] is EmployeesInGroupsReportModel modelCached)) return StiMvcViewer.GetReportSnapshotResult(report);
            #endregion
            #region Predicate
            var predicate = BuildSelectedEmployeesPredicate(modelCached);
            var predicateGroup = ServicePredicateBuilderHelper.GetPredicateOfSelectedGroups(modelCached.SelectedGroupsFiltering, modelCached.SelectedGrpNoesInJsonFormat);
            #endregion
            List<DtoGroup> groups = groupService.GroupGetList(predicateGroup);

            // Apart from the current user and the print flag, the arguments are fixed empty or
            // false values and are the same as those passed to the other report classes here.
            Dalnoro.Report.EmployeeReports empReport = new Dalnoro.Report.EmployeeReports(SecurityContext.GetCurrentUserForReport, modelCached.Print, false, false, "",
                "", false, false, "");

            // The report is limited to the group numbers that passed the group filter. Descending
            // sort is sent as true; continuous mode prints without page breaks, otherwise a new
            // page starts at each sorting break.
            StiReport specialGroupReport = empReport.GetSpecialGroup(predicate, groups.Select(y => y.GroupNo).ToList(), Resources.Menu_131511, "", (modelCached.IsReportContinuous) ? (int)ReportContinuousStateEnum.ContinuouslyPage : (int)ReportContinuousStateEnum.NextPageBySorting, modelCached.ReportsGroupByItemEnum, modelCached.ReportsOrderByItemEnum,
                (modelCached.SortDirectionEnum == SortDirectionEnum.Descending) ? true : false);
            #region If
            // Without print, the built report is shown in the viewer; with print, it is printed
            // and the still-empty report object from the start is returned.
            if (!modelCached.Print)
                return StiMvcViewer.GetReportSnapshotResult(specialGroupReport);

            specialGroupReport.Print(modelCached.Print);
            #endregion
            return StiMvcViewer.GetReportSnapshotResult(report);
        }
        #endregion Menu_131511 گزارش لیست پرسنل به همراه اطلاعات کارگروههای آنها

        #region Menu_131512

        private static void PreparePresentEmployeesModel(PresentEmployeesApartFromShiftsReportModel model)
        {
            PersianDateTime dateSpan = PersianDateTime.Now;
            // Both minimum presence values start at one minute, so a zero-length presence is not
            // reported unless the user lowers them.
            model.MinShiftHozour = "00:01";
            model.MinEzafeHozour = "00:01";
            var param = CachedParams.GetParamFile(dateSpan.Year, dateSpan.Month);

            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(3, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(4, Resources.Sec_No),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(1, Resources.FullName)
            };

            if (param.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(6, Resources.NationalId));

            // Separation codes are not the same as those of the employees-in-groups report: here
            // section is 3 and date is 7.
            model.SeparationItems = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(1, Resources.None1), new KeyValuePair<int, string>(3, Resources.Section), new KeyValuePair<int, string>(7, Resources.Date) };
        }

        [AuthorizeUser(Permissions = new[] { 131512 }, ViewAndEditAreEquals = true)]
        public ActionResult PresentEmployeesApartFromShifts()
        {
            PresentEmployeesApartFromShiftsReportModel model = CreateDefaultReportModel<PresentEmployeesApartFromShiftsReportModel>();
            PreparePresentEmployeesModel(model);
            return View(model);
        }

        [HttpPost, ValidateAntiForgeryToken, AuthorizeUser(Permissions = new[] { 131512 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> PresentEmployeesApartFromShifts(PresentEmployeesApartFromShiftsReportModel model, string command)
        {
            await SetTempData(model);
            return RedirectToAction("PresentEmployeesApartFromShiftsStimulsoftReport", GetRouteValues(model));
        }

        [AuthorizeUser(Permissions = new[] { 131512 }, ViewAndEditAreEquals = true)]
        public ActionResult PresentEmployeesApartFromShiftsStimulsoftReport()
        {
            // A direct cast, so a missing entry yields null and is handled below, while a model of
            // another type stored under the same key would throw.
            PresentEmployeesApartFromShiftsReportModel modelCached = (PresentEmployeesApartFromShiftsReportModel)TempData[ReportTempDataKey];
            #region If
            if (modelCached == null)
            {
                StiReport report1 = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            #endregion
            #region Predicate
            var predicate = BuildSelectedEmployeesPredicate(modelCached);
            #endregion
            Dalnoro.Report.KarkerdReports kaRe = new Dalnoro.Report.KarkerdReports(SecurityContext.GetCurrentUserForReport, modelCached.Print, false, false, "",
                "", false, false, "");
            // Persian start and end dates are converted to Gregorian for the query, and "hh:mm"
            // duration strings to integers, e.g. "00:01" becomes the value for one minute.
            StiReport report = kaRe.GetHozourTimeInDay(predicate, modelCached.StartPersianDateTime.ConvertToGeorgianDate(), modelCached.EndPersianDateTime.ConvertToGeorgianDate(), (modelCached.MinShiftHozour).ConvertTimeDurationStringToInt(),
                (modelCached.MaxShiftHozour).ConvertTimeDurationStringToInt(), (modelCached.MinEzafeHozour).ConvertTimeDurationStringToInt(),
                (modelCached.MaxEzafeHozour).ConvertTimeDurationStringToInt(), Resources.Menu_131512,
                FormatDateRange(modelCached.StartPersianDateTime, modelCached.EndPersianDateTime), (modelCached.IsReportContinuous) ? (int)ReportContinuousStateEnum.ContinuouslyPage : (int)ReportContinuousStateEnum.NextPageBySorting, modelCached.ReportsGroupByItemEnum,
                modelCached.ReportsOrderByItemEnum, (modelCached.SortDirectionEnum == SortDirectionEnum.Descending) ? true : false);
            // When printing, the report goes to the printer here and the viewer receives an empty
            // report, so the page never renders the printed content a second time.
            if (modelCached.Print)
            {
                report.Print(modelCached.Print);
                StiReport report1 = new StiReport();

                return StiMvcViewer.GetReportSnapshotResult(report1);
            }

            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        #endregion Menu_131512 گزارش لیست پرسنلی که حضور آنان خارج از شیفت

        #region Menu_131513

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "<منتظر بررسی>")]
        private async Task PrepareEmployeesInShiftAsync(EmployeesInShiftReportModel model)
        {
            // Awaiting a zero delay gives the method an await, though it does no asynchronous
            // work.
            await Task.Delay(0);
            PersianDateTime dateSpan = PersianDateTime.Now;
        }

        #endregion Menu_131513 گزارش لیست پرسنلی که در شیفت هستند
    }
}
