/*
 * Three report actions follow one flow. Each starts a report task from the model and sets up its
 * sort or option lists. It turns the start and end dates into a Persian date range, starts a
 * second report task from the model's grouping and sort fields, then awaits both tasks. The
 * interval and HR actions also read a JSON card-number selection, and the interval action converts
 * its formatted hours. Only a valid model gets output options applied and is stored in TempData
 * under ReportTempDataKey.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Support;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region "Time And Attendance Local Reports"
        
        [AuthorityChecker(DalnoroWebApplicationAuthorization.TimeAndAttendanceLocalReports)]
        public virtual async Task<ActionResult> HourlyPermitsInIntervalReport(HourlyPermitsInIntervalReportModel model, string reportName)
        {
            // This task starts before sorting and date setup and is only awaited after them, so it
            // runs while the rest of the model is prepared.
            var loadTask = GenerateReportAsync(model);
            ConfigureHourlyPermitsIntervalSorting(model);
            // The third argument is whether Month is below 6: for example, Month 5 passes true and
            // Month 6 passes false.
            PersianDateTime[] persianDates = GetMonthRange(model.StartDate, model.EndDate,
                model.Month < 6, DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.TimeAndAttendanceReportYearIsSolar,
                EmbeddedDataReader.GetConstant(54052));
            // Index 0 of the returned range is the start and index 1 is the end.
            model.StartPersianDateTime = persianDates[0];
            model.EndPersianDateTime = persianDates[1];
            // This task starts only after both Persian dates are written to the model, and it
            // reads the model's grouping, sort direction and sort item.
            var dataTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId,
                model.SortItemId, null);
            // The two formatted times come back as integers in the same order, start first and end
            // second.
            int[] timeValues = ParseHourRange(model.StartTimeFormatted, model.EndTimeFormatted);
            model.StartTime = timeValues[0];
            model.EndTime = timeValues[1];
            DeserializeSelection<List<short>>(model.SelectedCardNos1InJsonFormat,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.HourlyPermitsInIntervalReport_SelectedCardNos1InJsonFormat);
            await loadTask;
            await dataTask;
            // Both tasks are awaited before this check, so an invalid model still waits for them.
            // It then returns the view without output options or TempData.
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            ApplyReportOutputOptions(reportName, model);
            // The model is kept only on the valid path, under ReportTempDataKey, so the next
            // request can read it.
            TempData[ReportTempDataKey] = model;
            return View(model);
        }
        
        [AuthorityChecker(DalnoroWebApplicationAuthorization.TimeAndAttendanceLocalReports)]
        public virtual async Task<ActionResult> HourlyPermitsStatisticsReport(HourlyPermitsStatisticsReportModel model, string reportName)
        {
            var loadTask = GenerateReportAsync(model);
            ConfigureHourlyPermitsStatisticsSorting(model);
            // This uses the same Month-below-6 flag and time and attendance year setting as the
            // interval report, with its own constant.
            PersianDateTime[] persianDates = GetMonthRange(model.StartDate, model.EndDate,
                model.Month < 6, DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.TimeAndAttendanceReportYearIsSolar,
                EmbeddedDataReader.GetConstant(54104));
            model.StartPersianDateTime = persianDates[0];
            model.EndPersianDateTime = persianDates[1];
            var dataTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId,
                model.SortItemId, null);
            await loadTask;
            await dataTask;
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            ApplyReportOutputOptions(reportName, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }
        #endregion

        #region "HR Local Reports"
        
        [AuthorityChecker(DalnoroWebApplicationAuthorization.HRLocalReports)]
        public virtual async Task<ActionResult> PersentAgentsOrDischargedEmployeesReport(PersentAgentsOrDischargedEmployeesReportModel model, string reportName)
        {
            var loadTask = GenerateReportAsync(model);
            PopulateEmployeeReportOptions(model);
            // This uses the HR year setting rather than the time and attendance one, with the same
            // Month-below-6 flag.
            PersianDateTime[] persianDates = GetMonthRange(model.StartDate, model.EndDate,
                model.Month < 6, DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.HRReportYearIsSolar,
                EmbeddedDataReader.GetConstant(54008));
            model.StartPersianDateTime = persianDates[0];
            model.EndPersianDateTime = persianDates[1];
            var dataTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId,
                model.SortItemId, null);
            List<short> selectedPersonCodes = DeserializeSelection<List<short>>(model.SelectedCardNos1InJsonFormat,
                DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.PersentAgentsOrDischargedEmployeesReport_SelectedCardNos1InJsonFormat);
            await loadTask;
            await dataTask;
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            ApplyReportOutputOptions(reportName, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }
        #endregion
    }
}
