/*
 * Serves grid actions for over records as JSON: a page of the grid, one record mapped to
 * OverModel, and deletion by id. Every action carries both Ajax filters, ordered 1 then 2. Only
 * Delete requires POST with an anti-forgery token.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        [AjaxControllerFilter(Order = 1)]
        [AjaxControllerHandleError(Order = 2)]
        public async Task<JsonResult> ChangeGrid(int page, string searchCriteria, string sortingCriteria)
        {
            // Pages below 1 are clamped to 1, so page 0 or -3 loads page 1.
            MdsKnockoutGridViewModel gridViewModel = await OversShowNew(page > 0 ? page : 1, searchCriteria, sortingCriteria);
            return Json(gridViewModel);
        }

        [AjaxControllerFilter(Order = 1)]
        [AjaxControllerHandleError(Order = 2)]
        public async Task<JsonResult> GetById(int id)
        {
            DtoOver dtoOver = await oversService.GetOverById(id);

            // A missing record returns a ModelError body instead of an OverModel, so the client
            // must check the payload's shape.
            if (dtoOver == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));


            var model = mapper.Map<DtoOver, OverModel>(dtoOver);



            return Json(model);
        }





        [HttpPost]
        [ValidateAntiForgeryToken]
        [AjaxControllerFilter(Order = 1)]
        [AjaxControllerHandleError(Order = 2)]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await oversService.OversDeleteAsync(id);
                // Success is a bare true. Exceptions are caught and returned as an error model.
                return Json(true);
            }

            catch (Exception ex)
            {
                var model = WebExceptionHelper.GetModelErrorOfExceptionForJson(ex);
                return Json(model);

            }

        }
    }
}
