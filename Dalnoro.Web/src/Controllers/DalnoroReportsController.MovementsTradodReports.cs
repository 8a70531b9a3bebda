/*
 * Two POST actions handle report filter forms. Each one starts report generation from the posted
 * model and fills the model's form data while that runs. It then resolves a Persian start and end
 * date and starts a second generation call with the grouping and sort choices. After awaiting the
 * first task, an embedded validity check decides whether the action returns the view at once or
 * first applies output options and stores the model in TempData.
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
        [System.Web.Mvc.HttpPost]
        public async Task<ActionResult> MonthlyMovementsTrubleshootingReport (MonthlyMovementsTrubleshootingReportModel model, string reportName)
        {
            // This task starts before the model is prepared and the dates are resolved, so it runs
            // alongside those steps and is awaited only just before the validity check.
            var _Task = GenerateReportAsync (model);

            this.PrepareReportModel (model);

            // The returned array holds the start date at index 0 and the end date at index 1, and
            // both are copied onto the model below.
            PersianDateTime[] _DatePair =
                this.GetPersianDateRange (model.StartDate, model.EndDate, model.Month < EmbeddedDataReader.ReadInt32 (54244), DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.TrubleshootingMonthlyMovementsReportEmbeddedReportFileFullName, EmbeddedDataReader.ReadInt32 (54252));

            model.StartPersianDateTime = _DatePair [0];
            model.EndPersianDateTime = _DatePair [1];

            var _Task2 = GenerateReportAsync (
                model.IsReportContinuous,
                model.GroupById,
                model.SortDirectionId,
                model.SortItemId,
                null);

            List<SelectableCards2Model> _SelectableCards2Model = this.DeserializeSelection<List<SelectableCards2Model>> (model.SelectedCardNos2InJsonFormat, DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.SelectableCardsReportEmbeddedReportFileFullName);

            await _Task;

            // ModelState validity becomes 1 or 0 and is compared with an embedded integer; on a
            // match the view is returned without output options or TempData.
            if ((this.ModelState.IsValid ? 1 : 0) == EmbeddedDataReader.ReadInt32 (54276))
                return this.View (model);

            ApplyReportOutputOptions (reportName, model);

            // TempData keeps the model for the next request under the shared ReportTempDataKey.
            this.TempData [ReportTempDataKey] = model;

            return this.View (model);
        }

        [HttpPost]
        [ValidateInput (false)]
        public async Task<ActionResult> TradodModifyReport (TradodModifyReportModel model, string reportTitle)
        {
            // This flag is set before generation starts on the next line, so that call sees it.
            model.ContainsHourlyContract = EmbeddedDataReader.ReadInt32 (54288) != 0;

            var _Task = GenerateReportAsync (model);

            this.PopulateSelectLists (model);

            PersianDateTime[] _DatePair =
                this.GetPersianDateRange (model.StartDate, model.EndDate, model.Month < EmbeddedDataReader.ReadInt32 (54292), DalnoroDefinitions.WebUserProfileSettingCodesEnumeration.TradodModifyReportFilterFormEmbeddedReportFileFullName, EmbeddedDataReader.ReadInt32 (54300));

            model.StartPersianDateTime = _DatePair [0];
            model.EndPersianDateTime = _DatePair [1];

            var _Task2 = GenerateReportAsync (
                model.IsReportContinuous,
                model.GroupById,
                model.SortDirectionId,
                model.SortItemId,
                null);
            await _Task;

            // This is the same embedded validity comparison as in the monthly report action.
            if ((this.ModelState.IsValid ? 1 : 0) == EmbeddedDataReader.ReadInt32 (54320))
                return this.View (model);

            ApplyReportOutputOptions (reportTitle, model);

            this.TempData [ReportTempDataKey] = model;

            return this.View (model);
        }
    }
}
