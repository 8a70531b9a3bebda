/*
 * Handles form posts for two reports, MazadMor and RemainKardex. Each action starts
 * GenerateReportAsync on the model, prepares the model, then starts a second GenerateReportAsync
 * with the continuity, grouping and sort choices, and awaits both. If ModelState holds errors, the
 * form view is returned as is. Otherwise output options are applied and the model is stored in
 * TempData under ReportTempDataKey before the same view is returned.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using AutoMapper;
using Dalnoro.Report;
using MD.PersianDateTime;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        [HttpPost]
        public async Task<ActionResult> MazadMorReport(MazadMorReportModel model, string reportName)
        {
            var task = GenerateReportAsync(model);

            PrepareMazadMorReport(model);

            var reportTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            // Both tasks are awaited before the validity check, so a rejected form still waits for
            // both report calls to finish.
            await task;
            await reportTask;

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportName, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }

        [HttpPost]
        public async Task<ActionResult> RemainKardexReport(RemainKardexReportModel model, string reportName, bool humanResourceVersion = false)
        {
            // The human-resource version ignores the posted bounds and uses fixed wide strings;
            // otherwise each posted number is scaled by 100, so 5 becomes "500".
            if (humanResourceVersion)
            {
                model.MinTimeFormatted = "-99999900";
                model.MaxTimeFormatted = "99999900";
            }
            else
            {
                model.MinTimeFormatted = (model.MinTimeFormatted1 * 100).ToString();
                model.MaxTimeFormatted = (model.MaxTimeFormatted1 * 100).ToString();
            }

            var task = GenerateReportAsync(model);

            DalnoroReportsController.PrepareRemainKardexModel(model);

            PersianDateTime date;
            
            bool dateParsed = PersianDateTime.TryParse(model.DateFormatted, out date);

            // A date not later than PersianDateTime.MinValue is reported as a missing required
            // date and is not stored on the model.
            if(date <= PersianDateTime.MinValue)
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.Date));
            else 
                model.PersianDateTime = date;

            var maxtimetotalmunuts = model.MaxTimeFormatted.ConvertTimeDurationStringToInt();

            var mintimetotalmunuts = model.MinTimeFormatted.ConvertTimeDurationStringToInt();

            // A null from either conversion means that bound could not be read; the minute totals
            // are set only when both succeed.
            if ((maxtimetotalmunuts == null) || (mintimetotalmunuts == null))
            {
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.Time));
            }
            else
            {
                model.MaxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(maxtimetotalmunuts.Value);

                model.MinTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(mintimetotalmunuts.Value);
            }

            var reportTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await task;
            await reportTask;

            if(!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportName, model);
            // Only a valid post stores the model in TempData; both branches return the same view.
            TempData[ReportTempDataKey] = model;
            return View(model);
        }
    }
}
