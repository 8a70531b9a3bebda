using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.Helpers;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Dalnoro.Report.DtoReports;
using MD.PersianDateTime;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Mvc;
using Dalnoro.Report;
using Constants = Dalnoro.SharedConcepts.Helpers.Constants.Constants;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart1 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardChart()
        {
            // The chart opens on working-hours data shown as a column chart, split by short day
            // name.
            var model = this.CreateDefaultReportModel<KarkardChartReportModel>();
            model.ReportType = ReportsType6Enum.Karkard;
            model.ChartType = ChartType1Enum.ColumnChart;
            model.ChartSeparation = ChartSeperationEnum.DayNameShortName;
            return View(model);
        }

        /// <summary>
        /// The sort options depend on the parameter file for the current Persian year and month.
        /// The national ID option (key 4) appears only when that file allows the code to be shown.
        /// </summary>
        private static void InitKarkardMultiMonthsLists(KarkardMultiMonthsReportModel model)
        {
            var nowDt = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(nowDt.Year, nowDt.Month);
            // These keys are the values the form posts back. Keys 1 to 3 are always present and 4
            // is added only conditionally, so keep them stable.
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, Resources.None1),
                new KeyValuePair<int, string>(2, Resources.Personnel),
                new KeyValuePair<int, string>(3, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart2 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardMultiMonths()
        {
            var model = this.CreateDefaultReportModel<KarkardMultiMonthsReportModel>();
            // The form opens with the provisional option set to No and the report type set to all
            // information.
            model.Provisional = (short)YesNoEnum.No;
            model.ReportType = ReportsType1Enum.AllInformation;
            InitKarkardMultiMonthsLists(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart2 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> KarkardMultiMonths(KarkardMultiMonthsReportModel model, string command)
        {
            // Only the submit command with a valid model moves on to the report; any other
            // command, or a failed validation, shows the form again with the posted values.
            if (command == "KarkardMultiMonthsSubmit" && ModelState.IsValid)
            {
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("KarkardMultiMonthsStimulsoftReport");
            }

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart2 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardMultiMonthsStimulsoftReport()
        {
            // The model is handed over only through TempData from the POST action, so it is
            // present for one read after that redirect; a direct visit or refresh finds null.
            var model = (KarkardMultiMonthsReportModel)TempData[ReportTempDataKey];
            // Without a model the viewer still needs a report, so an empty StiReport is returned
            // instead of an error.
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var builder = BuildSelectedEmployeesPredicate(model);


            // Each YesNoEnum field becomes a bool by comparing it with Yes, so any value other
            // than Yes counts as false.
            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, (model.Hidden == (short)YesNoEnum.Yes), (model.ManagerReportCondition == (short)YesNoEnum.Yes), "", "", (model.ShowNationCode == (short)YesNoEnum.Yes), (model.ReportShowType == (short)YesNoEnum.Yes), "");
            // The same Year is passed as both start and end year, so the range can only cover
            // months within one year. The last flag is true only when the chosen sort direction is
            // Ascending.
            var reportResult = reports.GetPerMonth(builder, model.Year, model.StartMonth, model.Year, model.EndMonth, (int)model.Provisional, (short)model.ReportType == (short)ReportsType1Enum.AllInformation, model.KasrkarInMinutes, Resources.Menu_131718, FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, ((int)model.SortDirectionEnum == (int)ReportsOrderByDirectionItemEnum.Ascending));
            // When printing, the report is sent to the printer through the print dialog and the
            // viewer gets an empty report, so the page shows nothing besides the print.
            if (model.Print)
            {
                reportResult.Print(_Client.PrintWithPageDialog);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            return StiMvcViewer.GetReportSnapshotResult(reportResult);
        }

        private static void InitPartTimeKarkardSummaryLists(PartTimeKarkardSummaryInfoReportModel model)
        {
            var nowDt = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(nowDt.Year, nowDt.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            // Key 2 is left out on purpose, so this list holds keys 1 and 3 only, and 1 here means
            // the employee number rather than none.
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, Resources.Emp_No),
                new KeyValuePair<int, string>(3, Resources.Section)
            };
            // This preset is the form default. The report action sets it again no matter what is
            // posted.
            model.OnlyHourlyContract = true;
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_PartTimeKarkardSummaryInfo }, ViewAndEditAreEquals = true)]
        public ActionResult PartTimeKarkardSummaryInfo()
        {
            var model = this.CreateDefaultReportModel<PartTimeKarkardSummaryInfoReportModel>();
            InitPartTimeKarkardSummaryLists(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_PartTimeKarkardSummaryInfo }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> PartTimeKarkardSummaryInfo(PartTimeKarkardSummaryInfoReportModel model, string command)
        {
            if (command == "PartTimeKarkardSummaryInfoSubmit" && ModelState.IsValid)
            {
                TempData[ReportTempDataKey] = model;
                return RedirectToAction("PartTimeKarkardSummaryInfoStimulsoftReport");
            }

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_PartTimeKarkardSummaryInfo }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult PartTimeKarkardSummaryInfoStimulsoftReport()
        {
            var model = (PartTimeKarkardSummaryInfoReportModel)TempData[ReportTempDataKey];
            if (model == null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            // This is set again here because the model comes back from the form, and this report
            // must always be limited to hourly contracts.
            model.OnlyHourlyContract = true;
            var builder = BuildSelectedEmployeesPredicate(model);

            // The list follows the order of the checks below, so the report items come out in that
            // order. If no box is ticked, the list stays empty and is passed on that way.
            var reportList = new List<PartTimeKarkardItemEnumeration>();
            if (model.Karkard)
                reportList.Add(PartTimeKarkardItemEnumeration.Karkard);
            if (model.Hozoor)
                reportList.Add(PartTimeKarkardItemEnumeration.Hozoor);
            if (model.S_Mam)
                reportList.Add(PartTimeKarkardItemEnumeration.Mamooriat);
            if (model.R_Mam)
                reportList.Add(PartTimeKarkardItemEnumeration.MamooriatTime);
            if (model.S_Mor)
                reportList.Add(PartTimeKarkardItemEnumeration.Morkhasi);
            if (model.R_Mor)
                reportList.Add(PartTimeKarkardItemEnumeration.MorkhasiTimeEstefade);


            var reports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, model.Print, (model.Hidden == (short)YesNoEnum.Yes), (model.ManagerReportCondition == (short)YesNoEnum.Yes), "", "", (model.ShowNationCode == (short)YesNoEnum.Yes), (model.ReportShowType == (short)YesNoEnum.Yes), "");
            // Unlike the multi-month report, the start and end years come from the chosen dates,
            // so this range can cross a year boundary.
            var reportResult = reports.GetPartTimeKarkardSummaryInfo(builder, model.StartPersianDateTime.Year, model.StartPersianDateTime.Month, model.EndPersianDateTime.Year, model.EndPersianDateTime.Month, reportList, Resources.Menu_131713, FormatMonthRange(model.StartPersianDateTime, model.EndPersianDateTime), model.IsReportContinuous, model.ReportsGroupByItemEnum, model.ReportsOrderByItemEnum, ((int)model.SortDirectionEnum == (int)ReportsOrderByDirectionItemEnum.Ascending));
            if (model.Print)
            {
                reportResult.Print(_Client.PrintWithPageDialog);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            return StiMvcViewer.GetReportSnapshotResult(reportResult);
        }

        /// <summary>
        /// This builds the same lists as the multi-month one, but for any BaseReportModel, so the
        /// workflow screens share it.
        /// </summary>
        private static void InitBaseReportLists(BaseReportModel model)
        {
            var nowDt = PersianDateTime.Now;
            var paramFile = CachedParams.GetParamFile(nowDt.Year, nowDt.Month);
            model.SortingItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, CachedParams.EmpNoTitle),
                new KeyValuePair<int, string>(2, Resources.FamilyAndName),
                new KeyValuePair<int, string>(3, Resources.FullName)
            };
            if (paramFile.NationCodeView)
                model.SortingItems.Add(new KeyValuePair<int, string>(4, Resources.NationalId));
            model.SeparationItems = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(1, Resources.None1),
                new KeyValuePair<int, string>(2, Resources.Personnel),
                new KeyValuePair<int, string>(3, Resources.Section)
            };
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_Req }, ViewAndEditAreEquals = true)]
        public ActionResult WFRequest()
        {
            var model = this.CreateDefaultReportModel<WorkflowReportModel>();
            InitBaseReportLists(model);
            // The approval filter starts as Empty, so the form opens with no approval state
            // preselected.
            model.FinalApproved = FinalApprovedEnum.Empty;
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_ReqNotAccept }, ViewAndEditAreEquals = true)]
        public ActionResult WFRequestNotAccept()
        {
            var model = this.CreateDefaultReportModel<WorkflowReportModel>();
            InitBaseReportLists(model);
            // This screen differs from WFRequest only in its permission and in starting with
            // AcceptCode set to NotMatch.
            model.AcceptCode = AcceptCodeEnum.NotMatch;
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_TOM }, ViewAndEditAreEquals = true)]
        public ActionResult WFTurnoverManager()
        {
            var model = this.CreateDefaultReportModel<BaseReportModel>();
            InitBaseReportLists(model);
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)UserPermissionEnum.R_KarkerdModiriyatChart_WF_ReqCount }, ViewAndEditAreEquals = true)]
        public ActionResult WFRequestCount()
        {
            var model = this.CreateDefaultReportModel<BaseReportModel>();
            InitBaseReportLists(model);
            return View(model);
        }
    }
}
