using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Principal;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        #region "Karkard Report"


        [AuthorizeUser(Permissions = new[] { 131111 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult KarkardStimulsoftReport()
        {
            // TempData is read once here, so the parameters stored by the form post are consumed
            // by this viewer request. If the viewer asks again or nothing was stored, this is
            // null.
            var reportParam = (DailyKarkardReportModel)this.TempData[ReportTempDataKey];

            // With no stored parameters, an empty snapshot is returned so the viewer still gets a
            // valid report result.
            if (reportParam is null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);

            }
            
            var predicate = BuildSelectedEmployeesPredicate(reportParam);

            #region manaul order predicate

            if (reportParam.ReportManualKarkardEmployees)
            {
                // When manual work is requested, the rows are narrowed to days whose fixed status
                // is the missioner state.
                predicate.Criteria.And(q => q.Fix_Kar, OperatorEnum.Equal, (short)DtoDailyKarkardStatusContext.Missioner);
            }

            #endregion

            // Column titles are always repeated on every page for the daily report.
            var karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, reportParam.Print, reportParam.PrintReportHeaderTitleOnlyOnce, false, "", "",
                true, false, "");
            var dto = FilterBranchCards(reportParam.SelectedReportItems1InJsonFormat);
            StiReport report1;



            // When start and end fall on the same calendar date, the single-day layout is used.
            // This layout also honours the option to show only persons with movement.
            if (reportParam.StartPersianDateTime.Date == reportParam.EndPersianDateTime.Date)
            {
                report1 = karkerdReports.GetDailyWorkInOneDay(predicate, reportParam.StartPersianDateTime, dto,
                    SecurityContext.HasAnyWritingPermission(131111) == true,
                    reportParam.ShowSummaryStatus, reportParam.ReportShiftNumber, reportParam.ReportOnlyPersonsWithMovement, Resources.Menu_131111,
                    FormatDateRange(reportParam.StartPersianDateTime, reportParam.EndPersianDateTime),
                    false, reportParam.ReportsOrderByItemEnum, reportParam.SortDirectionEnum == EnumSortDirection.Ascending,
                    false);
            }
            else
            {
                report1 = karkerdReports.GetDailyWork(predicate,
                    reportParam.StartPersianDateTime, reportParam.EndPersianDateTime, dto,
                    SecurityContext.HasAnyWritingPermission(131111) == true,
                    reportParam.ShowSummaryStatus, reportParam.ReportShiftNumber, Resources.Menu_131111, "" + Resources.FromDate + " " + reportParam.StartPersianDateTime.ToShortDateString() + " " + Resources.ToDate + " " + reportParam.EndPersianDateTime.ToShortDateString(),
                    false, reportParam.ReportsOrderByItemEnum, reportParam.SortDirectionEnum == EnumSortDirection.Ascending, false);
            }

            // The report is printed on the server side. The viewer then gets an empty snapshot, so
            // nothing is rendered in the browser as well.
            if (reportParam.Print)
            {
                report1.Print(false);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }
            else
                return StiMvcViewer.GetReportSnapshotResult(report1);
        }
        #endregion

        #region KarkardSummary

        private static void PrepareKarkardSummaryModel(KarkardSummaryReportModel reportParam)
        {
            var now = PersianDateTime.Now;
            DtoParamFile param = CachedParams.GetParamFile(now.Year, now.Month);
            // The keys are sort identifiers, not list positions. Key 2 is kept for the national ID
            // so it can be appended conditionally.
            reportParam.SortingItems = new List<KeyValuePair<int, string>>
                {
                    new(0, CachedParams.EmpNoTitle),
                    new(1, Resources.FamilyAndName),
                    new(3, Resources.FullName)
                };
            // The national ID sort option is offered only when the parameter file for the current
            // Persian month enables national code display.
            if (param.NationCodeView)
                reportParam.SortingItems.Add(new KeyValuePair<int, string>(2, Resources.NationalId));

            reportParam.SeparationItems = new List<KeyValuePair<int, string>>
                {
                    new(0, Resources.None1),
                    new(1, Resources.Section),
                    new(2, Resources.Group)
                };
           
        }

        [AuthorizeUser(Permissions = new[] { 131112 }, ViewAndEditAreEquals = true)]
        public ActionResult KarkardSummary()
        {
            var model = CreateDefaultReportModel<KarkardSummaryReportModel>();
     
            PrepareKarkardSummaryModel(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131112 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> KarkardSummary(KarkardSummaryReportModel model, string command)
        {
            // The interval adjustment is reset before the parameters are stored for the viewer.
            this.AdjustMyReportIntervalValue.Value = 0;
            var temp = model;
            temp.StartPersianDateTime = new PersianDateTime(model.StartPersianDate).DateTime;
            // One day is added so the end date is exclusive and covers the whole last selected
            // day. For example, an end date of 1402/05/10 becomes midnight at the start of
            // 1402/05/11.
            temp.EndPersianDateTime = new PersianDateTime(model.EndPersianDate).DateTime.AddDays(1);
            if (ModelState.IsValid == false)
            {
                foreach (var modelValue in ModelState.Values)
                {
                    foreach (var error in modelValue.Errors)
                    {
                        temp.CreateErrorMessageModel(error.ErrorMessage);
                    }
                }

                PrepareKarkardSummaryModel(temp);
                // The model and temp are the same object, so the view gets the collected error
                // messages and rebuilt option lists.
                return View(model);
            }

            else
            {
                // Report access is filled before the parameters are stored, so the following
                // viewer request sees it.
                await SecurityContext.FillReportAccessWithStateAsync(KarkerdReports.karkardMonthlyReportId);
                TempData[ReportTempDataKey] = temp;


                // The download command loads the report template for the viewer. Any other command
                // returns an empty JSON object, and the client is left to request the viewer
                // itself.
                if (command == Resources.PrintDownload)
                {
                    var report = new StiReport();
                    report.Load(Server.MapPath($"~/Content/StimulReportTemplate/{nameof(KarkardSummary)}.mrt"));
                    return StiMvcViewer.FetchReportResult(report);
                }
                else
                {
                 

                    // Only the success of the post matters to the caller, so the payload is empty.
                    var result = new
                    {
                    };
                    return new JsonResult { Data = result };
                }

            }
        }

        [AuthorizeUser(Permissions = new[] { 131112 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult KarkardSummaryStimulsoftReport()
        {

            // TempData is consumed by this read. A viewer request that does not follow a
            // successful form post gets null here.
            var reportParam = (KarkardSummaryReportModel)this.TempData[ReportTempDataKey];

            if (reportParam is null)
            {
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var predicate = BuildSelectedEmployeesPredicate(reportParam);

            var dto = FilterBranchCards(reportParam.SelectedReportItems1InJsonFormat);


            // The flag is negated because this argument means repeat column titles, while the
            // model stores print only once.
            var karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, reportParam.Print, reportParam.PrintReportHeaderTitleOnlyOnce, false, "", "",
                !reportParam.PrintReportCulomnTitleOnlyOnce, false, "");

            var result = karkerdReports.GetSummeryPerMonth(predicate, dto, reportParam.StartPersianDateTime, reportParam.EndPersianDateTime,
                reportParam.SubmitInKardex, reportParam.PrintReportInterruptedPersonnel, Resources.Menu_131112,
                FormatDateRange(reportParam.StartPersianDateTime, reportParam.EndPersianDateTime),
                SecurityContext.HasAnyWritingPermission(131112) == true,
                reportParam.PrintNationalCode,
                reportParam.IsReportContinuous, reportParam.ReportsGroupByItemEnum, reportParam.ReportsOrderByItemEnum, reportParam.SortDirectionEnum == EnumSortDirection.Ascending,
                false
            );
                    

            // Printing happens on the server, and the viewer receives an empty report in its
            // place.
            if (reportParam.Print)
            {
                result.Print(false);
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            else
                return StiMvcViewer.GetReportSnapshotResult(result);
        }
        #endregion



        #region HourlyContractReportEmployees

        private void PrepareHourlyContractModel(HourlyContractEmployeesReportModel reportParam)
        {
            // Both flags are forced on every time, whatever the posted values were.
            reportParam.OnlyHourlyContract = true;
            reportParam.ContainsHourlyContract = true;

            // The report type is set here only when the request is not a postback. On a postback
            // the type the user posted is kept.
            if (!ViewBag.IsPostBack)
                reportParam.ReportType = ReportsType3Enum.HourlyContractsIsContainingNormals;
        }

        [AuthorizeUser(Permissions = new[] { 131113 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyContractEmployees()
        {
            var model = CreateDefaultReportModel<HourlyContractEmployeesReportModel>();
            model.ReportType = ReportsType3Enum.OnlyHourlyContracts;
            PrepareHourlyContractModel(model);
            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 131113 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public async Task<ActionResult> HourlyContractEmployees(HourlyContractEmployeesReportModel model,
            string command)
        {
            var temp = model;
            temp.StartPersianDateTime = new PersianDateTime(model.StartPersianDate).DateTime;
            // One day is added so the end date is exclusive and the whole last selected day is
            // included.
            temp.EndPersianDateTime = new PersianDateTime(model.EndPersianDate).DateTime.AddDays(1);
            if (ModelState.IsValid == false)
            {
                foreach (var modelValue in ModelState.Values)
                {
                    foreach (var error in modelValue.Errors)
                    {
                        temp.CreateErrorMessageModel(error.ErrorMessage);
                    }
                }

                PrepareHourlyContractModel(temp);
                // The view gets the same instance as temp, including the error messages added
                // above.
                return View(model);
            }

            else
            {
                // The monthly work report identifier is also used for access on this screen.
                await SecurityContext.FillReportAccessWithStateAsync(KarkerdReports.karkardMonthlyReportId);
                TempData[ReportTempDataKey] = temp;


                if (command == Resources.PrintDownload)
                {
                    var report = new StiReport();
                    report.Load(Server.MapPath($"~/Content/StimulReportTemplate/{nameof(HourlyContractEmployees)}.mrt"));
                    return StiMvcViewer.FetchReportResult(report);
                }

                else
                    return Json(new
                    {
                    });
            }
        }

        #endregion



    }
}
