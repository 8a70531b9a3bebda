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

        public async Task<ActionResult> EzafeInDateReport(EzafeInDateReportModel model, string errorKey)
        
        {
            // The report load starts before any input is checked and runs alongside the validation
            // below, sharing the same model. It is awaited only after the date and time fields
            // have been filled in.
            Task loadTask = GenerateReportAsync(model);
            PrepareSortingOptions(model);

            PersianDateTime date;
            // The pattern accepts either a slash or a dash as the date separator. The check below
            // looks only at the resulting value, not at the parse result.
            bool isValidDate = PersianDateTime.TryParse(model.DateFormatted, out date, @"\/|-");
            if (date <= PersianDateTime.MinValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Date));
            else
                model.PersianDateTime = date;

            var maxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MaxTimeFormatted);
            var minTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MinTimeFormatted);
            // A null duration compares unequal to zero here (lifted comparison), so only a parsed
            // zero is replaced with the start-of-day value. A null minimum stays null and is
            // reported below.
            if (minTimeTotalMinutes == default(int))
                minTimeTotalMinutes = (int)MinTime.StartOfDay;
            // This report always treats over-work as illegal; RemainKardexReport instead takes
            // this from AllowIllegalOverWorks.
            model.IllegalOverWorks = true;
            // A missing bound on either side adds one time error, and then neither minute field on
            // the model is set.
            if (!maxTimeTotalMinutes.HasValue || !minTimeTotalMinutes.HasValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Time));
            else
            {
                model.MaxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(maxTimeTotalMinutes.Value);
                model.MinTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(minTimeTotalMinutes.Value);
            }

            // This generate call passes null for the last argument; only RemainKardexReport
            // forwards a caller value.
            Task generateTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await loadTask;

            // Valid input returns at once. Output options and the TempData copy are applied only
            // when errors were recorded, so the view can show them.
            if (ModelState.IsValid)
                return View(model);

            // errorKey is the key used for the output options of this report.
            ApplyReportOutputOptions(errorKey, model);
            TempData[ReportTempDataKey] = model;

            return View(model);
        }

        #endregion EzafeInDateReport

        #region OverWorkLicensesReport

        public async Task<ActionResult> OverWorkLicensesReport(OverWorkLicensesReportModel model, string reportKey)
        
        {
            Task loadTask = GenerateReportAsync(model);
            PrepareOverWorkLicensesModel(model);

            // Month < 1 means no month is selected. The result holds the start at index 0 and the
            // end at index 1.
            PersianDateTime[] dates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 1,
                WebUserProfileSettingCodesEnumeration.UseExactSearchInAutoCompleteSearchBox,
                (short)WebUserProfileSettingCodesEnumeration.NumberOfHardConventionalFilter
            );

            model.StartPersianDateTime = dates[0];
            model.EndPersianDateTime = dates[1];

            Task generateTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await loadTask;

            if (ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportKey, model);
            TempData[ReportTempDataKey] = model;
        
            return View(model);
        }

        #endregion OverWorkLicensesReport

        #region PresenceAbsenceReport

        /// <summary>
        /// Unlike the other reports, this one makes no second generate call with the grouping and
        /// sorting options.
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

            if (ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportKey, model);
            TempData[ReportTempDataKey] = model;
        
            return View(model);
        }

        #endregion PresenceAbsenceReport

        #region RemainKardexReport

        public async Task<ActionResult> RemainKardexReport(RemainKardexReportModel model, string reportKey, bool flagSetting)
        
        {
            // The load runs alongside the checks below, as in EzafeInDateReport.
            Task loadTask = GenerateReportAsync(model);
            PrepareRemainKardexModel(model);

            PersianDateTime date;
            bool isValidDate = PersianDateTime.TryParse(model.DateFormatted, out date, @"\/|-");
            // Only a date exactly equal to MinValue is rejected here, whereas EzafeInDateReport
            // also rejects earlier dates.
            if (date == PersianDateTime.MinValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Date));
            else
                model.PersianDateTime = date;

            var maxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MaxTimeFormatted);
            var minTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationStringToInt(model.MinTimeFormatted);
            if (minTimeTotalMinutes == default(int))
                minTimeTotalMinutes = (int)MinTime.StartOfDay;
            // Over-work counts as illegal only when AllowIllegalOverWorks is exactly 1. Any other
            // value clears the flag.
            model.IllegalOverWorks = (model.AllowIllegalOverWorks == 1);
            if (!maxTimeTotalMinutes.HasValue || !minTimeTotalMinutes.HasValue)
                ModelState.AddModelError("", String.Format(Dalnoro.Web.Properties.Resources.RequiredValidationErrorMessage, Dalnoro.Web.Properties.Resources.Time));
            else
            {
                model.MaxTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(maxTimeTotalMinutes.Value);
                model.MinTimeTotalMinutes = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(minTimeTotalMinutes.Value);
            }

            // flagSetting from the request is passed straight through to report generation.
            Task generateTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, flagSetting);

            await loadTask;

            if (ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportKey, model);
            TempData[ReportTempDataKey] = model;

            return View(model);
        }

        #endregion RemainKardexReport

        #endregion Action Result Methods - Dalnoro Reports
    }
    
    
}
