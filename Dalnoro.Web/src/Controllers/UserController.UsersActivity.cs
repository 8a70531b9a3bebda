/*
 * Serves two user grid pages. Each first renders a view showing page 1 with no filter or sort,
 * then rebuilds the same grid as JSON for paging requests. A separate JSON action sets the active
 * flag of a batch of users through the user service.
 */
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Filters;
using AutoMapper;
using MD.PersianDateTime;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        public async Task<ActionResult> List()
        {
            UserManagementModel lModel = new UserManagementModel();
            lModel.GridViewModel = await BuildUserGrid(1, "", "");
            return View(lModel);
        }
        public async Task<JsonResult> GridViewData(int aPageNumber, string aFilteringString, string aSortingString)
        {
            // A zero or negative page number becomes page 1, so aPageNumber = -3 requests page 1.
            return Json(await BuildUserGrid(aPageNumber <= 0 ? 1 : aPageNumber, aFilteringString, aSortingString));
        }
        public async Task<JsonResult> UserActivityChangeIsActive(List<Guid> aIds, bool aIsActive)
        {
            try
            {
                await userService.UserChangeActivationAsync(aIds, aIsActive);
                return Json(true);
            }
            catch (Exception ex)
            {
                // A failure is returned as a JSON error payload instead of being thrown, so the
                // client must check for true.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        #region UsersActivity
        public async Task<ActionResult> UsersActivity()
        {
            UserManagementModel lModel = new UserManagementModel();
            lModel.GridViewModel = await BuildUserListGrid(1, "", "");
            return View(lModel);
        }
        public async Task<JsonResult> UsersActivityGridPaging(int aPageNumber, string aFilteringString, string aSortingString)
        {
            // The same page clamp as GridViewData, but the grid comes from BuildUserListGrid.
            return Json(await BuildUserListGrid(aPageNumber <= 0 ? 1 : aPageNumber, aFilteringString, aSortingString));
        }
        #endregion
    }
}
