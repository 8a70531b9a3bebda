/*
 * Builds and saves special-card assignments for a device, drawn from an employee grid and a device
 * grid. The GET action starts three loads at once: an employee grid page, a device grid page and a
 * count of devices whose ProductNumber equals MessageCodesTertiary. It then awaits all three into
 * one view model. The POST action validates, deserializes the changed rows from JSON and saves
 * them per device. Failures come back as model-state error JSON.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web.Mvc;
using log4net;
using Dalnoro.Report;
using Dalnoro.Common;
using System.Net.Mail;


namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        public async Task<ActionResult> WithoutFingerPrintManagementAsync()
        {
            // All three tasks are started before any await, so the service calls overlap instead
            // of running one after another.
            var employeesGridViewModelTask = LoadSelectedEmployeesGridData(1, 10, "", "");
            var devicesGridViewModelTask = LoadSelectedEmployeesGridDataByPage(1, "", "");
            var predicate = new ServicePredicateBuilder<DtoDevice>();

            predicate.Criteria = Criteria<DtoDevice>.True().And(q => q.ProductNumber, OperatorEnum.Equal, MessageCodesTertiary);

            var countTask = deviceService.DeviceGetCountAsync(predicate);
            // HasAnyDevices is true only when the count is at least one.
            var model = new WithoutFingerPrintManagementModel() { DevicesGridViewModel = await devicesGridViewModelTask, EmployeesGridViewModel = await employeesGridViewModelTask , HasAnyDevices = await countTask > 0 };
            // Starting with an empty JSON array gives the client a valid selection to parse.
            model.SelectedEmployeesInJsonFormat = "[]";
            return View(model);

        }

        [HttpPost]
        public async Task<JsonResult> WithoutFingerPrintManagementAsync(WithoutFingerPrintManagementModel model)
        {
            // Invalid input returns its errors without reaching the save.
            if (ModelState.IsValid == false)
            {
                return Json(GetModelStateErrors(ModelState));
            }

            try
            {
                await SaveWithoutFingerPrintAsync(model);
                return Json(new {Status = true, Message = Resources.SuccessOperationMessage });
            }
            catch (Exception exc)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(exc, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        private async Task SaveWithoutFingerPrintAsync(WithoutFingerPrintManagementModel model)
        {
            // Distinct drops rows that are equal under WithoutFingerPrintModel's equality before
            // mapping.
            var deletedCardsNums = JsonConvert.DeserializeObject<List<WithoutFingerPrintModel>>(model.ChangedDataInJsonFormat).Distinct().ToList();

            // An empty change list makes no service call.
            if (deletedCardsNums.Count > 0)
            {
                var dtoDeviceSpecialCard = deletedCardsNums.Select((q) => new DtoDeviceSpecialCard() { CardNumber = q.CardNumber, EmployeeID = q.EmployeeID }).ToList();
                // The combined flags mark both CardNumber and Employee as fields to save.
                await this.deviceService.DeviceSaveSpecialCardAsync(model.DeviceNumber, dtoDeviceSpecialCard, Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration.CardNumber | Dalnoro.SharedConcepts.DalnoroDefinitions.DeviceSpecialCardsFieldEnumeration.Employee);
            }
        }

        public async Task<JsonResult> GetEmployeesGridResultAsync(int pageIndex, int pageSize, string sortBy, string filter)
        {
            // A page size of zero or less falls back to 10, so pageSize -5 loads 10 rows.
            MdsKnockoutGridViewModel model = await LoadSelectedEmployeesGridData(pageIndex, pageSize > 0 ? pageSize : 10, sortBy, filter);
            return Json((object)model);
        }
    }
}
