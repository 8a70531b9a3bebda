/*
 * Two report actions share one flow: each starts an asynchronous task on the incoming model,
 * prepares the model, and fills its Persian start and end dates from a resolved range. They wait
 * for their tasks and then check model state. An invalid model goes straight back to its view.
 * Otherwise output options are applied for the report key and the model is kept in TempData before
 * the view is returned.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;

using MD.PersianDateTime;

using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

using Dalnoro.Web.Properties;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    
    {
        #region Action Result Methods - Dalnoro Reports
        #region EzafeInDateReport

        #endregion EzafeInDateReport

        #region OverWorkLicensesReport

        public async Task<ActionResult> OverWorkLicensesReport(OverWorkLicensesReportModel model, string reportKey)
        
        {
            // Started before preparation and date resolution so it runs alongside them; it is
            // awaited further down.
            Task loadTask = GenerateReportAsync(model);
            PrepareOverWorkLicensesModel(model);

            // The third argument is true when Month is below 1, so a Month of 0 passes true.
            PersianDateTime[] dates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 1,
                WebUserProfileSettingCodesEnumeration.UseExactSearchInAutoCompleteSearchBox,
                (short)WebUserProfileSettingCodesEnumeration.NumberOfHardConventionalFilter
            );

            // The returned array is read as start at index 0 and end at index 1.
            model.StartPersianDateTime = dates[0];
            model.EndPersianDateTime = dates[1];

            // A second task, fed the continuity, grouping and sort choices, runs alongside the
            // first.
            Task generateTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            // Both tasks finish before validation, so even an invalid model waits for them.
            await loadTask;
            await generateTask;

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportKey, model);
            // ReportTempDataKey is shared by both actions, so the last report run overwrites the
            // stored model.
            TempData[ReportTempDataKey] = model;
        
            return View(model);
        }

        #endregion OverWorkLicensesReport

        #region PresenceAbsenceReport

        /// <summary>
        /// Same flow as the overtime report but with only the single model task.
        /// </summary>
        public async Task<ActionResult> PresenceAbsenceReport(PresenceAbsenceReportModel model, string reportKey)
        
        {
            Task loadTask = GenerateReportAsync(model);
            PreparePresenceAbsenceModel(model);

            PersianDateTime[] dates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 1,
                WebUserProfileSettingCodesEnumeration.UseExactSearchInAutoCompleteSearchBox,
                (short)WebUserProfileSettingCodesEnumeration.NumberOfHardConventionalFilter
            );

            model.StartPersianDateTime = dates[0];
            model.EndPersianDateTime = dates[1];

            await loadTask;

            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportKey, model);
            TempData[ReportTempDataKey] = model;
        
            return View(model);
        }
        #endregion PresenceAbsenceReport
        #region RemainKardexReport

        #endregion RemainKardexReport

        #endregion Action Result Methods - Dalnoro Reports
    }

}
