using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        [AuthorizeUser(Permissions = new[] { 131113 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyContractEmployeesStimulsoftReport()
        {
            // The model arrives through TempData under ReportTempDataKey, so it can be read once
            // only; a refresh or a direct visit finds null here.
            HourlyContractEmployeesReportModel model = (HourlyContractEmployeesReportModel)TempData[ReportTempDataKey];
            
            // With no model there is nothing to run, so an empty report goes back and the viewer
            // still gets a valid snapshot instead of an error.
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            // Defaults are no grouping and ordering by organisation post code number; this report
            // takes neither from the form, so these values decide its layout unless the rule below
            // applies.
            var groupOption = ReportsGroupByItemEnum.None;
            var sortOption = ReportsOrderByItemEnum.OrganizationPostCodeNo;
            
            // اگر نوع گزارش خلاصه کارکرد است و یا خروجی گزارش با گروه بندی انجام می شود مقدار 
            // گزارش گروه بندی بر روی واحد تنظیم می گردد
            if (model.ReportType == (short)HourlyContractReportTypes.SummaryReportEzafehMonthly || model.GroupingBySection)
                groupOption = ReportsGroupByItemEnum.Unit;

            // Every report in this controller takes its employee filter from the same selection
            // fields on the model; the predicate is named for company contractors but limits the
            // rows to the chosen employees.
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> companyContractorPredicate =
                BuildSelectedEmployeesPredicate(model);

            // The empty strings and the logo flags are passed the same way in every report here;
            // model.Print is passed too, so the report object knows whether it is built for the
            // printer.
            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                SecurityContext.IsThemeRtl, SecurityContext.IsEnglish, "", "", SecurityContext.UseSummaryReportAddingImageLogo, SecurityContext.UseEmployeeInSummaryReportAddingImageLogo, "");

            // Dates entered in the Persian calendar are turned into Gregorian before the query,
            // while the subtitle keeps the Persian text the user typed. Write access is checked
            // for the hourly contract monthly summary permission only, and the flag is handed to
            // the report rather than blocking it.
            StiReport report = 
                reports.GetSummaryStatusForHourlyContract(
                    companyContractorPredicate,
                    model.StartPersianDateTime.FarsiToGregorianDateTime(),
                    model.EndPersianDateTime.FarsiToGregorianDateTime(),
                    SecurityContext.HasAnyWritingPermission(new[] { (int)PermissionNames.HourlyContractMonthlySummary_WritePermission })
                    , (model.ReportType == (short)HourlyContractReportTypes.SummaryReportEzafehMonthly), model.BreakfastLunchDinnerOptional,
                    Resources.Menu_131113,
                    $"{Resources.From} {model.StartPersianDateTime} {Resources.EndDate} {model.EndPersianDateTime }", model.IsReportContinuous == true,
                    groupOption, sortOption, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);


            // When printing, the report goes straight to the printer and the viewer is given an
            // empty report, so nothing appears on screen.
            if (model.Print)
            {
                report.Print(true);
                //چون گزارش باید نمایش داده نشود، گزارش خالی برگردانده می شود
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report);
        }

        /// <summary>
        /// Fills the sort and grouping lists for the pure working time form. It must run again
        /// after a failed validation, because these lists are not posted back with the form.
        /// </summary>
        private static void PrepareSortingOptions(KarkardPureReportModel model)
        {
            PersianDateTime persianDate = PersianDateTime.Now;
            // The parameter file for the current Persian year and month decides whether national
            // ID may be offered as a sort key.
            DtoParamFile dtoParamFile = CachedParams.GetParamFile(persianDate.Year, persianDate.Month);

            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.OrganizationPostCodeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FullName, Resources.FullName),
            };

            // National ID is offered only when the parameter file allows the code to be seen.
            if (dtoParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalId, Resources.NationalId));

            // This form offers four grouping choices, Post among them; the other forms here offer
            // fewer.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Personnel, Resources.Personnel),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Unit, Resources.Section),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Post, Resources.Group)
            };
        }

        [AuthorizeUser(Permissions = new[] { 131114 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardPure()
        {
            KarkardPureReportModel model = CreateDefaultReportModel<KarkardPureReportModel>();
            PrepareSortingOptions(model);
            return View(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 131114 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> KarkardPure(KarkardPureReportModel model, string command)
        {
            if (!ModelState.IsValid)
            {
                PrepareSortingOptions(model);
                return View(model);
            }

            // The command value comes from the button that was pressed; any other value is treated
            // as tampered data and raises an error instead of falling through.
            switch (command)
            {
                case "Report":
                    // This call's result is thrown away and the page is shown again; the viewer
                    // loads the report through its own request.
                    KarkardPureStimulsoftReport();
                    return View(model);
                case "Pdf":
                    // The third argument is false for every output type of this report.
                    await KarkardPureReportToFile(model, ReportType.Pdf, false);
                    return View(model);
                case "Excel":
                    await KarkardPureReportToFile(model, ReportType.Excel, false);
                    return View(model);
                case "Print":
                    await KarkardPureReportToFile(model, ReportType.Print, false);
                    return View(model);
                default:
                    throw new CustomException(Resources.Error_DataInconsistency);
            }
        }

        [AuthorizeUser(Permissions = new[] { 131114 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult KarkardPureStimulsoftReport()
        {
            KarkardPureReportModel model = (KarkardPureReportModel) TempData[ReportTempDataKey];
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> companyContractorPredicate =
                BuildSelectedEmployeesPredicate(model);

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                SecurityContext.IsThemeRtl, SecurityContext.IsEnglish, "", "", SecurityContext.UseSummaryReportAddingImageLogo, SecurityContext.UseEmployeeInSummaryReportAddingImageLogo, "");

            StiReport report = 
                reports.GetHozourTime(
                    companyContractorPredicate,
                    model.StartPersianDateTime.FarsiToGregorianDateTime(), model.EndPersianDateTime.FarsiToGregorianDateTime(),
                    model.PresenceInOfficeTime, model.PresenceInOfficeTimePlusHourlyMission, model.PresenceInOverWorkTime,
                    model.PresenceInIllegalOverWorkTime, model.TotalPresenceWithoutHourlyMission, model.TotalPresencePlusHourlyMission,
                    Resources.Menu_131114,
                    $"{Resources.From} {model.StartPersianDateTime} {Resources.EndDate} {model.EndPersianDateTime }",
                    model.IsReportContinuous == true, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);

            if (model.Print)
            {
                report.Print(true);
                //چون گزارش باید نمایش داده نشود، گزارش خالی برگردانده می شود
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report);
        }

        /// <summary>
        /// Same lists as the pure working time form, except that here the Personnel value is
        /// labelled with the Group title and there is no Post choice.
        /// </summary>
        private static void PrepareSortingOptions(EmployeeInEzafeReportModel model)
        {
            PersianDateTime persianDate = PersianDateTime.Now;
            DtoParamFile dtoParamFile = CachedParams.GetParamFile(persianDate.Year, persianDate.Month);

            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.OrganizationPostCodeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FullName, Resources.FullName),
            };

            if (dtoParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalId, Resources.NationalId));

            // Only None, Personnel and Unit are allowed as grouping for this report.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Personnel, Resources.Group),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Unit, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new[] { 131115 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeeInEzafe()
        {
            EmployeeInEzafeReportModel model = CreateDefaultReportModel<EmployeeInEzafeReportModel>();
            PrepareSortingOptions(model);
            return View(model);
        }

        /// <summary>
        /// This action and EzafeInDate check the anti-forgery token; the KarkardPure post does not
        /// have this attribute.
        /// </summary>
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131115 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> EmployeeInEzafe(EmployeeInEzafeReportModel model, string command)
        {
            if (!ModelState.IsValid)
            {
                PrepareSortingOptions(model);
                return View(model);
            }

            switch (command)
            {
                case "Report":
                    EmployeeInEzafeStimulsoftReport();
                    return View(model);
                case "Pdf":
                    await EmployeeInEzafeReportToFile(model, ReportType.Pdf);
                    return View(model);
                case "Excel":
                    await EmployeeInEzafeReportToFile(model, ReportType.Excel);
                    return View(model);
                case "Print":
                    await EmployeeInEzafeReportToFile(model, ReportType.Print);
                    return View(model);
                default:
                    throw new CustomException(Resources.Error_DataInconsistency);
            }
        }

        [AuthorizeUser(Permissions = new[] { 131115 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeeInEzafeStimulsoftReport()
        {
            EmployeeInEzafeReportModel model = (EmployeeInEzafeReportModel) TempData[ReportTempDataKey];
            if (model == null)
            {
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }

            ServicePredicateBuilder<DtoEmployeeSummaryInformation> companyContractorPredicate =
                BuildSelectedEmployeesPredicate(model);

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print,
                SecurityContext.IsThemeRtl, SecurityContext.IsEnglish, "", "", SecurityContext.UseSummaryReportAddingImageLogo, SecurityContext.UseEmployeeInSummaryReportAddingImageLogo, "");

            // This report covers one moment, a date and a time, rather than a range; its subtitle
            // is only the Persian date text.
            StiReport report = 
                reports.GetEmployeeInEzafe(
                    companyContractorPredicate, model.PersianDateTime.FarsiToGregorianDateTime(), model.Time,
                    Resources.Menu_131115, "" + model.PersianDateTime,
                    model.IsReportContinuous == true, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)SortDirection.Ascending);

            if (model.Print)
            {
                report.Print(true);
                //چون گزارش باید نمایش داده نشود، گزارش خالی برگردانده می شود
                var emptyReport = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(emptyReport);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report);
        }

        #region // ------- EZAFE_IN_DATE_REPORT

        /// <summary>
        /// Not static, unlike the other two, because it reads ViewBag.IsPostBack.
        /// </summary>
        private void PrepareSortingOptions(EzafeInDateReportModel model)
        {
            PersianDateTime persianDate = PersianDateTime.Now;
            DtoParamFile dtoParamFile = CachedParams.GetParamFile(persianDate.Year, persianDate.Month);

            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.OrganizationPostCodeNo, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FamilyAndName, Resources.FamilyAndName),
                new KeyValuePair<int, string>((int) ReportsOrderByItemEnum.FullName, Resources.FullName),
            };

            if (dtoParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)ReportsOrderByItemEnum.NationalId, Resources.NationalId));

            // Unit is listed before Personnel here, and Personnel again carries the Group title.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.None, Resources.None1),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Unit, Resources.Section),
                new KeyValuePair<int, string>((int) ReportsGroupByItemEnum.Personnel, Resources.Group)
            };

            // Only a fresh form gets these three flags cleared; on a postback the user's choices
            // are kept and the method returns before the resets.
            if (ViewBag.IsPostBack)
                return;

            model.ReportMovements = false;
            model.NotDoneOverWorkLicenses = false;
            model.IllegalOverWorks = false;
        }

        [AuthorizeUser(Permissions = new[] { 131116 }, ViewAndEditAreEquals = true)]
        public ActionResult EzafeInDate()
        {
            EzafeInDateReportModel model = CreateDefaultReportModel<EzafeInDateReportModel>();
            PrepareSortingOptions(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131116 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> EzafeInDate(EzafeInDateReportModel model, string command)
        {
            if (!ModelState.IsValid)
            {
                PrepareSortingOptions(model);
                return View(model);
            }

            switch (command)
            {
                case "Report":
                    EzafeInDateStimulsoftReport();
                    return View(model);
                case "Pdf":
                    await EzafeInDateReportToFile(model, ReportType.Pdf);
                    return View(model);
                case "Excel":
                    await EzafeInDateReportToFile(model, ReportType.Excel);
                    return View(model);
                case "Print":
                    await EzafeInDateReportToFile(model, ReportType.Print);
                    return View(model);
                default:
                    throw new CustomException(Resources.Error_DataInconsistency);
            }
        }

        #endregion //EZAFE_IN_DATE_REPORT
    }
}
