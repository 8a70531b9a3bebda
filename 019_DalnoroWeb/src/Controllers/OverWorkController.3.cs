using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        public async Task<ActionResult> Over()
        {
            OverTimeGroupOverWorkPermitsSubmissionModel model = new OverTimeGroupOverWorkPermitsSubmissionModel();

            model.OverworkPermitsViewModel = new OverworkPermitsViewModel();
            model.OverworkPermitsViewModel.Submission = new OverWorkSubmissionModel();
            model.OverworkPermitsViewModel.Over = new OverModel();
            // The first grid page is loaded with empty search and sorting criteria, matching the
            // unfiltered state the page opens in.
            model.OverworkPermitsViewModel.GridViewModel = await LoadGridData(1, "", "");


            InitializeModel(model.OverworkPermitsViewModel);
            
            
            // The group submission model is built and initialized separately from the permits
            // model, so both forms on the page start filled.
            model.OverWorkGroupSubmissionModel=new OverWorkGroupSubmissionModel();
            InitializeModel(model.OverWorkGroupSubmissionModel);   
            return View(model);
        }



        public async Task<ActionResult> OverList()
        {
            OverworkPermitsViewModel model = new OverworkPermitsViewModel();

            model.Submission = new OverWorkSubmissionModel();
            model.Over = new OverModel();
            model.GridViewModel = await LoadGridData(1, "", "");

            InitializeModel(model);
            return View(model);
        }

        [AjaxControllerFilter(Order = 1)]
        [AjaxControllerHandleError(Order = 2)]
        public async Task<JsonResult> ChangeGrid(int page, string searchCriteria, string sortingCriteria)
        {
            // Page numbers of zero or below are sent as page 1, so the grid always asks for a
            // valid first page.
            MdsKnockoutGridViewModel gridViewModel = await LoadGridData(page > 0 ? page : 1, searchCriteria, sortingCriteria);
            return Json(gridViewModel);
        }

        [AjaxControllerFilter(Order = 1)]
        [AjaxControllerHandleError(Order = 2)]
        public async Task<JsonResult> GetById(int id)
        {
            DtoOver dtoOver = await oversService.GetOverById(id);

            // A missing record is returned as a ModelError with a normal JSON result, not as an
            // HTTP error, so the client must check the payload.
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
            // Service failures are turned into a JSON error model here, so the client receives the
            // error message in the JSON reply.
            try
            {
                await oversService.OversDeleteAsync(id);
                // A true result is the client's signal that the delete succeeded.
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
