/*
 * Serves the device list page and three POST actions that answer with JSON. Index starts loading
 * the grid and counting devices at the same time, then awaits both to build its view model.
 * EditDevice and OperationalCardsManageForSingleDevice both pass a model to
 * SaveOperationalCardsAsync; the second builds that model from a device number and a JSON string.
 * If anything throws, each POST action copies the exception messages into ModelState and returns
 * those errors instead of a success object.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// دستگاه حضوراقحی
    /// </summary>
    public partial class DeviceController : BaseController
    {
        /// <summary>
        /// لیست دستگاهها
        /// </summary>
        public async Task<ActionResult> Index()
        {
            // Both tasks are started before either is awaited, so the grid query for page 1,
            // called with empty string arguments, and the count query can overlap.
            var gridViewModelTask = GetGridViewDataAsync(1, "", "");
            // Counts the devices whose ProductNumber matches MessageCodesPrimary under the Like
            // operator; HasAnyDevices is true only when this count is above zero.
            var countTask = deviceService.DeviceGetCountAsync(new ServicePredicateBuilder<DtoDevice>
            {
                Criteria = Criteria<DtoDevice>.True()
                    .And(q => q.ProductNumber, OperatorEnum.Like, MessageCodesPrimary)
            });

            var viewModel = new OperationalCardsManagementModel
            {
                GridViewModel = await gridViewModelTask,
                HasAnyDevices = await countTask > 0
            };

            return View(viewModel);
        }

        /// <summary>
        /// ویرایش دستگاه
        /// </summary>
        /// <param name="model"></param>
        [HttpPost]
        public async Task<ActionResult> EditDevice(OperationalCardsManagementModel model)
        {
            try
            {
                await SaveOperationalCardsAsync(model);
                return Json(new { Success = true, Messages = Resources.SuccessOperationMessage });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }
            // Reached only after the catch has filled ModelState, because the try block always
            // returns on success.
            return Json(GetModelStateErrors(ModelState));
        }

        /// <summary>
        /// ذخیره عملیات تغییر در دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        /// <param name="changedDataJson"></param>
        [HttpPost]
        public async Task<ActionResult> OperationalCardsManageForSingleDevice(int deviceNumber, string changedDataJson)
        {
            try
            {
                // Only the device number and the JSON text are set, so every other property of the
                // model keeps its default value.
                var modelData = new OperationalCardsManagementModel
                {
                    DeviceNumber = deviceNumber,
                    ChangedDataInJsonFormat = changedDataJson
                };
                await SaveOperationalCardsAsync(modelData);
                return Json(new { Success = true, Messages = Resources.SuccessOperationMessage });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        /// <summary>
        /// ارسال عملیات کلیدهای عملکردی دستگاه
        /// </summary>
        /// <param name="deviceNumber"></param>
        [HttpPost]
        public async Task<ActionResult> DeviceSendFunctionKey(int deviceNumber)
        {
            try
            {
                var resultObject = await deviceService.DeviceSendFunctionKeyAsync(deviceNumber);
                // Listening is the only result that counts as success, and it gets the generic
                // success message.
                if (resultObject.Result != ClockOperationResultEnum.Listening)
                {
                    resultObject.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(resultObject.Result);
                    // AdditionInfo is appended after a line break only when it is not blank and,
                    // once trimmed, differs from the resource message ignoring case. For example,
                    // the message "Timeout" with AdditionInfo " timeout " is shown once, without
                    // the extra text.
                    if (!String.IsNullOrWhiteSpace(resultObject.AdditionInfo) &&
                        (!resultObject.AdditionInfo.Trim().Equals(resultObject.ResultMessage, StringComparison.OrdinalIgnoreCase)))
                    {
                        resultObject.ResultMessage += "<br /> " + resultObject.AdditionInfo;
                    }
                }
                else
                {
                    resultObject.ResultMessage = Resources.SuccessOperationMessage;
                }
                return Json(new { Success = resultObject.Result == ClockOperationResultEnum.Listening, Messages = resultObject.ResultMessage });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
