/*
 * Handles three attendance-report actions that share one flow. Each action starts
 * GenerateReportAsync(model) without awaiting it, prepares the model, and converts the requested
 * range into Persian start and end dates. It awaits the started task before reading ModelState.
 * When the model is valid, it applies output options and stores the model in TempData under
 * ReportTempDataKey before returning the view. When the model is invalid, it returns the view
 * without touching TempData, and the summary action can instead return an Excel file.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Stimulsoft.Base.Export;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Mvc;
using Stimulsoft.System;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region diliy karkard Report

        /// <summary>
        /// The fill task starts before the synchronous preparation, so the two can overlap until
        /// the task is awaited further down.
        /// </summary>
        public async Task<ActionResult> DailyKarkardReport(DailyKarkardReportModel model, string command)
        {
            var fillTask = GenerateReportAsync(model);
            InitializeKarkardReportOptions(model);
            // Index 0 of the result is the start and index 1 the end. The flag is model.Month <
            // 10, so Month 9 passes true and Month 10 passes false.
            var dateValues = GetPersianDateRange(model.StartDate, model.EndDate,
                (model.Month < 10), WebUserProfileSettingCodesEnumeration.MonthlyCalendarType,
                CachedParams.MonthlyCalendarTypeDefaultValue);
            model.StartPersianDateTime = dateValues[0];
            model.EndPersianDateTime = dateValues[1];
            // A range covering more than one date forces ReportOnlyPersonsWithMovement off, so
            // that option survives only for a single-day report.
            if (model.StartPersianDateTime.Date != model.EndPersianDateTime.Date)
                model.ReportOnlyPersonsWithMovement = (false);

            // This overload receives null for the two arguments the summary action fills with
            // IsReportContinuous and GroupById.
            await GenerateReportAsync(null, null, model.SortDirectionId, model.SortItemId, model.PrintReportHeaderTitleOnlyOnce);

            // The selection limit is 13. Fourteen items add a model-level error under an empty
            // key, which sends the request down the invalid branch.
            var selectedReportItems = DeserializeSelection<List<short>>(model.SelectedReportItems1InJsonFormat,WebUserProfileSettingCodesEnumeration.KarkardSelectedItems);
            if (selectedReportItems.Count > 13)
                ModelState.AddModelError("", string.Format(Resources.SelectedItemsMustBeLessThanErrorMessage, Resources.ReportItems, 13.ToCurrentCultureNumber()));

            // Awaiting here, after the other steps, lets the earlier work run concurrently while
            // still finishing before the response is chosen.
            await fillTask;

            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(command, model);
                // TempData is written only on the valid path.
                TempData[ReportTempDataKey] = (model);
                return View(model);
            }
            else
            {
                return View(model);
            }
        }

        #endregion

        #region karkard summary report

        /// <summary>
        /// Follows the daily action's order, except that PrepareKarkardSummaryModel replaces the
        /// daily initializer and grouping and continuity settings are passed through.
        /// </summary>
        public async Task<ActionResult> KarkardSummaryReport(KarkardSummaryReportModel model, string viewName)
        {
            var reportTask = GenerateReportAsync(model);
            PrepareKarkardSummaryModel(model);

            var dateValues = GetPersianDateRange(model.StartDate, model.EndDate,
                (model.Month < 10), WebUserProfileSettingCodesEnumeration.MonthlyCalendarType,
                CachedParams.MonthlyCalendarTypeDefaultValue);
            model.StartPersianDateTime = dateValues[0];
            model.EndPersianDateTime = dateValues[1];

            var selectedReportItems = DeserializeSelection<List<short>>(model.SelectedReportItems1InJsonFormat, WebUserProfileSettingCodesEnumeration.KarkardSelectedItems);
            if (selectedReportItems.Count > 13)
                ModelState.AddModelError("", string.Format(Resources.SelectedItemsMustBeLessThanErrorMessage, Resources.ReportItems, 13.ToCurrentCultureNumber()));

            await GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, model.PrintReportCulomnTitleOnlyOnce);

            await reportTask;

            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(viewName, model);
                // ExcelOutput is read after ApplyReportOutputOptions has run. On this branch the
                // response is a file download, and TempData is not set.
                if (model.ExcelOutput)
                {
                    var empPredicate = BuildSelectedEmployeesPredicate(model);
                    // The cards come from the same JSON selection that the 13-item check counted.
                    var dtoEmployeesWorkAndOverWorkSummaryInformation1 = FilterBranchCards(model.SelectedReportItems1InJsonFormat);

                    var dtoCalculationSummaryStatusExcelInfo = new DtoCalculationSummaryStatusExcelInfo
                    {
                        EmpTypeColumnTitle = Resources.Emp_Type,
                        EmployeeNumberColumnTitle = CachedParams.EmpNoTitle,
                        PersNumberColumnTitle = CachedParams.PersNoTitle,
                        ErrorCodeFormat = (Resources.ErrorMessageAnErrorWithCodeOccurred),
                        FamilyColumnTitle = Resources.Family,
                        NameColumnTitle = Resources.Name,
                        NationalIdColumnTitle = Resources.NationalId,
                        PeldaviaPercentColumnTitle = Resources.PeldaviaPrsnt,
                        SectionColumnTitle = Resources.Sec_No,
                        PositionColumnTitle = Resources.Pos_No,
                    };
                    // Each card's Card_No is cast to CardNumberEnumeration and paired with its
                    // title. These pairs give the service the report columns in selection order.
                    var list = new List<KeyValuePair<CardNumberEnumeration, string>>();
                    foreach (var dtoBranchCard in dtoEmployeesWorkAndOverWorkSummaryInformation1)
                    {
                        list.Add(new KeyValuePair<CardNumberEnumeration, string>((CardNumberEnumeration)dtoBranchCard.Card_No, dtoBranchCard.Title));
                    }
                    dtoCalculationSummaryStatusExcelInfo.KarkardItem = list.ToArray();


                    // The Persian dates are converted back to DateTime for the service call, and
                    // the last argument is false.
                    var bufferKarkardSummaryExcelFile =
                        await karkardService.KarkerdGetSummaryExcelFileAsync(empPredicate,
                        dtoCalculationSummaryStatusExcelInfo,
                                model.StartPersianDateTime.ToDateTime(), model.EndPersianDateTime.ToDateTime(),
                                false);

                    // A null buffer becomes an empty byte array, so File always receives an array.
                    // The download name is Resources.Menu_131112 followed by ".xlsx".
                    return File(bufferKarkardSummaryExcelFile ?? Array.Empty<byte>(), "application/octet-stream",
                            Resources.Menu_131112 + ".xlsx");
                }
                else
                {
                    TempData[ReportTempDataKey] = (model);
                    return View(model);
                }
            }
            else
            {
                return View(model);
            }
        }
        #endregion

        #region HourlyContractEmployeesReport

        /// <summary>
        /// Uses the same start, prepare, date-range, await and validate sequence as the other
        /// actions. It has no selection-count check, so ModelState depends only on earlier binding
        /// and preparation.
        /// </summary>
        public async Task<ActionResult> HourlyContractEmployeesReport(HourlyContractEmployeesReportModel model, string errorKey)
        {
            var prepareTask = GenerateReportAsync(model);
            PrepareHourlyContractModel(model);
            var dateValues = GetPersianDateRange(model.StartDate, model.EndDate,
                (model.Month < 10), WebUserProfileSettingCodesEnumeration.MonthlyCalendarType,
                CachedParams.MonthlyCalendarTypeDefaultValue);
            model.StartPersianDateTime = dateValues[0];
            model.EndPersianDateTime = dateValues[1];
            var timeSpan = new TimeSpan(model.MonthlyOvertimeThreshold.Hours, model.MonthlyOvertimeThreshold.Minutes, model.MonthlyOvertimeThreshold.Seconds);

            // The started task finishes before validity is checked and the view is chosen.
            await prepareTask;

            if (ModelState.IsValid)
            {
                ApplyReportOutputOptions(errorKey, model);
                TempData[ReportTempDataKey] = (model);
                return View(model);
            }
            else
            {
                return View(model);
            }
        }

        #endregion
    }
}
