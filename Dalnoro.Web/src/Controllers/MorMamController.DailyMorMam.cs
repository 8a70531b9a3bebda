/*
 * Serves a daily MorMam screen for one employee through a page action, a posted edit, an AJAX
 * delete and an AJAX grid loader. The page and edit actions both await RunDailyMorMam on the
 * management model, then fill its grid through LoadDailyMorMamGridAsync with empty sorting field
 * and order. A successful edit saves through morMamService and redirects back to DailyMorMam with
 * the same employee, sorting type and page. Each action checks SecurityContext.IsOnlySelf: the
 * read actions swap the requested employee for the current user's, while edit and delete refuse.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using log4net;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        #region Methods

        #region Public

        public async Task<ActionResult> DailyMorMam(int emp_No, int sortingType, int page)
        {
            // A self-only user can view only their own records, whatever employee number the URL
            // carries.
            if (SecurityContext.IsOnlySelf)
                emp_No = SecurityContext.CurrentUser.Emp_No;

            var dailyMorMamManagementModel = new DailyMorMamManagementModel()
            {
                MorMamModel = new MorMamModel() { Emp_No = emp_No },
                Employee = new DtoEmployeeSummaryInformation() { Emp_No = emp_No },
                SortingType = sortingType,
                Page = page
            };

            await RunDailyMorMam(dailyMorMamManagementModel);

            // SortingType is stored on the model but not passed here, so the first grid load uses
            // empty sorting.
            dailyMorMamManagementModel.GridViewModel = await LoadDailyMorMamGridAsync(
                dailyMorMamManagementModel.MorMamModel.Emp_No,
                dailyMorMamManagementModel.Page,
                "",
                "");

            return View(dailyMorMamManagementModel);
        }

        [ActionUserRoleAuthorization(ClaimValues = new[] { UserRoleConsts.ChangesInPersonnelFilesWorkflow_Update_AllPersons })]
        [HttpPost]
        public async Task<ActionResult> EditMorMam(DailyMorMamManagementModel pDailyMorMamManagementModel)
        {
            ClearTempDate();

            await RunDailyMorMam(pDailyMorMamManagementModel);
            pDailyMorMamManagementModel.GridViewModel = await LoadDailyMorMamGridAsync(
                pDailyMorMamManagementModel.MorMamModel.Emp_No,
                pDailyMorMamManagementModel.Page,
                "",
                "");

            // The grid is already loaded by this point, but a self-only user still gets an
            // exception instead of a view.
            if (SecurityContext.IsOnlySelf)
                throw new Exception(Resources.YouDontHaveAccessToThisMenuErrorMessage);

            if (!ModelState.IsValid)
                return View(pDailyMorMamManagementModel);

            var dtoMorMam = mapper.Map<MorMamModel, DtoMor_Mam>(pDailyMorMamManagementModel.MorMamModel);

            try
            {
                await morMamService.MorMamSaveAsync(dtoMorMam, 0);
                TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

                // The anonymous member names Emp_No, SortingType and Page bind to emp_No,
                // sortingType and page because MVC matches route values to parameters
                // case-insensitively.
                return RedirectToAction("DailyMorMam", new
                {
                    pDailyMorMamManagementModel.MorMamModel.Emp_No,
                    pDailyMorMamManagementModel.SortingType,
                    pDailyMorMamManagementModel.Page
                });
            }
            catch (Exception exp)
            {
                // On failure the same posted model is redisplayed with the error messages
                // attached.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
            }

            return View(pDailyMorMamManagementModel);
        }

        [ActionUserRoleAuthorization(new[] { UserRoleConsts.IsAHiperUser })]
        [HttpPost]
        public async Task<JsonResult> DeleteMorMamAjax(int pMorMamNo)
        {
            try
            {
                // The client receives three shapes: null for a self-only user, true on success, or
                // an error object from the catch.
                if (SecurityContext.IsOnlySelf)
                    return Json(null);

                await morMamService.MorMamDeleteAsync(pMorMamNo);

                return Json(true);
            }
            catch (Exception exp)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exp));
            }
        }

        [ActionUserRoleAuthorization(new[] { UserRoleConsts.DailyMorMam_List_SelfOnly, UserRoleConsts.DailyMorMam_List_AllPersons })]
        public async Task<JsonResult> DailyMorMamAjax(int pEmp_No, int pPage = 1, string pSortingField = "", string pSortingOrder = "")
        {
            if (SecurityContext.IsOnlySelf)
                pEmp_No = SecurityContext.CurrentUser.Emp_No;

            MdsKnockoutGridViewModel gridViewModel = await LoadDailyMorMamGridAsync(
                pEmp_No,
                pPage <= 1 ? 1 : pPage,
                pSortingField,
                pSortingOrder);

            return Json(gridViewModel);
        }

        #endregion Public

        #endregion Methods
    }
}
