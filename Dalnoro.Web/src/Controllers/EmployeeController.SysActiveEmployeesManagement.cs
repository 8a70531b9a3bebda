/*
 * Serves an employee page that shows counts of working and inactive employees, and saves changes
 * to their Sys_Active flag. The page action builds the grid model, then reuses one criteria object
 * for two count calls to employeeClient, swapping only its filter between them. The save action
 * turns a JSON list of checkbox changes into DTOs, sends them in one call, and answers with a JSON
 * success or error object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    ///     کلاس کارمندان
    /// </summary>
    public partial class EmployeeController : BaseController
    {
        public async Task<ActionResult> SysActiveEmployeesManagement()
        {
            var viewModel = new SysActiveEmployeesManagementModel();
            viewModel.GridViewModel = await BuildSpecialCalendarGridAsync(1, "", "");

            var workingEmployeeCriteria =
                MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(
                    @"Family", "Name",
                    false, false, new List<string>());
            // Family then Name is the default sort, used only when the grid request supplies none.
            if (workingEmployeeCriteria.SortCondition == null)
                workingEmployeeCriteria.SortCondition =
                    SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);
            workingEmployeeCriteria.Criteria.And(q => q.IsCut, OperatorEnum.Equal,
                false);
            workingEmployeeCriteria.Criteria.And(q => q.Sys_Active,
                OperatorEnum.Equal, true);

            viewModel.ActiveDeactivateWorkCount =
                await employeeClient.EmployeeGetCountForSysActiveAsync(workingEmployeeCriteria);

            var activeInactiveEmployeeCriteria = Criteria<DtoEmployee>.True()
                .And(q => q.IsCut, OperatorEnum.Equal, false)
                .And(q => q.Sys_Active, OperatorEnum.Equal, false);
            // Replacing Criteria, rather than adding to it, drops the Sys_Active true filter, so
            // the second count covers uncut, inactive employees; the sort condition set above
            // carries over.
            workingEmployeeCriteria.Criteria = activeInactiveEmployeeCriteria;

            viewModel.InactiveWorkingCount =
                await employeeClient.EmployeeGetCountForSysActiveAsync(workingEmployeeCriteria);

            return View(viewModel);
        }

        public async Task<JsonResult> SysActiveEmployeesManagementSave(SysActiveEmployeesManagementModel model)
        {
            // Invalid input returns the model-state errors without calling the service.
            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            // Deserialization runs outside the try, so an exception from it is not turned into
            // model-state messages.
            var sysActiveModels =
                JsonConvert.DeserializeObject<List<SysActiveModel>>(model.ChangedDataInJsonFormat).Distinct().ToList();
            // Each Checked value becomes the new Sys_Active value; the Nris fields are copied
            // across as they are.
            var saveModels = sysActiveModels.Select(q => new DtoEmployeeSysActive
            {
                EmployeeId = q.Id,
                Sys_Active = q.Checked,
                NrisEmployee = q.NrisEmployee,
                NrisLastChangeDate = q.NrisLastChangeDate,
                NrisLastSender = q.NrisLastSender,
                NrisComment = q.NrisComment
            }).ToList();

            try
            {
                var operationResult = await employeeClient.EmployeeSaveForSysActive(saveModels);

                return Json(new
                {
                    HasPass = true,
                    Message = Dalnoro.Web.Properties.Resources.SuccessOperationMessage
                });
            }
            catch (Exception exception)
            {
                // Any failure from the save call is copied into ModelState and returned as errors
                // by the final line.
                WebExceptionHelper.FillModelStateWithExceptionMessages(exception, ModelState);
            }

            return Json(GetModelStateErrors(ModelState));
        }
    }
}
