/*
 * Serves JSON for a device's employee grid and special-card list, and for the commands that send
 * valid or invalid employee data to the device. The read actions go through deviceService and
 * employeeService and map or enrich the rows. The two send actions report a result and
 * resultMessage pair. If an exception is thrown, they return the model state errors instead, so
 * callers must handle both response shapes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;
using Dalnoro.Web.Models;
using System.Web.Mvc;
using Dalnoro.Web.Properties;
using EnumValidationAttribute = Dalnoro.Web.Attributes.EnumValidationAttribute;

namespace Dalnoro.Web.Controllers
{
    public partial class DeviceController : BaseController
    {
        /// <summary>
        /// A page size of 0 or less is replaced by the shared default before loading. Json without
        /// AllowGet means MVC refuses these actions on GET requests.
        /// </summary>
        public async Task<JsonResult> GetEmployeesGridData(int pageIndex, int pageSize, string searchText, string sortField)
        {
            var employeesGrid = await LoadEmployeesGridData(pageIndex, pageSize <= 0 ? (int)DefaultValues.PagingMaxItemsPageSize : pageSize, searchText, sortField);

            return Json(employeesGrid);
        }

        public async Task<JsonResult> DeviceSpecialCardSelectAll(int deviceNumber)
        {
            var mapper = this.mapper;
            
            // AutoMapper turns the device's special cards, with all fields requested, into
            // DeviceSpecialCardModel rows.
            var list = mapper.Map<List<DeviceSpecialCardModel>>(await deviceService.DeviceSpecialCardGetListAsync(deviceNumber, DeviceSpecialCardsFieldEnumeration.All));

            var empSummaryInformation = employeeService.EmployeeGetListSummaryInformation(list.Select(c => c.Emp_No).Distinct().ToList());
            // This loop runs once per row, so every row whose Emp_No has a summary is filled; rows
            // without one keep their mapped values.
            foreach (var d in list)
            {
                var employee = empSummaryInformation.FirstOrDefault(c => c.Emp_No == d.Emp_No);
                // For this reference type, default is null, so rows with no matching employee
                // summary are skipped.
                if (employee == default)
                    continue;

                d.FamilyName = employee.FamilyName;
                d.SectionTitle = employee.SectionTitle;
                d.WorkingStatus = employee.IsCut
                    ? Resources.SitIn
                    : Resources.Working;
            }

            return Json(list);
        }

        /// <summary>
        /// isValid is passed to the service unchanged; the caller gets a boolean result plus a
        /// message.
        /// </summary>
        public async Task<ActionResult> DeviceSendValidInValidEmployees(int deviceNumber, bool isValid)
        {
            try
            {
                var result = await deviceService.DeviceSendValidInValidEmployeesAsync(deviceNumber, isValid);
                // Results other than Ok get an error text; the Ok result is reported with the
                // success message.
                if ((int)result.Result != (int)ResultProcessServicesOperationEnumeration.Ok)
                {
                    result.ResultMessage = ErrorMessageResourcesHelper.GetMessageFromResource(result.Result);
                    // The extra info follows a line break and a space, and is added only when it
                    // is not blank and differs from the resource text.
                    if (!string.IsNullOrWhiteSpace(result.AdditionInfo) && !result.AdditionInfo.Trim().Equals(result.ResultMessage, StringComparison.OrdinalIgnoreCase))
                        result.ResultMessage = result.ResultMessage + "<br /> " + result.AdditionInfo;
                }
                else
                {
                    result.ResultMessage = Resources.SuccessOperationMessage;
                }

                // The boolean is true only for the exact Ok value.
                return Json(new
                {
                    result = (int)result.Result == (int)ResultProcessServicesOperationEnumeration.Ok,
                    resultMessage = result.ResultMessage
                });
            }
            catch (Exception ex)
            {
                // Exception messages are written into ModelState and fall through to the error
                // response below.
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(BaseController.GetModelStateErrors(ModelState));
        }

        public async Task<ActionResult> DeviceSendInValidEmps(int deviceNumber, string changedDataInJsonFormat)
        {
            try
            {

                // Success is reported only when saving the changed JSON data for the device
                // finishes without throwing; nothing the save returns is checked.
                await SaveInvalidCardsAsync(new InvalidCardsManagementModel
                {
                    DeviceNumber = deviceNumber,
                    ChangedDataInJsonFormat = changedDataInJsonFormat
                 });
                return Json(new
                {
                    result = true,
                    resultMessage = Resources.SuccessOperationMessage
                });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(ex, ModelState);
            }

            return Json(BaseController.GetModelStateErrors(ModelState));
        }
    }
}
