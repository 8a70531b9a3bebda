/*
 * Builds the special-card management page and saves card changes posted from it. Manage starts the
 * employee grid load, the device grid load and a device count together, then awaits all three into
 * one view model. SaveSpecialCards checks model state, hands the posted JSON to
 * SaveInvalidCardsAsync, and reports success or the collected errors as JSON.
 * SaveInvalidCardsAsync turns the JSON into a distinct list of card DTOs for one device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        
        public async Task<ActionResult> Manage()
        {
            // All three tasks start before any await, so they run at the same time and are awaited
            // only while the model is built.
            var employeesGridTask = LoadEmployeesGridData(1, 10, "", "");
            var devicesGridTask = LoadEmployeesGridDataByPage(1, "", "");

            var devicePredicate = new ServicePredicateBuilder<DtoDevice>
            {
                Criteria = Criteria<DtoDevice>.True().And(q => q.ProductNumber, OperatorEnum.ServiceIsNotNull, MessageCodesSecondary)
            };
            // Counts only devices whose ProductNumber is not null; HasAnyDevices is true when the
            // count is above zero.
            var deviceCountTask = deviceService.DeviceGetCountAsync(devicePredicate);

            var model = new InvalidCardsManagementModel()
            {
                DevicesGridViewModel = await devicesGridTask,
                EmployeesGridViewModel = await employeesGridTask,
                HasAnyDevices = (await deviceCountTask) > 0,
                SelectedEmployeesInJsonFormat = "[]"
            };

            return View(model);
        }

        public async Task<JsonResult> SaveSpecialCards(InvalidCardsManagementModel model)
        {
            // Invalid input returns the model-state errors and skips the save.
            if (ModelState.IsValid == false)
                return Json(GetModelStateErrors(ModelState));

            try
            {
                await SaveInvalidCardsAsync(model);
                return Json(new
                {
                    isSuccess = true,
                    successMsg = Resources.SuccessOperationMessage
                });
            }
            catch (Exception ex)
            {
                // Any exception from the save, including a JSON parse failure, is added to model
                // state and returned through the same error JSON as validation errors.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }

        private async Task SaveInvalidCardsAsync(InvalidCardsManagementModel model)
        {
            var invalidCards = JsonConvert.DeserializeObject<List<InvalidCardsModel>>(model.ChangedDataInJsonFormat);
            // Duplicates are removed using InvalidCardsModel's equality before mapping.
            invalidCards = invalidCards.Distinct().ToList();

            // With an empty list no service call is made, and the caller still reports success.
            if (invalidCards.Any())
            {
                var serializedDtoSpecialCards = invalidCards.Select(card =>
                    new DtoDeviceSpecialCard
                    {
                        CardNumber = card.CardNumber.ToString(),
                        IsActive = card.IsActive
                    }).ToList();

                await deviceService.DeviceSaveSpecialCardAsync(model.DeviceNumber, serializedDtoSpecialCards, DeviceSpecialCardsFieldEnumeration.CardNumber);
            }
        }
    }
}
