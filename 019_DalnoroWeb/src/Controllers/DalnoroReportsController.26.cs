using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using Stimulsoft.Report.Web;
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Web.Mvc;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region DailyVacationMissionReport
        /// <summary>
        /// Starts loading report data and does not wait for it, so it runs alongside the option
        /// filling and date conversion below. It is awaited before ModelState is read.
        /// </summary>
        public async Task<ActionResult> DailyVacationMissionReport(DailyVacationMissionReportModel model, string errorMessage)
        {
            var loadTask = LoadReportDataAsync(model);

            SetDailyVacationMissionOptions(model);

            // The month flag is true only when Month is below the numeric value of
            // eMonthType.Hamal. Index 0 of the result is the range start and index 1 is the end.
            var persianDates = GetMonthRange(model.StartDate, model.EndDate, (model.Month < (int)eMonthType.Hamal) ? true : false, 0);
            model.StartPersianDateTime = persianDates[0];
            model.EndPersianDateTime = persianDates[1];

            bool? pIsReportContinuous = model.IsReportContinuous;
            int? pGroupById = model.GroupById;
            int? pSortDirectionId = model.SortDirectionId;
            int? pSortItemId = model.SortItemId;

            // Passed as null, which leaves the Excel export choice unset for this build.
            bool? IsExcelExportButtonOrParameter = null;
            var reportTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            var lSelectedCardNos1 = DeserializeSelection<List<Int16>>(model.SelectedCardNos1InJsonFormat, WebUserProfileSettingCodesEnumeration.SelectedCardNos);

            await loadTask;
            // Both branches return the same view. Only the invalid branch applies the output
            // options and stores the model in TempData.
            if (ModelState.IsValid == true)
                return View(model);

            else
            {
                
                // The message and model go to ApplyReportOutputOptions first, so the model stored
                // in TempData under ReportTempDataKey already carries those options.
                ApplyReportOutputOptions(errorMessage, model);
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }
        #endregion
        #region PersentAgentsOrDischargedEmployees
        public async Task<ActionResult> PersentAgentsOrDischargedEmployeesReport(PersentAgentsOrDischargedEmployeesReportModel Model, string ReportName)
        {
            var loadTask = LoadReportDataAsync(Model);
            PopulateEmployeeReportOptions(Model);

            // Month is converted only when it is above zero. Otherwise StartPersianDateTime and
            // EndPersianDateTime keep whatever values the model was bound with.
            if (Model.Month > 0)
            {
                // The flag here follows the same rule as the other reports: true only when Month
                // is below eMonthType.Hamal.
                var persianDates = GetMonthRange(Model.StartDate, Model.EndDate, (Model.Month < (int)eMonthType.Hamal) ? true : false, 0);
                Model.StartPersianDateTime = persianDates[0];
                Model.EndPersianDateTime = persianDates[1];
            }
            bool? pIsReportContinuous = Model.IsReportContinuous;
            int? pGroupById = Model.GroupById;
            int? pSortDirectionId = Model.SortDirectionId;
            int? pSortItemId = Model.SortItemId;

            bool? IsExcelExportButtonOrParameter = null;
            var dataTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            var lSelectedCardNos1 = DeserializeSelection<List<Int16>>(Model.SelectedCardNos1InJsonFormat, WebUserProfileSettingCodesEnumeration.SelectedCardNos);

            // Waits for the data load before validation decides which branch runs.
            await loadTask;
            if (ModelState.IsValid == true)
                return View(Model);

            else
            {
                // ReportName takes the place of the message argument that the other report pages
                // pass.
                ApplyReportOutputOptions(ReportName, Model);
                TempData[ReportTempDataKey] = Model;
                return View(Model);
            }
        }
        #endregion
        #region KardexEsthInIntervalReport
        public async Task<ActionResult> KardexEsthInIntervalReport(KardexEsthInIntervalReportModel Model, string ReportTitle)
        {
            var loadTask = LoadReportDataAsync(Model);
            SetKardexEsthInIntervalOptions(Model);

            // Index 0 of dateRange is the start date and index 1 is the end date.
            var dateRange = GetMonthRange(Model.StartDate, Model.EndDate, (Model.Month < (int)eMonthType.Hamal) ? true : false, 0);
            Model.StartPersianDateTime = dateRange[0];
            Model.EndPersianDateTime = dateRange[1];

            bool? pIsReportContinuous = Model.IsReportContinuous;
            int? pGroupById = Model.GroupById;
            int? pSortDirectionId = Model.SortDirectionId;
            int? pSortItemId = Model.SortItemId;

            bool? IsExcelExportButtonOrParameter = null;
            var reportTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            await loadTask;
            if (ModelState.IsValid == true)
                return View(Model);

            else
            {
                
                // ReportTitle is passed where the other pages pass an error message.
                ApplyReportOutputOptions(ReportTitle, Model);
                TempData[ReportTempDataKey] = Model;
                return View(Model);
            }
        }
        #endregion
        #region EmployeesInVacationOrMissionReport
        public async Task<ActionResult> EmployeesInVacationOrMissionReport(EmployeesInVacationOrMissionReportModel model, string errorMessage)
        {
            var loadTask = LoadReportDataAsync(model);
            PopulateEmployeeReportOptions(model);
            // This page uses a single date parsed from DateFormatted rather than a month range, so
            // no StartDate or EndDate conversion happens.
            MD.PersianDateTime.PersianDateTime persianDate = ParsePersianDate(model.DateFormatted);
            model.PersianDate = persianDate;
            bool? pIsReportContinuous = model.IsReportContinuous;
            int? pGroupById = model.GroupById;
            int? pSortDirectionId = model.SortDirectionId;
            int? pSortItemId = model.SortItemId;

            bool? IsExcelExportButtonOrParameter = null;
            var reportTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);


            var lSelectedCardNos1 = DeserializeSelection<List<Int16>>(model.SelectedCardNos1InJsonFormat, WebUserProfileSettingCodesEnumeration.SelectedCardNos);

            // The data load must finish before the model is returned or placed in TempData.
            await loadTask;
            if (ModelState.IsValid == true)
                return View(model);

            else
            {
                
                ApplyReportOutputOptions(errorMessage, model);
                // The model is kept in TempData only for the invalid case, under the same key the
                // other report pages use.
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }
        #endregion
    }
}
