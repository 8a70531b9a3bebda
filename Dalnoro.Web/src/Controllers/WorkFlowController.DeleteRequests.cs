/*
 * Two AJAX POST actions delete a workflow request or one of its attachments through the WCF
 * workflow client and answer with JSON. Each action first refuses a negative id. Any exception is
 * copied into ModelState and comes back as a success=false reply carrying the collected errors.
 */
using Dalnoro.Common;
using Dalnoro.Common.ExtentionsAndUtilities;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.WorkFlow;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.GeneralDefinitions;


namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        #region Action دریافت اطلاعات یک درخواست 
        #endregion
        #region Action حذف یک درخواست  
        [Filters.AuthorizeUser, Filters.AjaxOnly, HttpPost]
        public async Task<JsonResult> DeleteRequestById(int id)
        {
            try
            {
                // Zero passes this check. Only negative ids are refused before the service is
                // called.
                if (id < 0)
                {
                    // The invalid-id reply puts its text under the key message, while the
                    // exception reply below uses errorMessage.
                    return Json(new { success = false, message = Resources.InvalidId }, JsonRequestBehavior.AllowGet);
                }

                // Only the employee who made the request may delete it.
                if (workflowWcfService.GetRequestById(id)?.EmpNo != SecurityContext.CurrentUser.Emp_No)
                    return AccessDeniedWFJsonResult();

                // If the service returns null for the id, EmpNo is null and differs from any
                // non-null employee number of the current user. Such ids end at the access-denied
                // reply above and never reach the delete.
                var success = workflowWcfService.DeleteRequestByRequestId(id);

                return Json(new { success = success }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            // This is reached only after an exception, because the try block returns on every
            // other path.
            return Json(new { success = false, errorMessage = GetModelStateErrors(ModelState) }, JsonRequestBehavior.AllowGet);

        }

        #endregion
        #region Action حذف پیوست  

        [Filters.AuthorizeUser, Filters.AjaxOnly, HttpPost]
        public async Task<JsonResult> DeleteFileById(int attachId)
        {
            try
            {
                if (attachId < 0)
                {
                    return Json(new { success = false, message = Resources.InvalidId }, JsonRequestBehavior.AllowGet);
                }

                // The service result is placed in the JSON as it is returned, under the key
                // success.
                var success = workflowWcfService.DeleteFileByIdAsync(attachId);

                return Json(new { success = success }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            return Json(new { success = false, errorMessage = GetModelStateErrors(ModelState) }, JsonRequestBehavior.AllowGet);

        }

        #endregion
    }
}
