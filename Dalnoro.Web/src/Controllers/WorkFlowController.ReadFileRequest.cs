/*
 * Handles a POST that fetches the attachments stored under one attachment-base id from the
 * workflow service and returns them as JSON, with each file's bytes encoded as Base64. Any
 * exception is handed to a helper along with ModelState and TempData, and the reply always carries
 * the attachment list, the model-state errors and the success flag.
 */
using AutoMapper;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.DtoMobile.Param;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;


namespace Dalnoro.Web.Controllers
{
    public partial class WorkFlowController : BaseController
    {
        [System.Web.Mvc.HttpPost]
        public async Task<JsonResult> ReadFileRequest(int idAttachmentBase)
        {
            bool Success = false;
            List<ParamAttachment> lstParamAttachment = new List<ParamAttachment>();

            try
            {
                // Ids of zero or below skip the service call, so the reply carries an empty list.
                if (idAttachmentBase > 0)
                {
                    List<DtoAttachment> lstDtoAttachment = workflowWcfService.ReadFileRequest(idAttachmentBase);
                    lstDtoAttachment.ForEach((item) =>
                    {
                        // Each DtoAttachment becomes a ParamAttachment, and its raw bytes are
                        // Base64-encoded so they can travel in the JSON body; for example, three
                        // bytes become four characters.
                        lstParamAttachment.Add(new ParamAttachment
                        {
                            Format = item.Format,
                            Name = item.Name,
                            AttachmentBase64 = Convert.ToBase64String(item.Attachment),
                            RequestId = item.RequestId,
                            AttachmentId = item.AttachmentId
                        });
                    });
                }

            }
            catch (Exception cx)
            {
                Success = true;
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(cx, this.ModelState, this.TempData);
            }

            return Json(new
            {
                info = lstParamAttachment,
                modelError = GetModelStateErrors(this.ModelState),
                success = Success
            });
        }
    }
}
