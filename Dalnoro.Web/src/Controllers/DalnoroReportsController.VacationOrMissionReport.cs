/*
 * Builds the page for the employees-in-vacation-or-mission report. Two report-generation tasks are
 * started first and awaited only after the model has been filled with the report options, the
 * parsed Persian date and the deserialized card-number selection. Model state is checked only
 * after both tasks finish. An invalid model is rendered as is. A valid one first gets its output
 * options applied and is stored in TempData.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Stimulsoft.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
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
        #endregion
        #region PersentAgentsOrDischargedEmployees
        #endregion
        #region KardexEsthInIntervalReport
        #endregion
        #region EmployeesInVacationOrMissionReport
        public async Task<ActionResult> EmployeesInVacationOrMissionReport(EmployeesInVacationOrMissionReportModel model, string errorMessage)
        {
            // Not awaited here, so the model setup below runs while this task is pending.
            var loadTask = GenerateReportAsync(model);
            PopulateEmployeeReportOptions(model);
            MD.PersianDateTime.PersianDateTime persianDate = ParsePersianDate(model.DateFormatted);
            model.PersianDate = persianDate;
            bool? pIsReportContinuous = model.IsReportContinuous;
            int? pGroupById = model.GroupById;
            int? pSortDirectionId = model.SortDirectionId;
            int? pSortItemId = model.SortItemId;

            // Null leaves the Excel-export choice unset for this call.
            bool? IsExcelExportButtonOrParameter = null;
            var reportTask = GenerateReportAsync(pIsReportContinuous, pGroupById, pSortDirectionId, pSortItemId, IsExcelExportButtonOrParameter);

            var lSelectedCardNos1 = DeserializeSelection<List<Int16>>(model.SelectedCardNos1InJsonFormat, WebUserProfileSettingCodesEnumeration.SelectedCardNos);

            // Both tasks must complete before model state is read, and an exception from either
            // one is rethrown here.
            await loadTask;
            await reportTask;
            if (ModelState.IsValid == false)
                return View(model);

            else
            {
                
                ApplyReportOutputOptions(errorMessage, model);
                // The model is kept in TempData only for the valid case, under the same key the
                // other report pages use.
                TempData[ReportTempDataKey] = model;
                return View(model);
            }
        }
        #endregion
    }
}
