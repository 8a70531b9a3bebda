/*
 * Serves a workflow flow, looked up by request id, as JSON to AJAX GET calls. On success it
 * returns the service's items with success true; on any exception it returns the collected
 * model-state error messages with success false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Report;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

using ExtensionMethods = Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities.ExtensionMethods;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        [AuthorizeUser, AjaxOnly, HttpGet]
        public async Task<JsonResult> GetFlowByRequestId(int RequestId)
        {
            var success = false;

            try
            {
                var items = await workflowWcfService.GetFlowByRequestIdAsync(RequestId);

                success = true;
                // AllowGet is required here because MVC's Json refuses to answer GET requests
                // without it.
                return Json(new { success, items }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                success = false;

                // Puts the exception's messages into ModelState so the return below can send them
                // back.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            // Reached only after an exception, since the try block returns on success.
            return Json(new { Models = GetModelStateErrors(ModelState), success }, JsonRequestBehavior.AllowGet);
        }


    }
}
