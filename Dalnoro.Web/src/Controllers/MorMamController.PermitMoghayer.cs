/*
 * Serves a management page and a save call: Index fills the model with the year and a summary grid
 * for the view, and SavePermitMoghayer turns the posted grid filter string into criteria for a
 * service save. Both actions catch exceptions into ModelState or TempData instead of rethrowing,
 * so a view or JSON reply still returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web.Mvc;

using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {


        public async Task<ActionResult> Index()
        {

            DecreaseMazadManagementModel decreaseMazadManagementModel = new DecreaseMazadManagementModel
            {
                Year = GetMazadYear()
            };

            try
            {
                decreaseMazadManagementModel.GridViewModel =
                    await MorSummaryGet(2568, "", "");
            }
            catch (Exception ex)
            {
                // On failure GridViewModel stays unset, yet the view is still returned alongside
                // the captured messages.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return View(decreaseMazadManagementModel);
        }


        [AcceptVerbs(HttpVerbs.Post)]
        public async Task<JsonResult> SavePermitMoghayer(DecreaseMazadManagementModel model)
        {
            // Invalid input returns a JSON error list before criteria are built or the service is
            // called.
            if (ModelState.IsValid == false)
            {
                return Json(GetModelStateErrors(ModelState));
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(model.GridViewFilteringString, "", 15, 15, new List<string> { });

            try
            {
                await morMamService.MorMamSaveMazadMorAsync(criteria);


                return Json(new { Success = true, Message = Resources.SuccessOperationMessage });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            // Reached only when the save threw, giving the same error shape as invalid input.
            return Json(GetModelStateErrors(ModelState));
        }


    }
}
