using System.Collections.Generic;
using System.Web.Mvc;
using Stimulsoft.Report.Mvc;
using Dalnoro.Web.Models;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Properties;
using Dalnoro.Report;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region PersencePersonnelsInIntervalStimulsoftReport
        [AuthorizeUserAttribute(Permissions = new int[] { 131317 }, ViewAndEditAreEquals = true)]
        public ActionResult PersencePersonnelsInIntervalStimulsoftReport()
        {
            Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
            // TempData holds the model for one read only, so a refresh or direct visit finds null
            // here and gets an empty report rather than an exception.
            PersencePersonnelsInIntervalReportModel model = (PersencePersonnelsInIntervalReportModel)TempData[ReportTempDataKey];
            if (model is null)
                return StiMvcViewer.GetReportSnapshotResult(report);
            // Narrows the report to the employees chosen on the form.
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate = BuildSelectedEmployeesPredicate(model);

            // The third argument compares the PDF export format's numeric value with 100, so it is
            // true unless that enum value equals 100.
            KarkerdReports reports = new KarkerdReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    (int)MvcStiExportFormat.Pdf == 100 ? false : true,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");

            // A ReportType of 2 is passed as the flag selecting the single-date form of the
            // report; other values use the interval form.
            Stimulsoft.Report.StiReport PersencePersonnelsInInterval = reports.GetEmployeeHozourInInterval
            (predicate,
            model.PersianDateTime.To8CharsShortDateString(),
            model.MinTime1,
            model.MaxTime1,
            (short)model.ReportType == 2,
            AuthorizeUserAttribute.AccessToHideEmpNo(),
             Resources.Menu_131317,
             FormatDateRange(model.StartPersianDateTime, model.EndPersianDateTime),
             model.IsReportContinuous,
             model.ReportsGroupByItemEnum,
             model.ReportsOrderByItemEnum,
             model.SortDirectionEnum == SortDirection.Descending
             );

            // Print false means show the report in the viewer; true means print it and return an
            // empty snapshot.
            if (model.Print == false)
                return StiMvcViewer.GetReportSnapshotResult(PersencePersonnelsInInterval);
            else
            {
                // Prints the built report directly instead of showing it; the viewer then gets an
                // empty report so nothing is displayed twice.
                PersencePersonnelsInInterval.Print((int)MvcStiExportFormat.Pdf == 100);
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
        }
        #endregion

        #region PractitionerEmployeesBaseOnEmploymentType

        /// <summary>
        /// Sets both item lists to new empty lists so the view never gets null lists.
        /// </summary>
        private static void ClearReportItemLists(PractitionerEmployeesBaseOnEmploymentTypeReportModel model)
        {
            model.SortingItems = new List<KeyValuePair<int, string>>();

            model.SeparationItems = new List<KeyValuePair<int, string>>();
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131612 }, ViewAndEditAreEquals = true)]
        public ActionResult PractitionerEmployeesBaseOnEmploymentType()
        {
            PractitionerEmployeesBaseOnEmploymentTypeReportModel model = CreateDefaultReportModel<PractitionerEmployeesBaseOnEmploymentTypeReportModel>();
            // This report offers no sorting or grouping, so both lists start empty.
            ClearReportItemLists(model);

            return View(model);
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131612 }, ViewAndEditAreEquals = true)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> PractitionerEmployeesBaseOnEmploymentType(PractitionerEmployeesBaseOnEmploymentTypeReportModel model, string command)
        {
            if (ModelState.IsValid)
            {
                // The model goes through TempData so the redirected report action can read it
                // once; TempData.Add throws if the key is already present in this request.
                TempData.Add(ReportTempDataKey, model);
                return RedirectToAction("PractitionerEmployeesBaseOnEmploymentTypeStimulsoftReport");
            }
            else
            {
                // Don't allow null value
                if (model.CollectionOfEmployeeStatisticsField == null)
                    model.CollectionOfEmployeeStatisticsField = new long[] { EnumEmployeeStatisticsField.None };
                return View(model);
            }
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131612 }, ViewAndEditAreEquals = true)]
        public ActionResult PractitionerEmployeesBaseOnEmploymentTypeStimulsoftReport()
        {
            PractitionerEmployeesBaseOnEmploymentTypeReportModel model = (PractitionerEmployeesBaseOnEmploymentTypeReportModel)TempData[ReportTempDataKey];
            if (model is null)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // Only employment types picked on the form, as given by the filter mode and the JSON
            // selection, are included in the statistics.
            ServicePredicateBuilder<DtoEmpType> predicate = ServicePredicateBuilderHelper.GetPredicateOfSelectedEmpTypes(model.SelectedEmpTypesFiltering, model.SelectedEmpTypesInJsonFormat);
            List<DtoEmpTypeSummaryInformation> empTypeSummaryInformations = empTypeService.EmpTypeSummaryInformationGetList(predicate);

            EmployeeReports reports = new EmployeeReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    AuthorizeUserAttribute.AccessToCreatePDF(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");

            Stimulsoft.Report.StiReport emptTypeStiReport = reports.GetStatistics
            (firstDate: model.PersianDateTime.To8CharsShortDateString(),
            empTypes: empTypeSummaryInformations,
            reportTitle: Dalnoro.Web.Properties.Resources.Menu_131612,
            desc: Dalnoro.Web.Properties.Resources.Date + " " + model.PersianDateTime.ToShortDateString(),
            fieldEnumeration: (DalnoroDefinitions.EmployeeStatisticsFieldEnumeration)model.EmployeeStatisticsFieldsSum,
            title: "");

            if (model.Print)
            {
                // The comparison is always true, so Print always receives true.
                emptTypeStiReport.Print(MvcStiExportFormat.Pdf == MvcStiExportFormat.Pdf);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(emptTypeStiReport);
        }
        #endregion

        #region EmployeesInSpecificDate

        private static void FillEmployeeDateReportItems(EmployeesInSpecificDateReportModel model)
        {
            PersianDateTime persianDateTime = PersianDateTime.Now;
            // Parameters are read for the current year and month, not for the date the user picks
            // for the report.
            DtoParamFile ParamFile = CachedParams.GetParamFile
                (persianDateTime.Year,
                persianDateTime.Month);
            #region Sorting
            model.SortingItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>(EnumSortingDataReport.EmpNo,CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(EnumSortingDataReport.FamilyAndName,Resources.FamilyAndName),
                new KeyValuePair<int, string>(EnumSortingDataReport.FullName,Resources.FullName)
            };
            // The national ID sort option is offered only when the current month's parameter file
            // allows national codes to be shown.
            if (ParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(EnumSortingDataReport.NationalId, Resources.NationalId));

            #endregion

            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>(EnumReportSeparationType.None, Resources.None1),
                new KeyValuePair<int, string>(EnumReportSeparationType.Pers_No, Resources.Personnel),
                new KeyValuePair<int, string>(EnumReportSeparationType.Sec_No, Resources.Section),
                new KeyValuePair<int, string>(EnumReportSeparationType.Grade_No, Resources.Grade_No),
                new KeyValuePair<int, string>(EnumReportSeparationType.Pos_No, Resources.Pos_No),
                new KeyValuePair<int, string>(EnumReportSeparationType.Emp_Type, Resources.Emp_Type),
            };
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131614 }, ViewAndEditAreEquals = true)]
        public ActionResult EmployeesInSpecificDate()
        {
            EmployeesInSpecificDateReportModel model = CreateDefaultReportModel<EmployeesInSpecificDateReportModel>();
            FillEmployeeDateReportItems(model);
            return View(model);
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131614 }, ViewAndEditAreEquals = true)]
        [ValidateAntiForgeryToken()]
        public async Task<ActionResult> EmployeesInSpecificDate(EmployeesInSpecificDateReportModel model, string command)
        {
            if (ModelState.IsValid)
            {
                // Only the OK button shows the report on screen; any other command value is
                // treated as print.
                if (command == Dalnoro.Web.Properties.Resources.OK)
                {
                    model.Print = false;
                    // StartPersianDateTime is set to the chosen date so the report model holds one
                    // date as both the chosen date and the start.
                    model.StartPersianDateTime = model.PersianDateTime;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("EmployeesInSpecificDateStimulsoftReport");
                }
                else
                {
                    model.Print = true;
                    model.StartPersianDateTime = model.PersianDateTime;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("EmployeesInSpecificDateStimulsoftReport");
                }
            }
            else
            {
                // This repeats FillEmployeeDateReportItems so the redisplayed form has its sorting
                // and grouping lists again after failed validation.
                PersianDateTime persianDateTime = PersianDateTime.Now;
                DtoParamFile ParamFile = CachedParams.GetParamFile
                    (persianDateTime.Year,
                    persianDateTime.Month);
                #region Sorting
                model.SortingItems = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>(EnumSortingDataReport.EmpNo,CachedParams.EmpNoTitle),
                    new KeyValuePair<int, string>(EnumSortingDataReport.FamilyAndName,Resources.FamilyAndName),
                    new KeyValuePair<int, string>(EnumSortingDataReport.FullName,Resources.FullName)
                };
                if (ParamFile.NationCodeView)
                    model.SortingItems.Add(new KeyValuePair<int, string>(EnumSortingDataReport.NationalId, Resources.NationalId));

                #endregion
                model.SeparationItems = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>(EnumReportSeparationType.None, Resources.None1),
                    new KeyValuePair<int, string>(EnumReportSeparationType.Pers_No, Resources.Personnel),
                    new KeyValuePair<int, string>(EnumReportSeparationType.Sec_No, Resources.Section),
                    new KeyValuePair<int, string>(EnumReportSeparationType.Grade_No, Resources.Grade_No),
                    new KeyValuePair<int, string>(EnumReportSeparationType.Pos_No, Resources.Pos_No),
                    new KeyValuePair<int, string>(EnumReportSeparationType.Emp_Type, Resources.Emp_Type),
                };
                return View(model);
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131614 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult EmployeesInSpecificDateStimulsoftReport()
        {
            EmployeesInSpecificDateReportModel model = (EmployeesInSpecificDateReportModel)TempData[ReportTempDataKey];
            if (model is null)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // Constructor arguments match the other employee reports here: the current user, print
            // mode, and the user's company, PDF, group and Excel access.
            EmployeeReports employeeReports = new EmployeeReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    AuthorizeUserAttribute.AccessToCreatePDF(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");

            // The date goes in 8-character form for the data query and in short form, after the
            // Date label, for the heading.
            Stimulsoft.Report.StiReport Practitioner = employeeReports.GetPractitioner(
                model.PersianDateTime.To8CharsShortDateString(),
                Dalnoro.Web.Properties.Resources.Menu_131614,
                Dalnoro.Web.Properties.Resources.Date + " " + model.PersianDateTime.ToShortDateString(),
                model.IsReportContinuous,
                model.ReportsGroupByItemEnum,
                model.ReportsOrderByItemEnum,
                model.SortDirectionEnum == SortDirection.Descending
                );
            if (model.Print)
            {
                Practitioner.Print(MvcStiExportFormat.Pdf == MvcStiExportFormat.Pdf);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(Practitioner);
        }
        #endregion

        #region SitInEmployee
        private void FillSitInEmployeeReportItems(SitInEmployeeReportModel model)
        {
            PersianDateTime persianDateTime = PersianDateTime.Now;
            DtoParamFile ParamFile = CachedParams.GetParamFile
                (persianDateTime.Year,
                persianDateTime.Month);
            #region Sorting
            // Unlike the other reports, the employee-number sort option is labelled with
            // PersNoTitle here.
            model.SortingItems = new List<KeyValuePair<int, string>>()
                {
                    new KeyValuePair<int, string>(EnumSortingDataReport.EmpNo,CachedParams.PersNoTitle),
                    new KeyValuePair<int, string>(EnumSortingDataReport.FamilyAndName,Resources.FamilyAndName),
                    new KeyValuePair<int, string>(EnumSortingDataReport.FullName,Resources.FullName)
                };
            if (ParamFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(EnumSortingDataReport.NationalId, Resources.NationalId));

            #endregion

            model.SeparationItems = new List<KeyValuePair<int, string>>()
            {
                new KeyValuePair<int, string>(EnumReportSeparationType.None, Resources.None1),
                new KeyValuePair<int, string>(EnumReportSeparationType.Sec_No, Resources.Sec_No),
                new KeyValuePair<int, string>(EnumReportSeparationType.Date, Resources.Date),
            };

            // On a postback the user's chosen report type and date are kept; only a first visit
            // sets them to single-date mode and today's date.
            if (this.ViewBag.IsPostBack)
            {
            }
            else
            {
                model.ReportType = ReportType8Enum.Date;
                model.DateFormatted = persianDateTime.ToShortDateString();
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131615 }, ViewAndEditAreEquals = true)]
        public ActionResult SitInEmployee()
        {
            SitInEmployeeReportModel model = CreateDefaultReportModel<SitInEmployeeReportModel>();
            FillSitInEmployeeReportItems(model);

            return View(model);
        }

        [HttpPost]
        [AuthorizeUserAttribute(Permissions = new int[] { 131615 }, ViewAndEditAreEquals = true)]
        public async Task<ActionResult> SitInEmployee(SitInEmployeeReportModel model, string command)
        {
            if (ModelState.IsValid)
            {
                // Like EmployeesInSpecificDate, OK shows the report and any other command prints
                // it.
                if (command == Dalnoro.Web.Properties.Resources.OK)
                {
                    model.Print = false;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("SitInEmployeeStimulsoftReport");

                }
                else
                {
                    model.Print = true;
                    TempData.Add(ReportTempDataKey, model);
                    return RedirectToAction("SitInEmployeeStimulsoftReport");
                }
            }
            else
            {
                // An invalid post rebuilds the lists; because the request is a postback, the
                // user's report type and date stay as sent.
                FillSitInEmployeeReportItems(model);
                return View(model);
            }
        }

        [AuthorizeUserAttribute(Permissions = new int[] { 131615 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult SitInEmployeeStimulsoftReport()
        {
            SitInEmployeeReportModel model = (SitInEmployeeReportModel)TempData[ReportTempDataKey];
            if (model is null)
            {
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            // With ReportType 2 the title shows one date; otherwise it shows the start and end
            // dates joined by the "till" text, both followed by the not-happened description.
            string PersianDateTitle = (short)model.ReportType == 2 ?
                model.StartPersianDateTime.To8CharsShortDateString() + ' ' + Resources.NotHappenDescription :
                model.StartPersianDateTime.To8CharsShortDateString() + ' ' + Resources.TillLower + ' ' + model.EndPersianDateTime.To8CharsShortDateString() + ' ' + Resources.NotHappenDescription;
            EmployeeReports employeeReports = new EmployeeReports(
                    SecurityContext.GetCurrentUserForReport,
                    model.Print,
                    AuthorizeUserAttribute.AccessToUserCompany(),
                    AuthorizeUserAttribute.AccessToCreatePDF(),
                    "",
                    "",
                    AuthorizeUserAttribute.AccessToKarGroup(),
                    AuthorizeUserAttribute.AccessToExportExcel(),
                    "");
            Stimulsoft.Report.StiReport SitInEmployee = employeeReports.GetListForNotEmployeeInInterval
            (
            predicate: new ServicePredicateBuilder<DtoEmployee>() { Criteria = Criteria<DtoEmployee>.True() },
            firstDate: (((short)model.ReportType == 2) ? model.PersianDateTime : model.StartPersianDateTime).To8CharsShortDateString(),
            lastDate: model.EndPersianDateTime.To8CharsShortDateString(),
            typeIsDate: (short)model.ReportType == 2,
                Resources.Menu_131615,
             PersianDateTitle,
             model.IsReportContinuous,
            model.ReportsGroupByItemEnum,
            model.ReportsOrderByItemEnum,
            model.SortDirectionEnum == SortDirection.Descending
             );

            if (model.Print)
            {
                SitInEmployee.Print(MvcStiExportFormat.Pdf == MvcStiExportFormat.Pdf);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(SitInEmployee);
        }
        #endregion
    }
}
