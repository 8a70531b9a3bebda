/*
 * Two report actions differ only in the profile setting codes they pass. Each fills the model's
 * option lists and resolves a Persian start and end date from the requested range. It then starts
 * a data load and a report build together, waits for both and returns the view. Output options and
 * the TempData store are applied only when model state is valid.
 */
using AutoMapper;
using Dalnoro.Web.Models;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Stimulsoft.Report;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
        public async Task<ActionResult> PensionReport(BaseReportModel model, string reportTitle)
        {
            // The data load starts once the option lists and period dates are set; it is
            // awaited after the report is queued.
            InitBaseReportLists(model);

            // Element 0 becomes the start and element 1 the end. The flag is true when Month is
            // below 6, so Month 5 gives true and Month 6 false.
            var lFastReportParams = this.GetPersianDateRange(model.StartDate, model.EndDate, model.Month < 6, Dalnoro.SharedConcepts.DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.PensionReport_ReportLog, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.PensionReport_DateRange);
            model.StartPersianDateTime = lFastReportParams[0];
            model.EndPersianDateTime = lFastReportParams[1];

            var loadTask = GenerateReportAsync(model);

            // This starts before the load is awaited, so both can run at once. Its grouping and
            // sort arguments are read from the model at this point.
            var reportTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await loadTask;
            await reportTask;

            // Invalid input returns the view straight away, without output options or TempData.
            if (!ModelState.IsValid)
            {
                return View(model);
            }
            // Valid input stores the model under ReportTempDataKey so the request details are
            // kept for the next request.
            ApplyReportOutputOptions(reportTitle, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }

        /// <summary>
        /// Same flow as PensionReport, with the Document setting codes in place of the
        /// PensionReport ones.
        /// </summary>
        public async Task<ActionResult> Document(BaseReportModel model, string reportTitle)
        {
            InitBaseReportLists(model);

            var lFastReportParams = this.GetPersianDateRange(model.StartDate, model.EndDate, model.Month < 6, Dalnoro.SharedConcepts.DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.Document_ReportLog, (int)Dalnoro.SharedConcepts.DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.Document_DateRange);
            model.StartPersianDateTime = lFastReportParams[0];
            model.EndPersianDateTime = lFastReportParams[1];

            var loadTask = GenerateReportAsync(model);

            var reportTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);

            await loadTask;
            await reportTask;

            // Validity is checked only after both tasks finish, so the load and build run even for
            // invalid input.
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
