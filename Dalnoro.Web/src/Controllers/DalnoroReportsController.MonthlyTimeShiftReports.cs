/*
 * Handles two report pages, a monthly time-shift report and a card report. Each POST action starts
 * GenerateReportAsync, prepares the model while that task runs, and awaits it. On a valid model it
 * applies output options and stores the model in TempData under ReportTempDataKey before rendering
 * the view. The viewer then calls MonthlyTimeShiftGetReportSnapshot, which reads that model back,
 * loads section summaries and builds the Stimulsoft report, so the POST must come first.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Report;
using Dalnoro.Report.Base;
using Stimulsoft.Report;
using Stimulsoft.Report.Mvc;
using System.Collections.Generic;
using Newtonsoft.Json;
using Support;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        #region " Monthly Time Shift "
        [HttpPost]
        [OperationLog(DalnoroDefinitions.OperationCodesEnumeration.Report)]
        [ValidateAntiForgeryToken]
        [CustomAuthorizationAttribute(PermitionEnum.All)]
        public async Task<ActionResult> MonthlyTimeShift(MonthlyTimeShiftReportModel model, string reportTitle)
        {
            // Started before the model is prepared so the data load overlaps
            // PrepareMonthlyTimeShiftModel, and awaited only after the start date is set.
            var dataTask = GenerateReportAsync(model);
            PrepareMonthlyTimeShiftModel(model);

            // The report always begins on day 1 of the chosen Persian month, e.g. Year 1402 and
            // Month 5 give 1402/05/01.
            model.StartPersianDateTime = new MD.PersianDateTime.PersianDateTime(model.Year, model.Month, 1);

            await dataTask;

            // An invalid model returns before TempData is written, so a later snapshot request
            // finds no model and gets an empty report.
            if (!ModelState.IsValid)
                return View(model);

            ApplyReportOutputOptions(reportTitle, model);

            TempData[ReportTempDataKey] = model;

            return View(model);
        }

        public async Task<ActionResult> MonthlyTimeShiftGetReportSnapshot()
        {
            // Returns an empty StiReport when no model was stored, for example when no valid POST
            // preceded this request.
            var reportModel = TempData[ReportTempDataKey] as MonthlyTimeShiftReportModel;
            if (reportModel == null)
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());

            var sectionNumbers = new List<int>();
            // A blank string keeps the empty list, and "[3,7]" selects sections 3 and 7.
            if (!string.IsNullOrWhiteSpace(reportModel.SelectedSectionNumbersInJsonFormat))
                sectionNumbers = JsonConvert.DeserializeObject<List<int>>(reportModel.SelectedSectionNumbersInJsonFormat);
            // Deserializing the JSON literal null yields null, so this falls back to an empty
            // list.
            if (sectionNumbers == null)
                sectionNumbers = new List<int>();

            // The section lookup runs while the report generator is constructed and is awaited
            // just before it is needed.
            var sectionsTask = sectionService.SectionSummaryInformationGetListAsync(sectionNumbers);

            var timeShiftGenerator = new TimeShiftReport(SecurityContext.GetCurrentUserForReport, reportModel.Print,
                EmbeddedDataReader.ReadInt32(54588) != 0, EmbeddedDataReader.ReadInt32(54592) != 0, "", "",
                EmbeddedDataReader.ReadInt32(54596) != 0, EmbeddedDataReader.ReadInt32(54600) != 0, "");

            List<DtoSectionSummaryInformation> sections = await sectionsTask;

            // The grouping comes from one of two embedded values, chosen by whether each section
            // gets its own page.
            var groupByItem = (ReportsGroupByItemEnum)(reportModel.ReportEachSectionInPage
                ? EmbeddedDataReader.ReadInt32(54640)
                : EmbeddedDataReader.ReadInt32(54636));

            // The title joins two resource strings, and the subtitle joins the month name, the
            // year label and the year in current-culture digits.
            StiReport mainReport = timeShiftGenerator.GetTimeShift(
                sections,
                reportModel.StartPersianDateTime.Year,
                reportModel.StartPersianDateTime.Month,
                reportModel.ReportShiftIdInsteadOfShiftNumber,
                Dalnoro.Web.Properties.Resources.TimeShift + " " + Dalnoro.Web.Properties.Resources.Monthly,
                string.Concat(reportModel.StartPersianDateTime.MonthName, " ", Dalnoro.Web.Properties.Resources.Year, " ", ExtensionMethods.ToCurrentCultureNumber(reportModel.Year)),
                reportModel.ReportEachSectionInPage,
                groupByItem,
                (ReportsOrderByItemEnum)EmbeddedDataReader.ReadInt32(54644),
                EmbeddedDataReader.ReadInt32(54648) != 0);

            if (reportModel.Print)
            {
                // Printing sends the report to the printer and returns an empty snapshot, so the
                // viewer shows nothing.
                mainReport.Print(EmbeddedDataReader.ReadInt32(54652) != 0);
                return StiMvcViewer.GetReportSnapshotResult(new StiReport());
            }

            return StiMvcViewer.GetReportSnapshotResult(mainReport);
        }
        #endregion


        #region " Tradod Card Report "
        [HttpPost]
        [OperationLog(DalnoroDefinitions.OperationCodesEnumeration.Report)]
        [ValidateAntiForgeryToken]
        [CustomAuthorizationAttribute()]
        public async Task<ActionResult> TradoodCardReport(TradodCardReportModel model, string reportTitle)
        {
            var dataTask = GenerateReportAsync(model);
            PrepareTradodCardReport(model);

            await dataTask;

            if (!ModelState.IsValid)
                return View(model);

            // Builds the Persian start and end dates from the model's dates. Index 0 is the start
            // and index 1 is the end.
            var dateRange = GetPersianDateRange(
                model.StartDate,
                model.EndDate,
                model.Month < EmbeddedDataReader.ReadInt32(54524),
                (DalnoroDefinitions.WebUserProfileSettingCodesEnumeration)(short)EmbeddedDataReader.ReadInt32(54528),
                EmbeddedDataReader.ReadInt32(54532));
            model.StartPersianDateTime = dateRange[0];
            model.EndPersianDateTime = dateRange[1];

            await GenerateReportAsync(null, null, model.SortDirectionId, model.SortItemId, null);

            ApplyReportOutputOptions(reportTitle, model);

            TempData[ReportTempDataKey] = model;

            return View(model);
        }
        #endregion
    }
}
