/*
 * Shows a page built from transfer templates, and takes a post that moves an employee between a
 * source and a destination device, answering with JSON. The post rejects equal device numbers,
 * returns model-state errors when validation or the device service fails, and returns a success
 * flag with a message otherwise.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        public async Task<ActionResult> DeviceAccessTransfer()
        {
            var TransferViewModel = new DeviceTransferTemplatesViewModel();
            await SaveTransferTemplates(TransferViewModel);
            return View(TransferViewModel);
        }

        [HttpPost, AjaxValidationFilter]
        public async Task<ActionResult> DeviceTransferUserBetweenDevices(DeviceTransferTemplatesViewModel ViewModel)
        {
            ClearTempDate();
            // The empty key makes this a model-wide error, so the validity check below fails and
            // the service is never called.
            if (ViewModel.SourceDeviceNumber == ViewModel.DestinationDeviceNumber)
                ModelState.AddModelError("", Properties.Resources.SourceAndDestinationNotBeEqual);

            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            try
            {
                var result = await deviceService.DeviceTransferUserBetweenDevicesAsync(ViewModel.EmpNo, ViewModel.SourceDeviceNumber, ViewModel.DestinationDeviceNumber);

                return Json(new
                {
                    result = true,
                    message = string.Format(Properties.Resources.SuccessOperationMessage)
                });
            }
            catch (Exception Error)
            {
                // Exception messages land in ModelState or TempData, then control falls through to
                // the error response below.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(Error, ModelState, TempData);
            }

            // Reached only after an exception; the error list may be empty if the messages went to
            // TempData.
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
