using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Report.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region Performance

        /// <summary>
        /// Reads its input from TempData rather than from the request body; the model must have
        /// been stored under ReportTempDataKey by a POST action before the viewer calls here.
        /// </summary>
        [AuthorizeUser(Permissions = [131711], ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult PerformanceStimulsoftReport()
        {
            // TempData is consumed on read, so a second viewer request (refresh, export) without a
            // new POST finds null and gets an empty report.
            var model = (PerformanceReportModel?)TempData[ReportTempDataKey];
            if (model == null)
            {
                var reportert = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reportert);
            }

            PopulatePerformanceModel(model);

            // The card is looked up once here, but the report call below looks it up again with
            // First; both must use the same card number or the title and the mapped card can
            // disagree.
            var branchCard = CachedParams.AllActiveCards.FirstOrDefault(x => x.CardNumber == (int)model.ReportCardNumber);

            if (branchCard == null)
            {
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }

            // Only the chosen employees are passed on; the grouping switch then turns them into
            // section, group or employee numbers.
            var filter = BuildSelectedEmployeesPredicate(model);

            var employees = employeeService.EmployeeGetListSummaryInformationWithNoFilter(filter);

            List<int> empIds;
            KarkerdGroupingFieldEnumeration groupingField;
            // Under Group, employees without a GroupNo are dropped, so a selection where nobody
            // has a group produces an empty id list. Section and group numbers can repeat across
            // employees and are passed as they stand.
            switch (model.ReportsGroupByItemEnum)
            {
                case ReportsGroupByItemEnum.Section:
                    empIds = employees.Select(i => i.SecNo).ToList();
                    groupingField = KarkerdGroupingFieldEnumeration.BySection;
                    break;
                case ReportsGroupByItemEnum.Group:
                    empIds = employees.Where(i => i.GroupNo.HasValue).Select(i => i.GroupNo.Value).ToList();
                    groupingField = KarkerdGroupingFieldEnumeration.ByGroup;
                    break;
                default:
                    empIds = employees.Select(i => i.EmpNo).ToList();
                    groupingField = KarkerdGroupingFieldEnumeration.ByEmployee;
                    break;
            }

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            // The last argument is true only for ascending (A_to_Z) order; the enums are compared
            // as ints, so their numeric values must stay aligned.
            var report = reports.GetSummaryInfoPerMonth(model.StartYear, model.StartMonth, model.EndYear, model.EndMonth, empIds, groupingField, KarkerdFunctionEnumeration.PerformanceGrading, mapper.Map<BranchCardModel, DtoBranchCard>(CachedParams.AllActiveCards.First(x => x.CardNumber == (int)model.ReportCardNumber)), string.Format("{0} - {1}", Resources.Menu_131711, branchCard.Title), FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, (int)model.SortDirectionEnum == (int)ReportSortDirectionEnum.A_to_Z);
            // When printing, the report goes straight to the printer and the viewer receives an
            // empty report instead of the document.
            if (model.Print)
            {
                report.Print(false);
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }
            return StiMvcViewer.GetReportSnapshotResult(report);
        }

        #endregion

        #region Monthly Control

        [AuthorizeUser(Permissions = [131712], ViewAndEditAreEquals = true)]
        public ActionResult Control()
        {
            var model = CreateDefaultReportModel<ControlReportModel>();
            InitBaseReportLists(model);

            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = [131712], ViewAndEditAreEquals = true)]

        public async Task<ActionResult> Control(ControlReportModel model, string command)
        {
            // The model is stored only for the view/print/reload command; other commands leave the
            // viewer's TempData untouched.
            if (command == Strings.ViewPrintReload)
                TempData[ReportTempDataKey] = model;

            return await MashoolSarasha1DailyMehrMahEsfand2Sok1Unique(model);
        }

        [AuthorizeUser(Permissions = [131712], ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult ControlStimulsoftReport()
        {
            var model = (ControlReportModel?)TempData[ReportTempDataKey];
            if (model == null)
            {
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }

            InitBaseReportLists(model);

            // Unlike the performance report, the card number here comes from
            // SelectedKarkardFactor, and the same value is later cast to CardNumberEnumeration.
            var branchCard = CachedParams.AllActiveCards.FirstOrDefault(x => x.CardNumber == model.SelectedKarkardFactor);

            if (branchCard == null)
            {
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }

            // Day 1 of the chosen Persian month is used only to get the year and month name for
            // the report subtitle; an invalid year or month fails here.
            var persianDateTime = new PersianDateTime(model.Year, model.Month, 1);

            var filter = BuildSelectedEmployeesPredicate(model);

            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, false, false, "", "", false, false, "");
            // This report is never grouped and is always ordered by employee number ascending,
            // whatever the form holds; MaxTime, MinTime and the control-factor sorting decide the
            // rows shown.
            var report = reports.GetControlPersonelKarkerd(filter, model.Year, model.Month, (CardNumberEnumeration)model.SelectedKarkardFactor, null, model.MaxTime, model.MinTime, model.SortByControlsFactors, model.DescendingSorting, Resources.Menu_131712, ExtensionMethods.ToCurrentCultureNumber(string.Format("{0} {1} - {2} {3}", Resources.Year, persianDateTime.Year, Resources.Month, persianDateTime.MonthName)), false, ReportsGroupByItemEnum.None, ReportsOrderByItemEnum.EmpNo, true);

            if (model.Print)
            {
                report.Print(false);
                var reporterts = new Stimulsoft.Report.StiReport();
                return StiMvcViewer.GetReportSnapshotResult(reporterts);
            }
            return StiMvcViewer.GetReportSnapshotResult(report);
        }
        #endregion Monthly Control

        #region Karkard SelectiveInfo
        /// <summary>
        /// Sorting choices are cleared so the form offers only the two separation options, employee
        /// number (key 1) and section (key 2).
        /// </summary>
        private static void ConfigureSorting(SelectiveKarkardReportModel model)
        {
            model.SortingItems = null;
            model.SeparationItems =
            [
                new KeyValuePair<int,string>(1,CachedParams.EmpNoTitle),
                new KeyValuePair<int,string>(2,Resources.Section),
            ];
        }

        [AuthorizeUser(Permissions = [131713], ViewAndEditAreEquals = true)]
        public ActionResult SelectiveKarkard()
        {
            var model = CreateDefaultReportModel<SelectiveKarkardReportModel>();
            ConfigureSorting(model);
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = [131713], ViewAndEditAreEquals = true)]
        public async Task<ActionResult> SelectiveKarkard(SelectiveKarkardReportModel model, string command)
        {
            // As in Control, only this command saves the model for the viewer.
            if (command == Strings.ViewPrintReload)
                TempData[ReportTempDataKey] = model;

            return await SelectiveReport2DailyMonthlyMashoolSarasha3Ushta2Farda1Hagimbe1Sung1Jald2Nist2Unique(model);
        }
        #endregion Karkard SelectiveInfo
    }
}
