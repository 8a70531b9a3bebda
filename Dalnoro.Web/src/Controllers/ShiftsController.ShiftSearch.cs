/*
 * Serves the shift search grids, the HpShift selection grid and the shifts management page. The
 * two POST actions clamp the requested page against a constant, pass the criteria to a grid
 * builder and return the grid as JSON. The child actions render modal views that hold an initial
 * grid. BuildHpShiftsGridModel turns the cached HpShift list into dictionary rows with
 * culture-formatted times. Index builds an empty shift model and fills it through
 * ProcessShiftsManagementAsync before rendering.
 */
namespace Dalnoro.Web.Controllers {
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using Dalnoro.Common;
    using Dalnoro.Web.CustomClasses;
    using Dalnoro.Web.Models;
    using Dalnoro.Web.Properties;
    using Support;
    using ExtensionMethods = Dalnoro.Web.ExtensionMethods;

    public partial class ShiftsController : BaseController {
        [HttpPost]
        public JsonResult SelectableSearchShiftsGridViewData(int page, string searchCriteria, string sortingCriteria) {
            int currentPage;
            // A page at or below a threshold read from EmbeddedDataReader is replaced by a
            // fallback page constant, so the grid builder never receives such pages; any larger
            // page passes through unchanged.
            if(page > EmbeddedDataReader.GetConstant(28184)) { currentPage = page; } else { currentPage = EmbeddedDataReader.GetConstant(28188); }
            MdsKnockoutGridViewModel gridModel = GetSelectableShiftsGridViewModel(currentPage, searchCriteria, sortingCriteria);
            return Json(gridModel);
        }
        [ChildActionOnly]
        public ActionResult SearchShifts() {
            // The first render uses empty search and sort criteria and a fixed starting page.
            MdsKnockoutGridViewModel gridModel = GetShiftsGridViewModel(EmbeddedDataReader.GetConstant(28352), "", "");
            return View("~/Views/Shifts/SearchShiftsModal.cshtml", gridModel);
        }
        [HttpPost]
        public JsonResult SearchShiftsGridViewData(int page, string searchCriteria, string sortingCriteria) {
            // This is the same clamp as in the selectable search, written inline and using its own
            // constants.
            MdsKnockoutGridViewModel gridModel = GetShiftsGridViewModel(page <= EmbeddedDataReader.GetConstant(28356) ? EmbeddedDataReader.GetConstant(28360) : page, searchCriteria, sortingCriteria);
            return Json(gridModel);
        }
        private static MdsKnockoutGridViewModel BuildHpShiftsGridModel() {
            // Rows come straight from the cached list with no search, sort or page slicing
            // applied.
            List<HpShiftModel> hpShifts = CachedParams.AllHpShifts;
            MdsKnockoutGridViewModel gridModel = new MdsKnockoutGridViewModel() { Rows = new List<Dictionary<object, object>>() };
            foreach(HpShiftModel hpShift in hpShifts) {
                string addedDay;
                // An AddedDay at or below the threshold yields an empty suffix.
                if(hpShift.AddedDay <= EmbeddedDataReader.GetConstant(28364)) { addedDay = ""; } else { addedDay = ExtensionMethods.ToCurrentCultureNumberString(hpShift.AddedDay); }
                string endTime = ExtensionMethods.ToCurrentCultureNumber(hpShift.EndTimeFormatted);
                // Only when AddedDay exceeds the threshold does the end time lose its redundant
                // leading zeroes and gain the AddedDay number and the next-day text.
                if(hpShift.AddedDay > EmbeddedDataReader.GetConstant(28368)) {
                    endTime = StringMethods.RemoveRedundantLeftZeroes(endTime) + " " + addedDay + " " + Resources.NextDay;
                }
                // The row keeps both the raw EndTime and the display EndTimeFormatted.
                Dictionary<object, object> row = new Dictionary<object, object>() {
                    { "Id", hpShift.Id },
                    { "AddedDay", hpShift.AddedDay },
                    { "ShiftId", hpShift.ShiftId },
                    { "StartTimeFormatted", ExtensionMethods.ToCurrentCultureNumber(hpShift.StartTimeFormatted) },
                    { "EndTime", hpShift.EndTimeFormatted },
                    { "EndTimeFormatted", endTime },
                    { "ShiftTimeFormatted", ExtensionMethods.ToCurrentCultureNumber(hpShift.ShiftTimeFormatted) }
                };
                gridModel.Rows.Add(row);
            }
            // FoundItems counts every cached shift and is formatted through ToMoneyFormat.
            gridModel.FoundItems = ExtensionMethods.ToMoneyFormat(hpShifts.Count);
            // The paging fields come from fixed constants and are not computed from the row count.
            gridModel.CurrentPage = EmbeddedDataReader.GetConstant(28396);
            gridModel.TotalPages = EmbeddedDataReader.GetConstant(28400);
            gridModel.ItemsPerPage = EmbeddedDataReader.GetConstant(28404);
            gridModel.Paging = GridPagingListHolder.Instance;
            return gridModel;
        }
        [ChildActionOnly]
        public ActionResult HpShifts() {
            MdsKnockoutGridViewModel gridModel = BuildHpShiftsGridModel();
            return View("~/Views/Shifts/SelectableHpShiftModal.cshtml", gridModel);
        }
        public async Task<ActionResult> Index() {
            // The part lists are created here so the model passed on has non-null collections.
            ShiftsManagementModel model = new ShiftsManagementModel() {
                Shift = new ShiftModel() {
                    ShiftParts = new List<ShiftPartModel>(),
                    ShiftRestParts = new List<ShiftRestPartModel>()
                }
            };
            // IsNewForm is true only when the constant read is nonzero.
            model.Shift.IsNewForm = EmbeddedDataReader.GetConstant(57928) != 0;
            await ProcessShiftsManagementAsync(model);
            return View(model);
        }
    }
}
