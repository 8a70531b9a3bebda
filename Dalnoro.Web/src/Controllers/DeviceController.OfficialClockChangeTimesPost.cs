/*
 * Sets whether a device's official clock change times are disabled through the device service and
 * returns the outcome as JSON with a localized message; invalid input or exceptions return
 * model-state errors instead.
 */
using System;
using System.Web;
using System.Web.Mvc;

using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Common;
using Dalnoro.Web.Filters;

// For using resource files
using System.Globalization;           // CultureInfo
using System.Resources;
using Dalnoro.SharedConcepts.Resources;
using System.Web.UI;



namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region Official Time Change




        public async System.Threading.Tasks.Task<JsonResult> OfficialClockChangeTimesPost(OfficialClockChangeTimesViewModel model)
        {
            if (ModelState.IsValid == false) { return Json(GetModelStateErrors(ModelState)); }

            try
            {
                DtoClockOperationResult result = await deviceService.DeviceSetToBackwardOrForwardClockAsync(model.DeviceNumber, model.TheTimesOfTheOfficialClockChangeWillBeDisabled);
                // Negative codes are failures mapped to a resource message; zero and positive
                // codes count as success.
                if (result.Result < 0) {
                    result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                    // Extra detail is appended only when non-blank and not the same text, ignoring
                    // case and outer whitespace, as the mapped message.
                    if (!string.IsNullOrWhiteSpace(result.AdditionInfo) && result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase) == false) { result.ResultMessage = $"{result.ResultMessage}<br /> {result.AdditionInfo}"; }
                }
                else {
                    result.ResultMessage = Properties.Resources.SuccessOperationMessage;
                }

                return Json(result);
            }
            catch (Exception ex)
            {
                // Exception messages go into ModelState so the final return reports them like
                // validation errors.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }



        #endregion
    }
}
