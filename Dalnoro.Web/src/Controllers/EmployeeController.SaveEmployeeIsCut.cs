/*
 * Handles the POST that marks an employee as cut. It checks that an end date was given and parses
 * it as a Persian calendar date. It then sends the cut record to the employee service and clears
 * the user's saved last-page setting. Every path returns JSON: either a success message or the
 * model-state errors.
 */
using AutoMapper;
using Autofac;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region EmployeeIsCut


        #region CutEmploye
        [HttpPost]
        public async Task<JsonResult> SaveEmployeeIsCut(EmployeeIsCutViewModel viewModel)
        {
            // A blank date is added as a model error, so the check below reports it together with
            // any binding errors.
            if (string.IsNullOrWhiteSpace(viewModel.EmployeeIsCut.EndDateFormatted))
                ModelState.AddModelError(string.Empty, string.Format(Resources.RequiredValidationErrorMessage, Resources.Date));
            if (ModelState.IsValid == false)
                return Json(GetModelStateErrors(ModelState));
            try
            {

                // An exception from parsing or from the service call is handled by the outer catch
                // rather than escaping the action.
                var endDate = MD.PersianDateTime.PersianDateTime.Parse(viewModel.EmployeeIsCut.EndDateFormatted, "\\/|-");

                await employeeClient.EmployeeSaveForIsCutAsync(new DtoEmployeeIsCut
                {

                    Emp_No = viewModel.EmployeeIsCut.Emp_No,
                    End_Date = endDate.ToShortDateInt(),
                    Cut_Reason = viewModel.EmployeeIsCut.Cut_Reason,
                    IsCut = true
                });

                // A failure while clearing the setting is swallowed, so it cannot turn a completed
                // save into an error response.
                try
                {
                    userProfileService.ClearUserSetting(WebUserProfileSettingCodesEnumeration.LastPageData);
                }
                catch
                {
                    // ignored
                }

                return Json(new
                {
                    Success = true,
                    Message = string.Format(Resources.SuccessOperationMessage)
                });
            }
            catch (Exception exception)
            {
                // Exception messages are written into ModelState or TempData, and the return below
                // sends the model-state errors.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
            }

            return Json(GetModelStateErrors(ModelState));
        }

        #endregion
        #endregion
    }
}
