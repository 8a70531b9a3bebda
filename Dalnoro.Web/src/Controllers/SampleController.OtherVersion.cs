using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: its page, grid and delete actions ask for PermissionsNameEnumeration.Pge_Sample,
    // a permission number of another version that no part holds.
    public partial class SampleController
    {
        /// <summary>
        /// Shows the sample management view.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { (int)PermissionsNameEnumeration.Pge_Sample })]
        public async Task<ActionResult> Index()
        {
            // The new-sample form is prefilled with the next free code, but that code is not
            // reserved; a concurrent save can take it, which the duplicate check on post reports.
            var model = new SampleManagementModel
            {
                Sample = new SampleModel
                {
                    IsNewForm = true,
                    Code = await _sampleService.SampleGetNextIdAsync(),
                    Shifts = new List<short>()
                },

                GridViewModel = await GridViewModel()
            };

            CreateViewData(model);
            return View(model);
        }

        /// <summary>
        /// Saves a new or edited sample.
        /// </summary>
        [HttpPost]
        [AjaxOnly]
        [AuthorizeUser(Permissions = new[] { (int)PermissionsNameEnumeration.Pge_Sample })]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Index(SampleManagementModel model)
        {
            ClearTempDate();
            // Only new samples are checked for an existing code; an edit keeps its code and would
            // always match itself.
            var duplicate = model.Sample.IsNewForm && await _sampleService.SampleCheckIdExistentAsync(model.Sample.Code);
            if (duplicate)
            {
                ModelState.AddModelError("", string.Format(Resources.DuplicateErrorMessage, Resources.Code));
            }
            // The duplicate error is added before this check so it is returned together with any
            // binding or validation errors in one response.
            if (!ModelState.IsValid)
            {
                return Json(GetModelStateErrors(ModelState));
            }
            var dtoSampleAdd = new DtoSampleStandardFormat();
            // Both branches map the posted sample onto a DTO; the edit branch maps onto an
            // existing instance instead of creating a new one.
            if (model.Sample.IsNewForm)
                dtoSampleAdd = _mapper.Map<SampleModel, DtoSampleStandardFormat>(model.Sample);
            else
                dtoSampleAdd = _mapper.Map(model.Sample, dtoSampleAdd);
            try
            {
                // A failed save is turned into model-state errors and returned as the same JSON
                // error shape as validation failures, so the client handles both alike.
                await _sampleService.SampleSaveAsync(dtoSampleAdd, model.Sample.IsNewForm ? AddOrEdit.Add : AddOrEdit.Edit);
                return Json(new { success = true, responseText = string.Format(Resources.SuccessSaveMessage, model.Sample.Title) });
            }
            catch (Exception e)
            {
                WebExceptionHelper.FillModelStateWithExceptionMessages(e, ModelState);
            }
            return Json(GetModelStateErrors(ModelState));
        }

        /// <summary>
        /// Grids the view data.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="searchCriteria">The search criteria.</param>
        /// <param name="sortingCriteria">The sorting criteria.</param>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)PermissionsNameEnumeration.Pge_Sample })]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Page numbers of zero or below are normalized to 1 before building the grid.
            return Json(await GridViewModel(page <= 0 ? 1 : page, searchCriteria, sortingCriteria));
        }

        /// <summary>
        /// Actions when user delete a item of data
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)PermissionsNameEnumeration.Pge_Sample })]
        [AjaxOnly]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _sampleService.SampleDeleteAsync(id);
                return Json(true);
            }
            catch (Exception e)
            {
                // A failed delete returns an error object instead of true, so the client must
                // check the result type rather than rely on an HTTP error.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));
            }
        }
    }
}
