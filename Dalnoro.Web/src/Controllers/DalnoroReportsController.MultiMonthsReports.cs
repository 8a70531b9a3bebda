/*
 * Three report actions share one flow: each starts an asynchronous preparation on the posted
 * model, fills its lookup lists while that runs, sets the model's start and end Persian dates,
 * then starts a second asynchronous call from the model's continuity, grouping and sorting fields
 * and awaits both. Only a model that passes validation gets output options applied and is stored
 * in TempData under ReportTempDataKey. Either way the same view is rendered with the model.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Web.Models;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Stimulsoft.Report.Components;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Threading.Tasks;
using Stimulsoft.Report.Dictionary;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Newtonsoft.Json;



namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {


        #region ReportAction(s)

        public async Task<ActionResult> WorkflowsFlowReport(WorkflowReportModel model, string reportTitle)
        {
            // The task starts before the list setup so both run at once; the dates assigned below
            // may not yet be set when it reads the model.
            var taskPrapareReportItems = GenerateReportAsync(model);
            InitBaseReportLists(model);

            // startDateParameterIsMonth is true only for months 1 through 9, so Month 9 gives true
            // and Month 10 gives false.
            PersianDateTime[] items = this.GetPersianDateRange(model.StartDate, model.EndDate, startDateParameterIsMonth: (model.Month < 10), WebUserProfileSettingCodesEnumeration.AmareHozoorGhiabConvertTimeToMinutesInKarkardReport, 1000);
            model.StartPersianDateTime = items[0];
            model.EndPersianDateTime = items[1];

            var taskPrapareTimeStatusTypes = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, hasComplexState: null);
            await taskPrapareReportItems;
            await taskPrapareTimeStatusTypes;

            // On invalid input the view returns before TempData is written, so no model is kept.
            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportTitle, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }




        public async Task<ActionResult> KarkardMultiMonthsReport(KarkardMultiMonthsReportModel model, string reportTitle)
        {
            var taskPrapareReportItems = GenerateReportAsync(model);
            InitKarkardMultiMonthsLists(model);

            PersianDateTime[] items = this.GetMonthRange(model.Year, model.StartMonth, model.EndMonth);
            model.StartPersianDateTime = items[0];
            model.EndPersianDateTime = items[1];

            var taskPrapareTimeStatusTypes = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, hasComplexState: null);
            await taskPrapareReportItems;
            await taskPrapareTimeStatusTypes;

            if (!ModelState.IsValid)
                return View(model);

            // If either conversion yields null, GetValueOrDefault stores 0 minutes.
            int? kasrkarDuration = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.KasrkarTimeFormatted);
            model.KasrkarInMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(kasrkarDuration).GetValueOrDefault();

            ApplyReportOutputOptions(reportTitle, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }


        public async Task<ActionResult> PartTimeSummaryReport(PartTimeKarkardSummaryInfoReportModel model, string reportTitle)
        {
            // Set before the model goes to the first task, so that call sees the flag already set.
            model.OnlyHourlyContract = true;
            var taskPrapareReportItems = GenerateReportAsync(model);
            InitPartTimeKarkardSummaryLists(model);

            // Unlike the one-year range above, start and end may fall in different years.
            PersianDateTime[] items = this.GetMonthRange(model.StartYear, model.StartMonth, model.EndYear, model.EndMonth);
            model.StartPersianDateTime = items[0];
            model.EndPersianDateTime = items[1];

            var taskPrapareTimeStatusTypes = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, hasComplexState: null);
            await taskPrapareReportItems;
            await taskPrapareTimeStatusTypes;

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportTitle, model);
            // Stored after ApplyReportOutputOptions, so any changes that call makes to the model
            // are saved too.
            TempData[ReportTempDataKey] = model;
            return View(model);
        }



        #endregion ReportAction(s)

    }
}
