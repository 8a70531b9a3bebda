using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: these pages load the employee and his month through LoadEmployee and
    // LoadEmployeeHandwork, helpers that no part holds; what they fill (KarkardModel's values, titles and
    // Is*Active flags per card, the employee list and the next/previous months) cannot be read from their
    // callers alone.
    public partial class KarkardController
    {
        /// <summary>
        /// نمایش کارکرد
        /// </summary>
        /// <returns></returns>
        [AuthorizeUser(Permissions = new[] { 1511 })]
        public async Task<ActionResult> Index(int id = 0, int st = 0, int y = 0, int m = 0)
        {
            try
            {
                // Without a requested employee, the page redirects to the last employee, month and
                // sort saved for this user. A saved Id of zero or less leaves the page on id 0.
                if (id <= 0)
                {
                    var lastState = await _userProfileService.GetLastPageDataModelAsync();
                    if(lastState?.Id > 0)
                        return RedirectToAction(nameof(Index), new { id = lastState.Id, st = lastState.SortType, m = lastState.Month, y = lastState.Year });
                }
            }
            catch (Exception exception)
            {
                // A failed lookup is recorded for display, and the page still renders with the
                // requested values.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
            }

            var model = new KarkardViewModel { SortingType = st, Year = y, Month = m, Karkard = new KarkardModel { Emp_No = id } };
            
            await LoadEmployee(model);

            // Only a resolved employee is remembered as the user's last state.
            if(model.Karkard.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Karkard.Emp_No, Month = model.Month, Year = model.Year, SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.WebDalnoro);
            return View(model);
        }

        /// <summary>
        /// کارکرد ایجکس
        /// </summary>
        /// <param name="id"></param>
        /// <param name="y"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1511 })]
        public async Task<ActionResult> IndexAjax(int id, int st, int y, int m)
        {
            var model = new KarkardViewModel { SortingType = st, Year = y, Month = m, Karkard = new KarkardModel { Emp_No = id } };

            await LoadEmployee(model);

            // Same rule as the page action. Each AJAX navigation updates the remembered employee
            // and month.
            if (model.Karkard.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Karkard.Emp_No,
                        Month = model.Month,
                        Year = model.Year,
                        SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.WebDalnoro);

            return Json(model);
        }
        /// <summary>
        /// کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [AuthorizeUser(Permissions = new[] { 1512 })]
        public async Task<ActionResult> Manual(int id = 0, int st = 0, int y = 0, int m = 0)
        {
            // TempData holds this flag for one following request only. A missing value casts to
            // null, which is not true, so the saved state is loaded as usual.
            if ((bool?)TempData[IgnoreLoadLastEmployee] != true)
            {
                try
                {
                    if (id <= 0)
                    {
                        var lastState = await _userProfileService.GetSettingValueAsync<LastPageDataModel>(
                            WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.WebDalnoro);
                        if (lastState?.Id > 0)
                            return RedirectToAction(nameof(Manual), new { id = lastState.Id, st = lastState.SortType, m = lastState.Month, y = lastState.Year });
                    }
                }
                catch (Exception exception)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exception, ModelState, TempData);
                }
            }

            // LoadEmployeeHandwork may change Handwork.Emp_No, so the checks below read the model,
            // not id.
            var model = new KarkardManualViewModel { SortingType = st, Handwork = new HandworkModel { Emp_No = id, Year = y, Month = m } };
            await LoadEmployeeHandwork(model);

            // With no employees available for manual entry, the error page is shown and no last
            // state is saved.
            if (model.TotalEmployeesCount == 0)
            {
                ViewBag.ErrorMessage = Resources.NoManualKarkardEmployeesFoundErrorMessage;
                return View("~/Views/Karkard/ManualError.cshtml");
            }
            // Reached when no employee id was requested or none was resolved. Redirecting with id
            // 0 and setting the flag stops the next request from jumping back to the saved
            // employee.
            if (id <= 0 || model.Handwork.Emp_No <= 0)
            {
                TempData[IgnoreLoadLastEmployee] = true;
                return RedirectToAction(nameof(Manual), new { id = 0, st = 0, m = 0, y = 0 });
            }

            // The last state is stored only after an employee was resolved, so a failed load never
            // overwrites it.
            if (model.Handwork.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Handwork.Emp_No,
                        Month = model.Handwork.Month,
                        Year = model.Handwork.Year,
                        SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.WebDalnoro);

            return View(model);
        }

        /// <summary>
        /// حذف کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1512 }), ValidateAntiForgeryToken]
        public async Task<JsonResult> ManualDelete(int id, int st, int empNo, int y, int m)
        {
            try
            {
                // After the delete, the list is rebuilt for the same employee, sort and month, so
                // the client gets the refreshed data in one response.
                await _karkardService.HandworkDeleteAsync(id);
                var model = new KarkardManualViewModel { SortingType = st, Handwork = new HandworkModel { Emp_No = empNo, Year = y, Month = m } };
                await LoadEmployeeHandwork(model);
                return Json(model);
            }
            catch (Exception exception)
            {
                // Any failure during the delete or the reload returns an error object instead of
                // the model.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exception));
            }
        }

        /// <summary>
        /// نمایش اطلاعات کارکرد دستی
        /// </summary>
        /// <returns></returns>
        [HttpPost, AuthorizeUser(Permissions = new[] { 1512 })]
        public async Task<ActionResult> ManualGetDataAjax(int id, int st, int y, int m)
        {
            var model = new KarkardManualViewModel { SortingType = st, Handwork = new HandworkModel { Emp_No = id, Month = m, Year = y } };
            await LoadEmployeeHandwork(model);

            // Switching employee or month here also updates the remembered state, which Manual
            // reads when opened without an id.
            if(model.Handwork.Emp_No > 0)
                await _userProfileService.SaveUserSettingAsync(
                    new LastPageDataModel
                    {
                        Id = model.Handwork.Emp_No,
                        Month = model.Handwork.Month,
                        Year = model.Handwork.Year,
                        SortType = model.SortingType
                    },
                    WebUserProfileSettingCodesEnumeration.LastState, ApplicationEnum.WebDalnoro);

            return Json(model);
        }

    }
}
