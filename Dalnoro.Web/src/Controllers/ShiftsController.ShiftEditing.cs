/*
 * Serves the JSON endpoints for editing shifts: changing a shift's code, getting the next free
 * shift number, building range-slider models for new work and rest parts of a shift, and deleting
 * a shift. Each action hands its work to the shifts service or RangeSliderHelper and turns any
 * exception into a JSON error result, so the client receives JSON in every case.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> ChangeCode([Bind(Include = "ShiftCode1,ShiftCode2,DisableShift")] ChangeShiftCodeViewModel viewModel)
        {
            try
            {
                await shifts.ShiftChangeNumberAsync(viewModel.ShiftCode1, viewModel.ShiftCode2, viewModel.DisableShift);
                return Json(new
                {
                    Result = true,
                    Message = Resources.SuccessOperationMessage
                });
            }
            catch (Exception ex)
            {
                // The exception's messages are recorded here, and control then falls through to
                // the return below, which sends them back instead of the success object.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        public async Task<JsonResult> NextShiftNumber()
        {
            try
            {
                return Json((await shifts.ShiftGetNextShiftNumberAsync()));
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        public async Task<JsonResult> GetNewShiftPartModel(string from, string to, int index)
        {
            try
            {
                // The from and to bounds reach the helper as raw strings, so any parsing failure
                // surfaces as an exception handled in the catch below.
                var viewModel = await RangeSliderHelper.GetNewShiftPartRangeSliderModel(from, to, index);

                return Json(viewModel);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        public async Task<JsonResult> GetNewShiftRestPartModel(string from, string to, int index)
        {
            try
            {
                var viewModel = await RangeSliderHelper.GetNewShiftRestPartRangeSliderModel(from, to, index);

                return Json(viewModel);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Delete(short shiftNumber)
        {
            // The existence check comes first, so a missing shift gets a "nothing found" error
            // rather than a failure from the delete call.
            if (await shifts.GetShiftSummaryInformationByNumberAsync(shiftNumber) == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            try
            {
                await shifts.ShiftDeleteAsync(shiftNumber);

                return Json(true);
            }
            catch (Exception ex)
            {
                // Only Delete sets a 500 status on failure. The other actions return their errors
                // with the default status.
                Response.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }
    }
}
