/*
 * Web endpoints for a device's employee lists, access-card numbers and function-key settings, each
 * delegating the actual work to the shared deviceService. The read endpoint turns a device number
 * from the query into a JSON array of employee numbers. The card endpoint forwards posted employee
 * card numbers to the service. The key endpoint decodes a JSON list of key settings into one
 * DtoDevice, packs each key's checkboxes into a flag value, and sends the device to the service
 * once all keys are applied.
 */
using Dalnoro.Common;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http.Formatting;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// کنترل لر مربوط به بخش دستگاه 
    /// </summary>
    public partial class DeviceController : BaseController
    {
        /// <summary>
        /// بازیابی شماره کارکنان دستگاه انتخاب شده
        /// </summary>
        /// <param name="selectedDevices">لیست شماره دستگاه ها</param>
        /// <returns>فهرست شماره کارکنان</returns>
        [HttpGet]
        public async Task<JsonResult> DeviceGetAllEmployeeSummaryInfoWithTemplateState(List<int> selectedDevices)
        {
            DtoClockEmployeeSummaryInfo summaryInfo;
            List<DtoEmployeeSummaryInformation> employeeList;
            int onlyEmployeeTemplateStatus;
            try
            {
                summaryInfo = new DtoClockEmployeeSummaryInfo();
                employeeList = new List<DtoEmployeeSummaryInformation>();
                // A null or empty selection skips the service call, so the response is an empty
                // JSON array rather than an error.
                if (selectedDevices != null && selectedDevices.Count > 0)
                {
                    // Only the first element is read; any further device numbers in the list have
                    // no effect on the result.
                    onlyEmployeeTemplateStatus = selectedDevices[0];
                    summaryInfo = deviceService.DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(onlyEmployeeTemplateStatus);
                    employeeList = summaryInfo.EmployeeSummaryInfo; 
                } 
                // Only Emp_No is projected, so the client receives a plain array of employee
                // numbers, not the full summary objects.
                return Json(employeeList.Select(i => i.Emp_No));
            }
            catch (Exception exception)
            {
                // Failures are reported as a JSON error model in the same response shape the
                // caller already handles, rather than as an HTTP error status.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }

        /// <summary>
        /// ذخیره شماره کارت های دستگاه برای کاربران
        /// </summary>
        /// <param name="employeeDeviceAccessCard">شماره کارت دستگاه کاربران</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DeviceSaveCardId(List<DtoEmployeeSummaryInformation> employeeDeviceAccessCard)
        {
            // Model-binding errors are returned as JSON before the service is called, so invalid
            // input never reaches the save.
            if (!ModelState.IsValid)
            {
                return Json(BaseController.GetModelStateErrors(ModelState));
            }
            try
            {
                // The service's return value is not inspected; reaching the next line without an
                // exception is what counts as success.
                var result = await deviceService.EmployeeSaveDeviceCardIdAsync(employeeDeviceAccessCard);
                return Json(new { Success = true, Message = string.Format(Dalnoro.Web.Properties.Resources.SuccessOperationMessage) });
            }
            catch (Exception exception)
            {
                // The exception is converted into a model-error object and placed under Data for
                // the client to display.
                var ModelError = (WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
                return Json(new { Success = true, Data = ModelError });
            }
        }


        /// <summary>
        /// ذخیره کلید های دستگاه
        /// </summary>
        /// <param name="operationalCardsManagementModel">کلید های دستگاه</param>
        /// <returns></returns>
        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public async Task SaveFunctionKeysDevice(OperationalCardsManagementModel operationalCardsManagementModel)
        {
            List<OperationalCard> operationalCards;
            Dictionary<int, DtoDevice> dictiondevice;
            DtoDevice devices;
            DeviceKeyActionEnumeration operationMode;
            short intOperationMode;
            DeviceKeyEnumeration btnName ;
            // Starts as an empty list so a blank or whitespace ChangedDataInJsonFormat yields no
            // key changes and no service call. Distinct is applied to the deserialized list before
            // it is processed.
            operationalCards = new List<OperationalCard>();
            if (!string.IsNullOrWhiteSpace(operationalCardsManagementModel.ChangedDataInJsonFormat))
                operationalCards = JsonConvert.DeserializeObject<List<OperationalCard>>(operationalCardsManagementModel.ChangedDataInJsonFormat).Distinct().ToList();
            // Keyed by device number; because every lookup below uses the model's single
            // DeviceNumber, the dictionary holds at most one DtoDevice.
            dictiondevice = new Dictionary<int, DtoDevice>();
            if (operationalCards.Count > 0)
            {
                foreach (var item in operationalCards)
                {
                    // The DtoDevice is created lazily on the first card, so every key setting in
                    // the loop lands on the same object.
                    if (!dictiondevice.TryGetValue(operationalCardsManagementModel.DeviceNumber, out devices))
                    {
                        devices = new DtoDevice() { DeviceNumber = operationalCardsManagementModel.DeviceNumber };
                        dictiondevice.Add(operationalCardsManagementModel.DeviceNumber, devices);
                    }
                    // The mode is reset for each card and built by OR-ing flags. For example,
                    // Active and PasswordKey checked with PasswordCard unchecked gives Active |
                    // KeyPassword.
                    operationMode = default(DeviceKeyActionEnumeration);
                    if (item.Active)
                        operationMode |= DeviceKeyActionEnumeration.Active;
                    if (item.PasswordCard)
                        operationMode |= DeviceKeyActionEnumeration.CardPassword;
                    if (item.PasswordKey)
                        operationMode |= DeviceKeyActionEnumeration.KeyPassword;
                    // The combined flags are stored as a short because that is the type of the
                    // DtoDevice key fields assigned below.
                    intOperationMode = (short)operationMode;
                    btnName = item.DeviceKey; 
                    // If the list repeats a key, the later entry overwrites the earlier one. Keys
                    // with no case here leave the device unchanged.
                    switch (btnName)
                    {
                        case DeviceKeyEnumeration.F1:
                            devices.F1 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.F2:
                            devices.F2 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.F3:
                            devices.F3 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.F4:
                            devices.F4 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K0:
                            devices.K0 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K1:
                            devices.K1 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K2:
                            devices.K2 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K3:
                            // K3, K4 and K5 also copy the card's CardNo into a device-level card
                            // field, so these keys carry a card number as well as a mode.
                            devices.K3 = intOperationMode;
                            devices.ServiceDelay_Card = item.CardNo;
                            break;
                        case DeviceKeyEnumeration.K4:
                            devices.K4 = intOperationMode;
                            devices.Mam_Card = item.CardNo;
                            break;
                        case DeviceKeyEnumeration.K5:
                            devices.K5 = intOperationMode;
                            devices.Mor_Card = item.CardNo;
                            break;
                        case DeviceKeyEnumeration.K6:
                            devices.K6 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K7:
                            devices.K7 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K8:
                            devices.K8 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.K9:
                            devices.K9 = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.Up:
                            devices.Up = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.Down:
                            devices.Down = intOperationMode;
                            break;
                        case DeviceKeyEnumeration.Planning:
                            devices.Planning = intOperationMode;
                            break;
                    }
                }
            }
            // One edit call is made per collected device, awaited in turn. With no cards nothing
            // is sent, and exceptions from deserialization or the service are not caught here.
            foreach (var d in dictiondevice)
            {
                await deviceService.DeviceEditFunctionKeyAsync(d.Value);
            }
        }
    }
}
