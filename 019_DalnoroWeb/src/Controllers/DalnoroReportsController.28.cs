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
        public async Task<ActionResult> MonthlyMovementsTrubleshootingReport(MonthlyMovementsTrubleshootingReportModel model, string reportName = nameof(MonthlyMovementsTrubleshootingReport))
        {
            // Report generation starts before the synchronous preparation below and is awaited
            // only after it, so the two overlap; awaiting here would run them one after the other.
            var loadTask = GenerateReportAsync(model);

            PrepareReportModel(model);

            // The third argument is true only for Month values up to 12. The last two arguments
            // are the profile setting code for the yearly holidays definition and the default used
            // with it.
            MD.PersianDateTime.PersianDateTime[] persianDates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 13,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.YearlyHolidaysDefinitionRefValue,
                DalnoroDefinitions.WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue
                );

            // The range comes back as a two-element array: index 0 is the start and index 1 is the
            // end.
            model.StartPersianDateTime = persianDates[0];

            model.EndPersianDateTime = persianDates[1];

            // The selected card numbers arrive as JSON and are read as a list of short values. The
            // setting code ties this selection to this report form.
            DeserializeSelection<List<short>>(
                model.SelectedCardNos1InJsonFormat,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.LastAppAccountingCardNumbersInMonthlyMovementsTrubleshootingReportFormRefValue
                );

            await loadTask;

            // On invalid input, the output options are applied and the model is put in TempData
            // under ReportTempDataKey so the next request can read it back, and the form is shown
            // again.
            if (ModelState.IsValid == false)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }

            return View(model);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> DailyMovementsTrubleshootingReport(DailyMovementsTrubleshootingReportModel model, string reportName = nameof(DailyMovementsTrubleshootingReport))
        {
            var loadTask = GenerateReportAsync(model);

            PopulateTroubleshootingModel(model);

            MD.PersianDateTime.PersianDateTime[] persianDates = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < 13,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.YearlyHolidaysDefinitionRefValue,
                DalnoroDefinitions.WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue
                );

            model.StartPersianDateTime = persianDates[0];

            model.EndPersianDateTime = persianDates[1];

            // Besides sorting, this call also passes the continuous-report flag and the grouping
            // choice. The hourly and yearly-vacation reports pass null for both.
            var saveTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            // Unlike the monthly and hourly reports, this form's selection is read as
            // SelectableCards2Model items rather than short card numbers.
            DeserializeSelection<List<SelectableCards2Model>>(
                model.SelectedCardNos2InJsonFormat,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.LastAppAccountingCardNumbersInDailyMovementsTrubleshootingReportFormRefValue
                );

            await loadTask;

            if (ModelState.IsValid == false)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }
            return View(model);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> HourlyMormamWithoutReturnReport(HourlyMormamWithoutReturnReportModel model, string reportName = nameof(HourlyMormamWithoutReturnReport))
        {
            var loadTask = GenerateReportAsync(model);

            ConfigureHourlyMormamWithoutReturnSorting(model);

            MD.PersianDateTime.PersianDateTime[] persianDates = GetPersianDateRange(
                model.StartDate, 
                model.EndDate, 
                model.Month < 13, 
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.YearlyHolidaysDefinitionRefValue, 
                DalnoroDefinitions.WebUserProfileDefaultValueEnumeration.YearlyHolidaysDefinitionRefValue);

            model.StartPersianDateTime = persianDates[0];

            model.EndPersianDateTime = persianDates[1];

            // Only sort direction and sort item are passed; continuity and grouping are null for
            // this report.
            var saveTask = GenerateReportAsync(null, null, model.SortDirectionId, model.SortItemId, null);

            DeserializeSelection<List<short>>(
                model.SelectedCardNos1InJsonFormat, 
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.LastAppAccountingCardNumbersInHourlyMormamNoReturnReportFormRefValue
                );

            await loadTask;

            if (ModelState.IsValid == false)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }

            return View(model);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public async Task<ActionResult> UsedYearlyVacationsReport(UsedYearlyVacationsReportModel model, string reportName = nameof(UsedYearlyVacationsReport))
        {
            var loadTask = GenerateReportAsync(model);

            ConfigureUsedYearlyVacationsSorting(model);

            var persianDate = GetSavedOrNowDate();
            // The date string takes the year from the form and the month and day from
            // GetSavedOrNowDate, with no zero padding; for example, Year 1402 with month 7 and day
            // 5 gives "1402/7/5".
            model.DateFormatted = string.Format("{0}/{1}/{2}", model.Year, persianDate.Month, persianDate.Day);

            // The parsed year overwrites model.Year, so the view shows the year that
            // ParsePersianDate produced from the built string.
            var dateNew = ParsePersianDate(model.DateFormatted);
            model.Year = dateNew.Year;

            var saveTask = GenerateReportAsync(null, null, model.SortDirectionId, model.SortItemId, null);

            await loadTask;

            if (ModelState.IsValid == false)
            {
                ApplyReportOutputOptions(reportName, model);

                TempData[ReportTempDataKey] = model;

                return View(model);
            }

              return View(model);
        }

    }
}
