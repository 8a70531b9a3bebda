using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region Action
        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_EmployeesInShifts }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> EmployeesInShift()
        {
            MovedEmployeesInShiftsReportModel model = CreateDefaultReportModel<MovedEmployeesInShiftsReportModel>();
            // This report opens with the Never report type; the moved-employees report opens with
            // AtDate instead.
            model.ReportType = ReportsType2Enum.Never;
            InitMovedEmployeesInShiftsItems(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_EmployeesInShifts }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> EmployeesInShift(EmployeesInShiftReportModel model, string command)
        {
            // Only the Stimulsoft command is handled. The model is parked in TempData and the
            // client is sent to the report action, which reads it on the next request; any other
            // command throws.
            if (command == nameof(ViewType.Stimulsoft))
            {
                const string reportTempDataName = ReportTempDataKey;
                TempData[reportTempDataName] = model;
                return CreateJson(new { IsSucceed = true, RedirectAddress = Url.Action(nameof(EmployeesInShiftStimulsoftReport), new { reportTempDataName }) });
            }

            throw new ArgumentException(Resources.InvalidRequest);
        }

        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_EmployeesInShifts }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> EmployeesInShiftStimulsoftReport()
        {
            // The model is read under this key, so it must match the key the POST action stored it
            // under.
            const string reportTempDataName = "ReportTempDataName";
            var model = TempData[reportTempDataName] as EmployeesInShiftReportModel;
            // The model is null when the TempData entry was already consumed or expired, or holds
            // another model type; an empty report is shown instead of failing.
            if (model == null)
                return Dalnoro.Common.Helper.StimulsoftReportHelper.CreateEmptyStimulsoftReport();

            var officeId = SecurityContext.User.OfficeId;
            List<int> organizationPostIds;
            List<DtoEmpCurPost> dtoEmpCurPostsForEditRecord;
            // The post IDs and current-post list come back through out parameters and are not used
            // by this report; only the filter is passed on.
            var serviceFilter = CreateFilterForGetEmployeeSummaryInformations(officeId, null, model, out organizationPostIds, out dtoEmpCurPostsForEditRecord);

            var report = new EmpGrpReports(SecurityContext.GetCurrentUserForReport, model.Print,
                IsZDarContent, IsZAssignLocDescInColumn, SubUnitTitle, GroupingPartTitle, IsFilterByActiveEmplyeesOnly, IsJobDescInColumn, "");
            // Keep retains the TempData entry past this request; without it the entry is dropped
            // once read here, and a later request for the same report would get no model and fall
            // back to the empty report.
            TempData.Keep(reportTempDataName);
            StiReport finalReport = report.GetInInterval(serviceFilter,
                model.FromPersianDateTime.PersianDateTimeToStringPersian(),
                model.ToPersianDateTime.PersianDateTimeToStringPersian(), ReportTtl,
                ReportTitleHelper.ReportDateAndTime(model.FromPersianDateTime, model.ToPersianDateTime),
                model.ReportType == ReportsType2Enum.ByDate, (model.IsReportContinuous ? 1 : 0) == (int)ReportsIsContinuousEnum.Continuous);

            // When printing, the report goes straight to the printer and the viewer receives an
            // empty report.
            if (model.Print)
            {
                // The argument is true exactly when the Automatic member's value is nonzero;
                // changing that enum value changes whether the print dialog is skipped.
                finalReport.Print(Convert.ToBoolean((int)ReportsIsAutoPrintEnum.Automatic));
                // After printing, an empty report is returned so the viewer does not render the
                // same report a second time.
                return Dalnoro.Web.Helper.StimulsoftReportHelper.CreateEmptyStimulsoftReport();
            }
            return Dalnoro.Web.Helper.StimulsoftReportHelper.CreateStimulsoftReport(finalReport);
        }

        private static void InitMovedEmployeesInShiftsItems(MovedEmployeesInShiftsReportModel model)
        {
            var now = MD.PersianDateTime.PersianDateTime.Now;
            // Parameters are taken for the current Persian year and month, so the options offered
            // follow the payroll parameters in force today.
            DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };
            // The national ID sort option is offered only when the current parameters allow
            // national codes to be shown. Keys are the values posted back for sorting, so existing
            // keys must not be renumbered.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Date),
                new KeyValuePair<int, string>(2, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_MovedEmployeesInShifts }, ViewAndEditAreEquals = true)]
        public ActionResult MovedEmployeesInShifts()
        {
            MovedEmployeesInShiftsReportModel model = CreateDefaultReportModel<MovedEmployeesInShiftsReportModel>();
            // This report opens with the AtDate report type.
            model.ReportType = ReportsType2Enum.AtDate;
            InitMovedEmployeesInShiftsItems(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_MovedEmployeesInShifts }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> MovedEmployeesInShifts(MovedEmployeesInShiftsReportModel model, string command)
        {
            // Only the Stimulsoft command is handled; the model travels to the report action
            // through TempData.
            if (command == nameof(ViewType.Stimulsoft))
            {
                const string reportTempDataName = ReportTempDataKey;
                TempData[reportTempDataName] = model;
                return CreateJson(new { IsSucceed = true, RedirectAddress = Url.Action(nameof(MovedEmployeesInShiftsStimulsoftReport), new { reportTempDataName }) });
            }

            throw new ArgumentException(Resources.InvalidRequest);
        }

        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_MovedEmployeesInShifts }, ViewAndEditAreEquals = true)]
        public ActionResult MovedEmployeesInShiftsStimulsoftReport()
        {
            // A missing or mismatched model yields an empty viewer snapshot rather than an error.
            var model = TempData[ReportTempDataKey] as MovedEmployeesInShiftsReportModel;
            if (model == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> serviceFilter = BuildSelectedEmployeesPredicate(model);

            var report = new EmpGrpReports(SecurityContext.GetCurrentUserForReport, model.Print,
                IsZDarContent, IsZAssignLocDescInColumn, SubUnitTitle, GroupingPartTitle,
                IsFilterByActiveEmplyeesOnly, IsJobDescInColumn, "");
            // The last argument is true only for the Continuous layout; ByDate selects a per-date
            // layout.
            StiReport finalReport = report.GetInInterval(serviceFilter,
                model.StartPersianDateTime.PersianDateTimeToStringPersian(),
                model.EndPersianDateTime.PersianDateTimeToStringPersian(),
                Resources.Menu_131514,
                FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
                model.ReportType == ReportsType2Enum.ByDate, (model.IsReportContinuous ? 1 : 0) == (int)ReportsIsContinuousEnum.Continuous);
            // When printing, the report goes straight to the printer and the viewer receives an
            // empty snapshot.
            if (model.Print)
            {
                finalReport.Print(Convert.ToBoolean((int)ReportsIsAutoPrintEnum.Automatic));
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }

            return StiMvcViewer.GetReportSnapshotResult(finalReport);
        }

        private void InitAttendanceInSpecificHourItems(AttendanceInSpecificHourReportModel model)
        {
            var now = MD.PersianDateTime.PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName)
            };
            // The national ID sort option appears only when the current parameters allow it; keys
            // 0 to 3 are the posted sort values.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(3, Resources.NationalId));
            // Key 1 means Group and key 2 means Section in this report.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Group),
                new KeyValuePair<int, string>(2, Resources.Section)
            };
            // ViewBag.IsPostBack must already hold a bool here. The default report type is applied
            // only on first load, so a type the user posted is not overwritten when the view is
            // rebuilt.
            if (!ViewBag.IsPostBack)
                model.ReportType = ReportsType4Enum.ByOrderingViewDateForEachId;
        }

        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_AttendanceInSpecificHour }, ViewAndEditAreEquals = true)]
        public ActionResult AttendanceInSpecificHour()
        {
            AttendanceInSpecificHourReportModel model = CreateDefaultReportModel<AttendanceInSpecificHourReportModel>();
            InitAttendanceInSpecificHourItems(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_AttendanceInSpecificHour }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> AttendanceInSpecificHour(AttendanceInSpecificHourReportModel model, string command)
        {
            // Only the Stimulsoft command is handled; the model travels to the report action
            // through TempData.
            if (command == Dalnoro.Web.Enums.ViewType.Stimulsoft.ToString())
            {
                const string reportTempDataName = ReportTempDataKey;
                TempData[reportTempDataName] = model;
                return Json(new { IsSucceed = true, RedirectAddress = Url.Action(nameof(AttendanceInSpecificHourStimulsoftReport), new { reportTempDataName }) });
            }

            throw new ArgumentException(Dalnoro.Web.Properties.Resources.InvalidRequest);
        }

        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_AttendanceInSpecificHour }, ViewAndEditAreEquals = true)]
        public ActionResult AttendanceInSpecificHourStimulsoftReport()
        {
            // A missing or mismatched model yields an empty viewer snapshot rather than an error.
            var model = TempData[ReportTempDataKey] as AttendanceInSpecificHourReportModel;
            if (model == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> serviceFilter = BuildSelectedEmployeesPredicate(model);

            var report = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                IsZDarContent, IsZAssignLocDescInColumn, SubUnitTitle, GroupingPartTitle,
                IsFilterByActiveEmplyeesOnly, IsJobDescInColumn, "");
            // The same hour is passed as both start and end, so the interval collapses to a single
            // instant on the chosen date.
            StiReport finalReport = report.GetEmployeeHozourInInterval(serviceFilter,
                        model.PersianDateTime.PersianDateTimeToStringPersian(), model.Time, model.Time,
                        model.ReportType == ReportsType4Enum.ByOrderingViewDateForEachId,
                        model.ReportPersonnelsWithExitPermit, Resources.Menu_131316,
                        model.PersianDateTime.ToString(),
                        (model.IsReportContinuous ? 1 : 0) == (int)ReportsIsContinuousEnum.Continuous,
                        model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum,
                        model.SortDirectionEnum == SortDirectionEnum.Ascending);
            // When printing, the report goes straight to the printer and the viewer receives an
            // empty snapshot.
            if (model.Print)
            {
                finalReport.Print(Convert.ToBoolean((int)ReportsIsAutoPrintEnum.Automatic));
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(finalReport);
        }

        private static void InitPersencePersonnelsInIntervalItems(PersencePersonnelsInIntervalReportModel model)
        {
            var now = MD.PersianDateTime.PersianDateTime.Now;
            DtoParamFile paramFile = CachedParams.GetParamFile(now.Year, now.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(1, Resources.FamilyAndName),
                new KeyValuePair<int, string>(2, Resources.FullName),
                new KeyValuePair<int, string>(3, Resources.RemainKardex)
            };
            // Here the national ID takes key 4, because key 3 is already used by the remaining
            // kardex option in this report.
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            // The Section and Group keys are in the reverse order from the specific-hour report,
            // so key 1 means Section here.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, Resources.None1),
                new KeyValuePair<int, string>(1, Resources.Section),
                new KeyValuePair<int, string>(2, Resources.Group)
            };
        }

        [AuthorizeUser(Permissions = new[] { (int)AccessControlMenus.HappyBirthdayFile_Reports_PersencePersonnelsInInterval }, ViewAndEditAreEquals = true)]
        public ActionResult PersencePersonnelsInInterval()
        {
            PersencePersonnelsInIntervalReportModel model = CreateDefaultReportModel<PersencePersonnelsInIntervalReportModel>();
            // Minutes in a day: 24 * 60 = 1440. The default window covers the whole day, 0 to
            // 1440, and the formatted strings must stay in step with the numeric bounds.
            model.MaxTime1 = 24 * 60;
            model.MaxTimeFormatted1 = "24:00";
            model.MinTime1 = 0;
            model.MinTimeFormatted1 = "00:00";
            // Defaults to one ordered view per date for each employee; the user can change it in
            // the form.
            model.ReportType = ReportsType4Enum.ByOrderingViewDateForEachId;
            InitPersencePersonnelsInIntervalItems(model);
            return View(model);
        }
        #endregion
    }
}
