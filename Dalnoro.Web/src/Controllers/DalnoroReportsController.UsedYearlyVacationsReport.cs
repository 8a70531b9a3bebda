/*
 * Handles a posted used-yearly-vacations report request: it starts two report generation calls,
 * sets the model's sort and date fields while they run, awaits both, then renders the view.
 */
#region Usings

using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> UsedYearlyVacationsReport(UsedYearlyVacationsReportModel model, string reportName = nameof(UsedYearlyVacationsReport))
        {
            var loadTask = GenerateReportAsync(model);

            ConfigureUsedYearlyVacationsSorting(model);

            var persianDate = GetSavedOrNowDate();
            // Combines the posted year with the saved-or-current month and day; for example, year
            // 1402 with month 5 and day 12 gives "1402/5/12".
            model.DateFormatted = string.Format("{0}/{1}/{2}", model.Year, persianDate.Month, persianDate.Day);

            var dateNew = ParsePersianDate(model.DateFormatted);
            model.Year = dateNew.Year;

            // Started after the sorting step so that it receives the sort ids that step set on the
            // model.
            var saveTask = GenerateReportAsync(null, null, model.SortDirectionId, model.SortItemId, null);

            await loadTask;
            await saveTask;

            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }

              // Invalid input returns the same view, but without output options and without
              // storing the model in TempData.
              return View(model);
        }

    }
}
