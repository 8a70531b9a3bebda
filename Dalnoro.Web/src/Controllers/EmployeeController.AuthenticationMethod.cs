/*
 * Supplies employee authentication-method actions: one helper fills a view model with an employee
 * grid plus group and section lists, one action saves device assignments posted as JSON, and one
 * looks up an employee by card serial number.
 */
namespace Dalnoro.Web.Controllers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    using Dalnoro.SharedConcepts.Dto;
    using Models.ViewModels;
    using Newtonsoft.Json;
    using PersianDateTime;

    public partial class EmployeeController : BaseController
    {
        private async Task LoadAuthenticationMethod(EmployeeAuthenticationMethodViewModel model)
        {
            var gridViewModel = GetEmployeesGrid(0, string.Empty, string.Empty, null);
            // Both lookups are started before either is awaited, so they can run at the same time.
            var groupsTask = groupService.GetAllGroupsNumbersTitleAsync();
            var sectionsTask = sectionService.GetAllSectionsNameValueAsync();
            model.GridViewModel = gridViewModel;
            model.AllGroupsNumberTitle = await groupsTask;
            model.AllSectionsNumberTitle = await sectionsTask;
        }

        public async Task<JsonResult> EmployeeAuthenticationUpdate(EmployeeAuthenticationMethodViewModel request)
        {
            List<DtoEmployeeDevice> dtoEmployeeDevices = JsonConvert.DeserializeObject<List<DtoEmployeeDevice>>(request.ChengedDataInJsonFormat);
            // Every record's creation date is overwritten with the current Persian-calendar date,
            // with its digits converted to English digits.
            dtoEmployeeDevices.ForEach(ed => ed.EmployeeDevicesDetail.CreatedDate = PersianDateTime.Now.ConvertPersianDigitsToEnglish());
            bool result_EmployeeSaveForDevice = await employeeClient.EmployeeSaveForDeviceAsync(dtoEmployeeDevices);
            // The client's boolean save result is sent back as the JSON body.
            return Json(result_EmployeeSaveForDevice);
        }

        public async Task<ActionResult> EmployeeGetWithoutSecurity(CardRequest cardRequest)
        {
            if (cardRequest == null)
            {
                return Json(new { success = true, message = "Bad request" });
            }
            // Only the card serial number is passed to the lookup.
            var response = await employeeClient.EmployeeGetWithoutSecurityAsync(cardRequest.cardSerialNumber);
            return Json(new { success = true, data = response });
        }
    }
}
