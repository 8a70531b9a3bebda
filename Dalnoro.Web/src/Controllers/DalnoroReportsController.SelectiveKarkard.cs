/*
 * Handles the selective karkard report request: it starts two report tasks, fills the model's
 * start and end Persian dates from the chosen years and months, reads the selected columns, and
 * awaits both tasks. Only a valid model gets output options applied and is put in TempData before
 * the view renders.
 */
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        public async Task<ActionResult> SelectiveKarkard(SelectiveKarkardReportModel SelectiveKarkardReportModel, string ErrorKey)
        {
            // Started before sorting and date setup so its work can overlap with them; it is
            // awaited only near the end.
            var loadTask = GenerateReportAsync(SelectiveKarkardReportModel);
            ConfigureSorting(SelectiveKarkardReportModel);

            // The first element of the returned array becomes the start date and the second
            // becomes the end date.
            PersianDateTime[] persianDateTimes = GetMonthRange(
               SelectiveKarkardReportModel.StartYear,
               SelectiveKarkardReportModel.StartMonth,
               SelectiveKarkardReportModel.EndYear,
               SelectiveKarkardReportModel.EndMonth);

            SelectiveKarkardReportModel.StartPersianDateTime =
                persianDateTimes[0];

            SelectiveKarkardReportModel.EndPersianDateTime =
                persianDateTimes[1];

            var reportTask = GenerateReportAsync(
                null,
                SelectiveKarkardReportModel.GroupById,
                null,
                null,
                null);

            List<KarkardReportsColumns> reportsColumns =
                DeserializeSelection<List<KarkardReportsColumns>>(
                    SelectiveKarkardReportModel.SelectedKarkardReportsColumns1InJsonFormat,
                    WebUserProfileSettingCodesEnumeration.SelectiveKarkardReportColumns);

            await loadTask;
            await reportTask;

            // Both tasks are awaited first, so an exception from either surfaces before this
            // check.
            if (!ModelState.IsValid)
                return View(SelectiveKarkardReportModel);

            ApplyReportOutputOptions(ErrorKey, SelectiveKarkardReportModel);
            TempData[ReportTempDataKey] = SelectiveKarkardReportModel;

            return View(SelectiveKarkardReportModel);
        }

    }
}
