/*
 * Serves the manual kardex increment/decrement page: the action builds a default model, awaits
 * RunManualKardex on it, then renders the default view with that same model.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.Report;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController {
        public async Task<ActionResult> ManualAddIncDecKardex() {

            // Starts with the save type set to the current month and an empty delete sub-model, so
            // that member is not null when passed on.
            ManualIncrementDecrementKardexModel duplicateKardexModel = new ManualIncrementDecrementKardexModel() {
                DuplicateMorMamSaveType = (short) DuplicateMorMamSaveTypes.OnCurrentMonth,
                DeleteManualIncrementDecrementKardex = new DeleteManualIncrementDecrementKardexModel()
            };

            // Awaited before View, so the model is rendered only after RunManualKardex completes.
            await RunManualKardex(duplicateKardexModel);
            return View(duplicateKardexModel);
        }
    }
}
