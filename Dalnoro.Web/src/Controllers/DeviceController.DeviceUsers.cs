/*
 * Three POST actions, each requiring permission 1813, pass a device and user request to the device
 * service and return its result object as JSON. Result code 0 means success, and any other code
 * gets its text from the error resource helper. Exceptions are returned as JSON model errors.
 * DeleteUser differs in that it answers failures with HTTP 400.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using Dalnoro.SharedConcepts.Resources;
using System.Web.UI.HtmlControls;
using System.Threading.Tasks;
using OutputCacheAttribute = System.Web.Mvc.OutputCacheAttribute;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        [HttpPost]
        [Filters.AuthorizeUser(Permissions = new[] { 1813 })]
        public async Task<JsonResult> DownloadAndSaveUser(int deviceId, int userId)
        {
            try
            {
                var dto = await deviceService.DeviceDownloadAndSaveUserAsync(deviceId, userId);
                // Code 0 is returned untouched, keeping whatever message the service set.
                if ((int)dto.Result == 0)
                    return Json(dto);
                dto.ResultMessage = Dalnoro.SharedConcepts.Resources.ErrorMessageResourcesHelper.GetMessageFromResource(dto.Result);
                // AdditionInfo is appended only when it has text and differs, ignoring case and
                // surrounding spaces, from the resource message, so the same sentence is not shown
                // twice.
                if (!string.IsNullOrWhiteSpace(dto.AdditionInfo) &&
                    !dto.AdditionInfo.Trim().Equals(dto.ResultMessage, StringComparison.OrdinalIgnoreCase))
                    dto.ResultMessage += "\n " + dto.AdditionInfo;
                return Json(dto);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        [HttpPost]
        [Filters.AuthorizeUser(Permissions = new[] { 1813 })]
        public async Task<JsonResult> DeleteUser(int deviceId, int userId)
        {
            try
            {
                var dto = await deviceService.DeviceDeleteUserAsync(deviceId, userId);
                return Json(dto, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // Unlike the other actions, a failure here sets status 400, with the model error
                // as the body.
                return new JsonHttpStatusResult(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex), System.Net.HttpStatusCode.BadRequest);
            }
        }

        [HttpPost]
        [Filters.AuthorizeUser(Permissions = new[] { 1813 })]
        public async Task<JsonResult> ClearAllUsers(int userId)
        {
            try
            {
                // The single userId is sent as a one-item list, so the reply is expected to hold
                // one entry.
                var list = await deviceService.DeviceClearAllUsersAsync(new List<int> { userId });
                foreach (var dtoClockOperationResult in list)
                {
                    // A success code gets the success message, or an empty string when that
                    // resource is null.
                    if ((int)dtoClockOperationResult.Result != 0)
                        dtoClockOperationResult.ResultMessage = Dalnoro.SharedConcepts.Resources.ErrorMessageResourcesHelper.GetMessageFromResource(dtoClockOperationResult.Result);
                    else
                        dtoClockOperationResult.ResultMessage = Resources.SuccessOperationMessage ?? "";
                }
                // An empty reply makes this index throw, and the catch turns that into a JSON
                // model error.
                return Json(list[0]);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }
    }
}
