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
            var loadTask = GenerateReportAsync(SelectiveKarkardReportModel);
            ConfigureSorting(SelectiveKarkardReportModel);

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

            if (!ModelState.IsValid)
                return View(SelectiveKarkardReportModel);

            ApplyReportOutputOptions(ErrorKey, SelectiveKarkardReportModel);
            TempData[ReportTempDataKey] = SelectiveKarkardReportModel;

            return View(SelectiveKarkardReportModel);
        }
        [WebUserAuthorizationFilter()]
        public async Task<ActionResult> SelectiveSections(SelectiveSectionsReportModel SelectiveSectionsReportModel, string ErrorKey)
        {
            var loadTask = GenerateReportAsync(SelectiveSectionsReportModel);
            InitializeSelectionModel(SelectiveSectionsReportModel);

            PersianDateTime[] persianDateTimes = GetMonthRange(
               SelectiveSectionsReportModel.StartYear,
               SelectiveSectionsReportModel.StartMonth,
               SelectiveSectionsReportModel.EndYear,
               SelectiveSectionsReportModel.EndMonth);

            SelectiveSectionsReportModel.StartPersianDateTime =
                persianDateTimes[0];

            SelectiveSectionsReportModel.EndPersianDateTime =
                persianDateTimes[1];

            if ((SelectiveSectionsReportModel.EndPersianDateTime -
                SelectiveSectionsReportModel.StartPersianDateTime) >
                new TimeSpan(12, 0, 0, 0))
            {
                ModelState.AddModelError("", Resources.SelectedDateMustBeLessThank12MonthsErrorMessage);
            }

            List<KarkardReportsColumns> reportsColumns =
                DeserializeSelection<List<KarkardReportsColumns>>(
                    SelectiveSectionsReportModel.SelectedKarkardReportsColumns1InJsonFormat,
                    WebUserProfileSettingCodesEnumeration.SelectiveSectionsReportColumns);

            await loadTask;

            if (!ModelState.IsValid)
                return View(SelectiveSectionsReportModel);

            ApplyReportOutputOptions(ErrorKey, SelectiveSectionsReportModel);
            TempData[ReportTempDataKey] = SelectiveSectionsReportModel;

            return View(SelectiveSectionsReportModel);
        }
        [WebUserAuthorizationFilter()]
        public async Task<ActionResult> YearlyPresenceAbsence(YearlyPresenceAbsenceReportModel YearlyPresenceAbsenceReportModel, string ErrorKey)
        {
            var loadTask = GenerateReportAsync(YearlyPresenceAbsenceReportModel);
            PrepareReportModel(YearlyPresenceAbsenceReportModel);

            var reportTask = GenerateReportAsync(
                    YearlyPresenceAbsenceReportModel.IsReportContinuous,
                    YearlyPresenceAbsenceReportModel.GroupById,
                    YearlyPresenceAbsenceReportModel.SortDirectionId,
                    YearlyPresenceAbsenceReportModel.SortItemId,
                    null
                  );

            await loadTask;

            if (!ModelState.IsValid)
                return View(YearlyPresenceAbsenceReportModel);

            ApplyReportOutputOptions(ErrorKey, YearlyPresenceAbsenceReportModel);
            TempData[ReportTempDataKey] = YearlyPresenceAbsenceReportModel;

            return View(YearlyPresenceAbsenceReportModel);
        }
        [WebUserAuthorizationFilter()]
        public async Task<ActionResult> YearlyOperationKarkard(YearlyOperationKarkardReportModel YearlyOperationKarkardReportModel, string ErrorKey)
        {
            var loadTask = GenerateReportAsync(YearlyOperationKarkardReportModel);
            PrepareReportModel(YearlyOperationKarkardReportModel);

            var reportTask = GenerateReportAsync(
                    YearlyOperationKarkardReportModel.IsReportContinuous,
                    YearlyOperationKarkardReportModel.GroupById,
                    YearlyOperationKarkardReportModel.SortDirectionId,
                    YearlyOperationKarkardReportModel.SortItemId,
                    null
                  );

            await loadTask;

            if (!ModelState.IsValid)
                return View(YearlyOperationKarkardReportModel);

            ApplyReportOutputOptions(ErrorKey, YearlyOperationKarkardReportModel);
            TempData[ReportTempDataKey] = YearlyOperationKarkardReportModel;

            return View(YearlyOperationKarkardReportModel);
        }

    }
}
