/*
 * Async actions of the reports controller that serve a paged JSON grid and three report pages.
 * Each report action first starts GenerateReportAsync(model) as a task and prepares the model
 * while it runs. It then awaits that task, and any second task, before reading ModelState. A valid
 * model gets its output options applied and is stored in TempData under ReportTempDataKey, and
 * both the valid and invalid paths return the same view with the model.
 */
#region Usings

using Dalnoro.Common;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using MD.PersianDateTime;

#endregion 

namespace Dalnoro.Web.Controllers
{
    #region PerformanceReportController
    
    public partial class DalnoroReportsController : BaseController
    {
        #region Public methods
        public async System.Threading.Tasks.Task<JsonResult> GetKnockoutGridJsonAsync(int pageSize, string sortColumn, string sortOrder)
        {
            try
            {
                // A page size of zero or less falls back to 10, so a request with pageSize -5 asks
                // for 10 rows.
                var gridModel = await GetGridDataAsync(pageSize <= 0 ? 10 : pageSize, sortColumn, sortOrder);
                return Json(gridModel);
            }
            catch (Exception error)
            {
                // Any failure is turned into ModelState messages, and the client receives those
                // errors as JSON in place of the grid data.
                WebExceptionHelper.FillModelStateWithExceptionMessages(error, ModelState);
                return Json(GetModelStateErrors(ModelState));
            }
        }

        public async System.Threading.Tasks.Task<ActionResult> PerformanceAsync(PerformanceReportModel model, string presentedModelName)
        {
            Task filters = GenerateReportAsync(model);
            PopulatePerformanceModel(model);
            // The helper returns a two-item array, with the start at index 0 and the end at index
            // 1.
            var persianDates = GetPersianDateRange(model.StartYear, model.StartMonth, model.EndYear, model.EndMonth);
            model.StartPersianDateTime = persianDates[0];
            model.EndPersianDateTime = persianDates[1];

            // An end exactly twelve months after the start passes, while any later end adds a
            // model-level error under an empty key.
            if (model.EndPersianDateTime > model.StartPersianDateTime.AddMonths(12))
            {
                ModelState.AddModelError("", Resources.SelectedDateMustBeLessThank12MonthsErrorMessage);
            }

            var report = GenerateReportAsync(model.IsReportContinuous, model.GroupById,
          model.SortDirectionId, model.SortItemId, null);
            
            // Both tasks are awaited before ModelState is checked, so an exception from either one
            // surfaces here rather than after the view is returned.
            await filters;
            await report;
            if (!ModelState.IsValid)
                return View(model);
            else
            {
                // When the state is valid, the output options are applied and the model is kept
                // in TempData so the next request can read it.
                ApplyReportOutputOptions(presentedModelName, model);
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }

        public async System.Threading.Tasks.Task<ActionResult> ControlReportAsync(
            ControlReportModel model,
            string presentedModelName)
        {
            Task filters = GenerateReportAsync(model);
            NormalizeReportModel(model);

            // First throws if no active card has the selected number.
            var branchCardModel = CachedParams.AllActiveCards
                .First(card => card.Card_No == model.SelectedKarkardFactor);
            // Only counter cards parse the formatted hour range, and other cards keep MinTime and
            // MaxTime as they were bound.
            if (branchCardModel.CardTimerOrCounter == CardTimerOrCounters.CountCard)
            {
                var minAndMax = ParseHourRange(model.MinTimeFormatted, model.MaxTimeFormatted);
                model.MinTime = minAndMax[0];
                model.MaxTime = minAndMax[1];
            }

            await filters;

            if (!ModelState.IsValid)
                return View(model);
            else
            {
                ApplyReportOutputOptions(presentedModelName, model);
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }

        public async System.Threading.Tasks.Task<ActionResult> SelectiveKarkardReportAsync(SelectiveKarkardReportModel model, string presentedModelName)
        {
            Task filters = GenerateReportAsync(model);
            var startdate = SetDateIntervalOfReportModel(model);
            // The report build uses the start date derived just above and runs alongside the
            // filter task.
            Task report = CreateSelectiveKarkardReportViewModelAsync( startdate);
            
            await filters;
            await report;
            if (!ModelState.IsValid)
                return View(model);
            else
            {
                ApplyReportOutputOptions(presentedModelName, model);
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }
        #endregion 
    }

    #endregion
}
