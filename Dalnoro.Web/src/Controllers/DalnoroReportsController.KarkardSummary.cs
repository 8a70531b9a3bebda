/*
 * Supports two report pages: a work summary over a date range and an hourly-contract employees
 * page. Each GET action creates a default model, fills its option lists or flags, and renders the
 * view. The POST action reads the report parameters from TempData and builds an employee predicate
 * and a branch-card filter from them. It then asks the report engine for a per-month summary,
 * which it either prints on the server or returns to the viewer as a snapshot.
 */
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
            #region manaul order predicate
            #endregion
        #endregion

        #region KarkardSummary

        private static void PrepareKarkardSummaryModel(KarkardSummaryReportModel reportParam)
        {
            var now = PersianDateTime.Now;
            // The parameter file for the current Persian year and month decides, through
            // NationCodeView, whether sorting by national ID is offered.
            DtoParamFile param = CachedParams.GetParamFile(now.Year, now.Month);
            // Keys 0, 1 and 3 are added first and key 2 may be appended later, so the list is not
            // in key order.
            reportParam.SortingItems = new List<KeyValuePair<int, string>>
                {
                    new(0, CachedParams.EmpNoTitle),
                    new(1, Resources.FamilyAndName),
                    new(3, Resources.FullName)
                };
            if (param.NationCodeView)
                reportParam.SortingItems.Add(new KeyValuePair<int, string>(2, Resources.NationalId));

            // Grouping choices: key 0 means no separation, 1 groups by section and 2 by group.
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

        [AuthorizeUser(Permissions = new[] { 131112 }, ViewAndEditAreEquals = true)]
        [HttpPost]
        public ActionResult KarkardSummaryStimulsoftReport()
        {

            // If TempData holds nothing under the key, the cast yields null and the branch below
            // handles it.
            var reportParam = (KarkardSummaryReportModel)this.TempData[ReportTempDataKey];

            if (reportParam is null)
            {
                // An empty report is sent as the snapshot, so the viewer shows a blank report when
                // no parameters are available.
                var report = new StiReport();
                return StiMvcViewer.GetReportSnapshotResult(report);
            }

            var predicate = BuildSelectedEmployeesPredicate(reportParam);

            var dto = FilterBranchCards(reportParam.SelectedReportItems1InJsonFormat);

            // The column-title flag is negated before it is passed, so "print titles only once"
            // becomes its opposite for this argument.
            var karkerdReports = new KarkerdReports(SecurityContext.GetCurrentUserForReport, reportParam.Print, reportParam.PrintReportHeaderTitleOnlyOnce, false, "", "",
                !reportParam.PrintReportCulomnTitleOnlyOnce, false, "");

            // Writing permission counts only when the check is exactly true. The sort direction is
            // reduced to a bool, with Ascending giving true.
            var result = karkerdReports.GetSummeryPerMonth(predicate, dto, reportParam.StartPersianDateTime, reportParam.EndPersianDateTime,
                reportParam.SubmitInKardex, reportParam.PrintReportInterruptedPersonnel, Resources.Menu_131112,
                FormatDateRange(reportParam.StartPersianDateTime, reportParam.EndPersianDateTime),
                SecurityContext.HasAnyWritingPermission(131112) == true,
                reportParam.PrintNationalCode,
                reportParam.IsReportContinuous, reportParam.ReportsGroupByItemEnum, reportParam.ReportsOrderByItemEnum, reportParam.SortDirectionEnum == SortDirection.Ascending,
                false
            );

            if (reportParam.Print)
            {
                // The report is printed on the server without a print dialog. An empty report is
                // then returned, so the viewer shows nothing.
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
            // Both hourly-contract flags are forced on for every request.
            reportParam.OnlyHourlyContract = true;
            reportParam.ContainsHourlyContract = true;

            // When the request is not a postback, the report type is replaced with
            // HourlyContractsIsContainingNormals, overriding any earlier value.
            if (!ViewBag.IsPostBack)
                reportParam.ReportType = ReportsType3Enum.HourlyContractsIsContainingNormals;
        }

        [AuthorizeUser(Permissions = new[] { 131113 }, ViewAndEditAreEquals = true)]
        public ActionResult HourlyContractEmployees()
        {
            var model = CreateDefaultReportModel<HourlyContractEmployeesReportModel>();
            // When ViewBag.IsPostBack is false, the following prepare step replaces this value
            // with HourlyContractsIsContainingNormals.
            model.ReportType = ReportsType3Enum.OnlyHourlyContracts;
            PrepareHourlyContractModel(model);
            return View(model);
        }

        #endregion

    }
}
