/*
 * Lets users set the Fix_Kar value on employees, either on every employee matched by the grid's
 * current filter or on individually edited rows posted as JSON. Both save paths use the same grid
 * built by BuildSysActiveGridAsync. On success they redirect to the FixKarEmployees page. On
 * failure they redisplay the form with error messages. A separate JSON endpoint rebuilds the grid
 * with a chosen page size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        public async Task<ActionResult> FixKarEmployees()
        {
            var viewModel = new FixKarEmployeesManagementModel();
            // The first load uses page size 1 with an empty grid name and filter.
            viewModel.GridViewModel = await BuildSysActiveGridAsync(1, "", "");
            return View(viewModel);
        }

        public async Task<ActionResult> FixKarEmployeesReference(FixKarEmployeesManagementModel model,
            string submitAction)
        {
            model.GridViewModel = await BuildSysActiveGridAsync(1, "", "");
            var submitMode = Resources.SubmitForAll;
            if (!ModelState.IsValid)
            {
                model.GridViewModel = await BuildSysActiveGridAsync(1, "", "");
                return View(model);
            }

            // The submit button's text is compared case-insensitively with the localized
            // SubmitForAll resource, and any other value, null included, takes the per-row path.
            if (string.Equals(submitAction, submitMode, StringComparison.OrdinalIgnoreCase))
            {
                // The criteria come from the filter the user applied to the grid, so the bulk
                // update targets what that filter selects.
                var employeeCriteria =
                    MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.GridViewFilteringString, "", 0, 0,
                        new List<string>());
                // The property name is read from a lambda, so the update key follows the real
                // Fix_Kar property of DtoEmployee.
                var fixKarPropertyName = GenericReflectionHelper<DtoEmployee>.GetPropertyName(q => q.Fix_Kar);
                try
                {
                    await employeeClient.EmployeeBulkSaveForFixKarAsync(employeeCriteria,
                        new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>(fixKarPropertyName, model.FixKarForAll)
                        });
                    // TempData keeps the message across the redirect that follows.
                    TempData["SuccessMessage"] =
                        string.Format(Resources.SuccessOperationMessage);
                    return RedirectToAction("FixKarEmployees");
                }
                catch (Exception fillError)
                {
                    // Errors are recorded here, and execution falls through to redisplay the form.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(fillError, ModelState, TempData);
                }
            }
            else
            {
                // Distinct drops repeated entries according to FixKarModel's equality.
                var fixKarModels =
                    JsonConvert.DeserializeObject<List<FixKarModel>>(model.ChangedDataInJsonFormat).Distinct()
                        .ToList();
                var employeeFixKars =
                    fixKarModels.Select(fk => new DtoEmployeeFixKar
                    {
                        IDEmployee = fk.IDEmployee,
                        IDFixKar = fk.IDFixKar,
                        Serial = fk.Serial,
                        StartDate = fk.StartDate.DateTimeFromPersianText()
                    }).ToList();
                try
                {
                    var operationResult = await employeeClient.EmployeeSaveForFixKarAsync(employeeFixKars);
                    TempData["SuccessMessage"] =
                        string.Format(Resources.SuccessOperationMessage);
                    return RedirectToAction("FixKarEmployees");
                }
                catch (Exception saveError)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(saveError, ModelState, TempData);
                }
            }

            // The grid is rebuilt before the form is shown again with its errors.
            model.GridViewModel = await BuildSysActiveGridAsync(1, "", "");
            return View(model);
        }

        public async Task<JsonResult> FillgridViewWithDifferentPageSizeAsync(int pageSize, string gvName,
            string gvFilter)
        {
            // A page size of zero or less falls back to 5, so 0 gives 5 and 20 stays 20.
            var viewModel =
                await BuildSysActiveGridAsync(pageSize <= 0 ? 5 : pageSize, gvName, gvFilter);
            return Json(viewModel);
        }
    }
}
