/*
 * Serves the device page's special cards and the "without fingerprint" settings as JSON.
 * GetSpecialCards maps the device's cards to view models, then fills in employee details from one
 * batched summary lookup. The two WithoutFingerPrint actions return an object with success and
 * text fields; if an exception is thrown, its messages go into ModelState and the model-state
 * errors are returned instead. GetDevicesInJsonFormat writes a trimmed device list into the view
 * model as a JSON string.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        #region Public Methods

        public async Task<JsonResult> GetSpecialCards(int deviceID)
        {
            var cards = mapper.Map<List<DtoDeviceSpecialCard>, List<DeviceSpecialCardModel>>(await deviceService.DeviceSpecialCardGetListAsync(deviceID, DeviceSpecialCardsFieldEnumeration.All));
            // Makes one lookup for the distinct employee numbers rather than one per card; for
            // example, three cards held by two employees send a list of two numbers.
            var assignedEmployees = employeeService.EmployeeGetListSummaryInformation(
                cards.Select(x => x.Emp_No)
                    .Distinct()
                    .ToList()
            );
            foreach (var card in cards)
            {
                var assignedEmp = assignedEmployees.FirstOrDefault(emp => emp.Emp_No == card.Emp_No);
                // A card with no matching summary keeps its mapped name, section and status
                // unchanged.
                if (assignedEmp == null) continue;
                card.FamilyName = assignedEmp.FamilyName;
                card.SectionTitle = assignedEmp.SectionTitle;
                card.WorkingStatus = assignedEmp.IsCut ? Resources.SitIn : Resources.Working;
            }

            return Json(cards);
        }

        public async Task<ActionResult> WithoutFingerPrintDeviceSend(int deviceNumber)
        {
            try
            {
                var opResult = await deviceService.DeviceSendWithoutFingerAsync(deviceNumber);
                // A nonzero Result is treated as failure, and the message is looked up in the
                // resources by that code.
                if (opResult.Result != 0)
                {
                    opResult.ResultMessage =
                        SharedConcepts.Resources.ErrorMessageResourcesHelper.GetMessageFromResource(opResult.Result);
                    // Extra info is added after a line break only when it is not blank and, once
                    // trimmed, differs from the resource message ignoring case.
                    if (!string.IsNullOrWhiteSpace(opResult.AdditionInfo) &&
                        !opResult.AdditionInfo.Trim().Equals(opResult.ResultMessage,
                            StringComparison.InvariantCultureIgnoreCase)) opResult.ResultMessage += "<br /> " + opResult.AdditionInfo;
                }
                else
                {
                    opResult.ResultMessage = Resources.SuccessOperationMessage;
                }

                return Json(new { success = opResult.Result == 0, text = opResult.ResultMessage });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            // Reached only after an exception, so the response has the model-state error shape,
            // not success and text.
            return Json(GetModelStateErrors(ModelState));
        }

        public async Task<ActionResult> WithoutFingerPrintPrivilegeManagement(int deviceNumber, string changedDataInJsonFormat)
        {
            try
            {
                await SaveWithoutFingerPrintAsync(new WithoutFingerPrintManagementModel()
                    {
                        DeviceNumber = deviceNumber,
                        ChangedDataInJsonFormat = changedDataInJsonFormat
                    });

                return Json(new { success = true, text = Resources.SuccessOperationMessage });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }

        public async Task GetDevicesInJsonFormat(DeviceTransferTemplatesViewModel model)
        {
            var devices = await deviceService.DevicesGetAllAsync();
            // Only these four fields are serialized, each as a JSON property with the same name.
            model.DevicesInJsonFormat = JsonConvert.SerializeObject(
                devices.Select(dvc => new { dvc.DeviceNumber, dvc.DeviceID, dvc.EnableMergePersonnelCode, dvc.EnableStandardSchedules }).ToList());
        }

        #endregion Public Methods
    }
}
