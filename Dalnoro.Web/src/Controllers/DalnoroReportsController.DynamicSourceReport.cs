/*
 * Three MVC actions run the same steps to build a date-ranged report view. Each starts a report
 * generation from the model, fills the model's lists and sets its Persian start and end dates from
 * a computed range. It then starts a second generation driven by the model's grouping and sort
 * fields and awaits both. Depending on a ModelState check, it either returns the view at once or
 * first applies output options for the given context and keeps the model in TempData.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Support;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class DalnoroReportsController : BaseController
    {
       
        public async Task<ActionResult> Index(WorkflowReportModel model, string context)
        {
            // The task is not awaited here, so it runs alongside the list setup and date
            // conversion below; it is awaited only after the second generation has also started.
            var workflowViewModelTask = GenerateReportAsync(model);
            InitBaseReportLists(model);
            // The flag is true when model.Month is below an integer read from embedded data, and
            // the setting code and last argument are also read from embedded data.
            var persianDates = GetPersianDateRange(model.StartDate, model.EndDate, model.Month < EmbeddedDataReader.ReadInt32(56040), (WebUserProfileSettingCodesEnumeration)(short)EmbeddedDataReader.ReadInt32(56044), EmbeddedDataReader.ReadInt32(56048));
            // Both indices into the returned range are read from embedded data, so which element
            // becomes the start and which the end depends on those stored values.
            model.StartPersianDateTime = persianDates[EmbeddedDataReader.ReadInt32(56052)];
            model.EndPersianDateTime = persianDates[EmbeddedDataReader.ReadInt32(56056)];
            var workingGroupOfWorkflowsViewModelTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);
            await workflowViewModelTask;
            await workingGroupOfWorkflowsViewModelTask;
            // Validity becomes 1 or 0 and is compared with a stored integer; on a match the view
            // is returned without output options or TempData.
            if ((ModelState.IsValid ? 1 : 0) == EmbeddedDataReader.ReadInt32(56068))
            {
                return View(model);
            }
            ApplyReportOutputOptions(context, model);
            // TempData keeps the model available for the next request under ReportTempDataKey.
            TempData[ReportTempDataKey] = model;
            return View(model);
        }

        /// <summary>
        /// Same steps as Index, but bound to BaseReportModel and reading other embedded offsets.
        /// </summary>
        public async Task<ActionResult> CreateDynamicSourceReportApi(BaseReportModel model, string context)
        {
            var workflowViewModelTask = GenerateReportAsync(model);
            InitBaseReportLists(model);
            var persianDates = GetPersianDateRange(model.StartDate, model.EndDate, model.Month < EmbeddedDataReader.ReadInt32(56080), (WebUserProfileSettingCodesEnumeration)(short)EmbeddedDataReader.ReadInt32(56084), EmbeddedDataReader.ReadInt32(56088));
            model.StartPersianDateTime = persianDates[EmbeddedDataReader.ReadInt32(56092)];
            model.EndPersianDateTime = persianDates[EmbeddedDataReader.ReadInt32(56096)];
            var workingGroupOfWorkflowsViewModelTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);
            await workflowViewModelTask;
            await workingGroupOfWorkflowsViewModelTask;
            if ((ModelState.IsValid ? 1 : 0) == EmbeddedDataReader.ReadInt32(56108))
            {
                return View(model);
            }
            ApplyReportOutputOptions(context, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }

        /// <summary>
        /// Repeats CreateDynamicSourceReportApi step for step, differing only in the embedded
        /// offsets it reads.
        /// </summary>
        public async Task<ActionResult> CreateDynamicSourceReport(BaseReportModel model, string context)
        {
            var workflowViewModelTask = GenerateReportAsync(model);
            InitBaseReportLists(model);
            var persianDates = GetPersianDateRange(model.StartDate, model.EndDate, model.Month < EmbeddedDataReader.ReadInt32(56120), (WebUserProfileSettingCodesEnumeration)(short)EmbeddedDataReader.ReadInt32(56124), EmbeddedDataReader.ReadInt32(56128));
            model.StartPersianDateTime = persianDates[EmbeddedDataReader.ReadInt32(56132)];
            model.EndPersianDateTime = persianDates[EmbeddedDataReader.ReadInt32(56136)];
            var workingGroupOfWorkflowsViewModelTask = GenerateReportAsync(model.IsReportContinuous, model.GroupById, model.SortDirectionId, model.SortItemId, null);
            await workflowViewModelTask;
            await workingGroupOfWorkflowsViewModelTask;
            if ((ModelState.IsValid ? 1 : 0) == EmbeddedDataReader.ReadInt32(56148))
            {
                return View(model);
            }
            ApplyReportOutputOptions(context, model);
            TempData[ReportTempDataKey] = model;
            return View(model);
        }
    }
}
