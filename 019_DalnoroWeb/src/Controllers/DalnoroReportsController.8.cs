using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region DailyVacationMissionStimulsoftReport

        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.DailyVacationMission }, ViewAndEditAreEquals = true)]
        public ActionResult DailyVacationMissionStimulsoftReport()
        {
            var reportModel = TempData[ReportTempDataKey] as DailyVacationMissionReportModel;
            // TempData is read once, so a refresh or a direct visit finds no model here; an empty
            // report is returned instead of failing, and the viewer shows a blank snapshot.
            if (ReferenceEquals(reportModel, null))
            {
                Stimulsoft.Report.StiReport empReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> empPb = BuildSelectedEmployeesPredicate(reportModel);
            var cards = GetCardsInformation(reportModel.CardTypes, reportModel.SelectedCardNos1InJsonFormat);

            Dalnoro.Report.MorMamReports report = new Dalnoro.Report.MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                reportModel.IsBarcodePrintMode, reportModel.IsPrefixAndSuffixTextDesign,
                "", "", reportModel.UseHandWorkLog, reportModel.ShowSameRecordsInMultipleRow,
                reportModel.FlowsInFilePdf);
            // Dates are passed as short integer dates here, while the other two reports pass
            // PersianDateTime values; the report method decides which form it accepts.
            Stimulsoft.Report.StiReport empReport = report.GetKardexForCards(empPb, cards,
                                                                             reportModel.StartPersianDateTime.ToShortDateInt(),
                                                                reportModel.EndPersianDateTime.ToShortDateInt(),
                                                                reportModel.ColumnFor,
                                                                Resources.Menu_131215,
                                                                FormatDateRange(reportModel.StartPersianDateTime,
                                                                    reportModel.EndPersianDateTime),
                                                                reportModel.IsReportContinuous == true,
                                                                reportModel.ReportsGroupByItemEnum,
                                                                reportModel.ReportsOrderByItemEnum,
                                                                reportModel.SortDirectionEnum == FrameworkEnums.SortDirection.Asc);
            // Print is compared with true so that a null value falls through to the on-screen
            // viewer.
            if (reportModel.Print == true)
            {
                // The false argument prints without showing a print dialog, which matters because
                // this runs inside a web request with no user at the server.
                empReport.Print(false);
                // When printing, the report goes to the printer on the server side and the viewer
                // gets an empty report, so the page does not render the same pages a second time.
                Stimulsoft.Report.StiReport report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            else
            {
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }

        }

        #endregion

        #region EmployeesInVacationOrMissionReport

        /// <summary>
        /// Fills the sort and separation lists shown on the form. The national ID sort option
        /// appears only when the parameter file for the current Persian year and month enables it.
        /// </summary>
        void PopulateEmployeeReportOptions(EmployeesInVacationOrMissionReportModel model)
        {
            PersianDateTime date = PersianDateTime.Now;
            var pfile = CachedParams.GetParamFile(date.Year, date.Month);
            // On the first GET the date box defaults to today; after a postback the user's chosen
            // date is kept.
            if (!ViewBag.IsPostBack)
                model.DateFormatted = date.ToShortDateString();
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>((int)FrameworkEnums.SortDisplayFields.EmployeeNumber,CachedParams.EmpNoTitle),
                new  KeyValuePair<int,string>((int)FrameworkEnums.SortDisplayFields.EmployeeFamilyAndName,Resources.FamilyAndName),
                new  KeyValuePair<int,string>((int)FrameworkEnums.SortDisplayFields.EmployeeName,Resources.FullName)
            };
            if (pfile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)FrameworkEnums.SortDisplayFields.NationalId, Resources.NationalId));
            // The separation keys 0 to 3 are fixed numbers, so the view and the report grouping
            // must use the same meaning for each.
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>(0,Resources.None1),
                new  KeyValuePair<int,string>(1,Resources.Section),
                new  KeyValuePair<int,string>(2,Resources.Group),
                new  KeyValuePair<int,string>(3,Resources.Type+" "+Resources.License),

            };
        }

        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.EmployeesInVacationOrMission }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInVacationOrMission()
        {
            // Defaults come from the shared base model, and the option lists are added afterwards
            // because the view needs them on every render.
            EmployeesInVacationOrMissionReportModel model = CreateDefaultReportModel<EmployeesInVacationOrMissionReportModel>();
            PopulateEmployeeReportOptions(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.EmployeesInVacationOrMission }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> EmployeesInVacationOrMission(EmployeesInVacationOrMissionReportModel model, string command)
        {
            // The initial dates are kept from the first post so later postbacks can still see the
            // range the form opened with.
            if (model.InitStartDate == null) model.InitStartDate = model.StartPersianDateTime;
            if (model.InitEndDate == null) model.InitEndDate = model.EndPersianDateTime;
            // This marks the request as a postback, which stops the option filler from overwriting
            // the date the user picked.
            ViewBag.IsPostBack = true;
            // Only the card list refresh command does work here; any other command just redisplays
            // the form with the posted values.
            if (command == "RefreshCardNosDataSource")
            {
                // PageNo is one-based on the form, while the lookup takes a zero-based page, so
                // page 1 becomes 0.
                model.CardNosDataSource =
                    await GetCardsBySortCriteria(model.SortByEnum, GetCardSortCriteriaOfModel(model),
                        model.CardTypes,
                        model.CardNos, model.FilterValue, model.IsWorkStatus, model.PageNo - 1, model.SelectedId);
            }
            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.EmployeesInVacationOrMission }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInVacationOrMissionStimulsoftReport()
        {
            var reportModel = TempData[ReportTempDataKey] as EmployeesInVacationOrMissionReportModel;
            if (ReferenceEquals(reportModel, null))
            {
                Stimulsoft.Report.StiReport empReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> empPb = BuildSelectedEmployeesPredicate(reportModel);
            var cards = GetCardsInformation(reportModel.CardTypes, reportModel.SelectedCardNos1InJsonFormat);

            Dalnoro.Report.MorMamReports report = new Dalnoro.Report.MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                reportModel.IsBarcodePrintMode, reportModel.IsPrefixAndSuffixTextDesign,
                "", "", reportModel.UseHandWorkLog, reportModel.ShowSameRecordsInMultipleRow,
                reportModel.FlowsInFilePdf);
            // The same day is passed as both start and end, so this report covers a single date:
            // who is on leave or mission that day.
            Stimulsoft.Report.StiReport empReport = report.GetPersonelInMorMam(empPb, cards,
                                                                reportModel.PersianDate,
                                                                reportModel.PersianDate,
                                                                Resources.Menu_131216,
                                                                Resources.At + " " + Resources.Date + " " + reportModel.PersianDate.ToShortDateString(),
                                                                reportModel.IsReportContinuous == true,
                                                                reportModel.ReportsGroupByItemEnum,
                                                                reportModel.ReportsOrderByItemEnum,
                                                                reportModel.SortDirectionEnum == FrameworkEnums.SortDirection.Asc
                                                                );
            if (reportModel.Print == true)
            {
                empReport.Print(false);
                // The same print rule applies: after server printing an empty snapshot goes back
                // to the viewer.
                Stimulsoft.Report.StiReport report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            else
            {
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }

        }
        #endregion

        #region PersentAgentsOrDischargedEmployeesReport

        /// <summary>
        /// This overload is static and, unlike the one above, never sets a default date; this form
        /// works with a start and end range.
        /// </summary>
        static void PopulateEmployeeReportOptions(PersentAgentsOrDischargedEmployeesReportModel model)
        {
            PersianDateTime date = PersianDateTime.Now;
            var pfile = CachedParams.GetParamFile(date.Year, date.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>((int)FrameworkEnums.SortDisplayFields.EmployeeNumber,CachedParams.EmpNoTitle),
                new  KeyValuePair<int,string>((int)FrameworkEnums.SortDisplayFields.EmployeeFamilyAndName,Resources.FamilyAndName),
                new  KeyValuePair<int,string>((int)FrameworkEnums.SortDisplayFields.EmployeeName,Resources.FullName)
            };
            if (pfile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>((int)FrameworkEnums.SortDisplayFields.NationalId, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new  KeyValuePair<int,string>(0,Resources.None1),
                new  KeyValuePair<int,string>(1,Resources.Section),
                new  KeyValuePair<int,string>(2,Resources.Group),
                new  KeyValuePair<int,string>(3,Resources.Type+" "+Resources.License),

            };
        }

        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.PersentAgentsOrDischargedEmployees }, ViewAndEditAreEquals = true)]
        public ActionResult PersentAgentsOrDischargedEmployees()
        {
            PersentAgentsOrDischargedEmployeesReportModel model = CreateDefaultReportModel<PersentAgentsOrDischargedEmployeesReportModel>();
            PopulateEmployeeReportOptions(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.PersentAgentsOrDischargedEmployees }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> PersentAgentsOrDischargedEmployees(PersentAgentsOrDischargedEmployeesReportModel model, string command)
        {
            // The initial range is captured the same way as in the leave and mission form.
            if (model.InitStartDate == null) model.InitStartDate = model.StartPersianDateTime;
            if (model.InitEndDate == null) model.InitEndDate = model.EndPersianDateTime;
            ViewBag.IsPostBack = true;
            if (command == "RefreshCardNosDataSource")
            {
                model.CardNosDataSource =
                    await GetCardsBySortCriteria(model.SortByEnum, GetCardSortCriteriaOfModel(model),
                        model.CardTypes,
                        model.CardNos, model.FilterValue, model.IsWorkStatus, model.PageNo - 1, model.SelectedId);
            }
            return View(model);
        }

        [AuthorizeUser(Permissions = new int[] { (int)FrameworkEnums.MenuList.PersentAgentsOrDischargedEmployees }, ViewAndEditAreEquals = true)]
        public ActionResult PersentAgentsOrDischargedEmployeesStimulsoftReport()
        {
            var reportModel = TempData[ReportTempDataKey] as PersentAgentsOrDischargedEmployeesReportModel;
            if (ReferenceEquals(reportModel, null))
            {
                Stimulsoft.Report.StiReport empReport = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> empPb = BuildSelectedEmployeesPredicate(reportModel);
            var cards = GetCardsInformation(reportModel.CardTypes, reportModel.SelectedCardNos1InJsonFormat);

            Dalnoro.Report.MorMamReports report = new Dalnoro.Report.MorMamReports(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                reportModel.IsBarcodePrintMode, reportModel.IsPrefixAndSuffixTextDesign,
                "", "", reportModel.UseHandWorkLog, reportModel.ShowSameRecordsInMultipleRow,
                reportModel.FlowsInFilePdf);
            // Presence or discharge is reported over the whole chosen range, with the range text
            // built by FormatDateRange for the header.
            Stimulsoft.Report.StiReport empReport = report.GetWithAttendance(empPb, cards,
                                                                reportModel.StartPersianDateTime,
                                                                reportModel.EndPersianDateTime,
                                                                Resources.Menu_131217,
                                                                FormatDateRange(reportModel.StartPersianDateTime,
                                                                    reportModel.EndPersianDateTime),
                                                                reportModel.IsReportContinuous == true,
                                                                reportModel.ReportsGroupByItemEnum,
                                                                reportModel.ReportsOrderByItemEnum,
                                                                reportModel.SortDirectionEnum == FrameworkEnums.SortDirection.Asc);
            if (reportModel.Print == true)
            {
                empReport.Print(false);
                // When printing, the viewer again receives an empty report, so the output goes
                // only to the printer.
                Stimulsoft.Report.StiReport report1 = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report1);
            }
            else
            {
                return StiMvcViewer.GetReportSnapshotResult(empReport);
            }

        }
        #endregion
    }
}
