/*
 * Handles submissions of three employee reports (by group, present employees, and by shift) and
 * builds a default model for the shift report form. Each submit action starts a task on the model,
 * does its synchronous preparation and date work, then starts a report-data task and awaits all of
 * them before checking ModelState. Only a valid model gets output options applied and is stored in
 * TempData under ReportTempDataKey.
 */
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        public async Task<ActionResult> EmployeesInGroupsReport(EmployeesInGroupsReportModel model, string reportTitle)
        {
            Task prepareTask = GenerateReportAsync(model);
            PrepareEmployeesInGroupsModel(model);
            // Started after PrepareEmployeesInGroupsModel, so it receives the grouping and sort
            // values as they stand once preparation has run.
            Task reportDataTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);
            await prepareTask;
            await reportDataTask;

            // Checked only after every task has been awaited; an invalid model returns the view
            // without touching TempData.
            if (!ModelState.IsValid)
            {
                return View(model);
            }

            ApplyReportOutputOptions(reportTitle, model);

            // Stored after ApplyReportOutputOptions, so the TempData copy carries the applied
            // output options.
            TempData[ReportTempDataKey] = model;
            return View(model);
        }

        public async Task<ActionResult> PresentEmployeesApartFromShiftsReport(PresentEmployeesApartFromShiftsReportModel model, string reportTitle)
        {
            Task prepareTask = GenerateReportAsync(model);
            PreparePresentEmployeesModel(model);
            // The resolved range is written back to the model before the report-data task starts,
            // so that task sees the final dates.
            PersianDateTime[] dateRanges = GetPersianDateRange(model.StartDate, model.EndDate , model.Month < 5, Dalnoro.SharedConcepts.DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.AldbPresentEmployeesSameDates,8376895);
            model.StartPersianDateTime = dateRanges[0];
            model.EndPersianDateTime = dateRanges[1];
            Task reportDataTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);
            await prepareTask;
            await reportDataTask;

            if (!ModelState.IsValid)
            {
                return View(model);
            }

            ApplyReportOutputOptions(reportTitle, model);

            TempData[ReportTempDataKey] = model;
            return View(model);
        }

        /// <summary>
        /// Builds a default model and fills its shift list without validation or TempData storage.
        /// </summary>
        public async Task<ActionResult> EmployeesInShiftsReport()
        {
            EmployeesInShiftReportModel model= CreateDefaultReportModel<EmployeesInShiftReportModel>();
            await PrepareEmployeesInShiftAsync(model);
            return View(model);
        }

        public async Task<ActionResult> EmployeesInShiftReport(EmployeesInShiftReportModel model, string reportTitle)
        {
            Task prepareTask = GenerateReportAsync(model);
            // Runs alongside the first task and the date work; it is awaited first.
            Task shiftListTask = PrepareEmployeesInShiftAsync(model);
            PersianDateTime[] dateRanges = GetPersianDateRange(model.StartDate, model.EndDate , model.Month < 5, Dalnoro.SharedConcepts.DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.AldbEmployeesInShiftSameDates,8376905);
            model.StartPersianDateTime = dateRanges[0];
            model.EndPersianDateTime = dateRanges[1];
            Task reportDataTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);
            await shiftListTask;
            await prepareTask;
            await reportDataTask;

            if (!ModelState.IsValid)
            {
                return View(model);
            }

            ApplyReportOutputOptions(reportTitle, model);

            TempData[ReportTempDataKey] = model;
            return View(model);
        }

    }
}
