/*
 * Serves the page for managing gate records: a paged, searchable grid, a form to create or edit a
 * gate, deletion by id, and one gate's details as JSON. Every action calls GateService. The
 * private GridViewModel builder is shared by both Index actions and the GridViewData endpoint, so
 * all of them return rows of the same shape. Saving follows post-redirect-get, and TempData
 * carries the success message to the next Index GET.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser(Permissions = new[] { 1811 })]
    public class GateController : BaseController
    {
        private readonly IMapper ViewModelMapper;
        private readonly GateService _gateService;

        public GateController(GateService gateService, IMapper mapper)
        {
            _gateService = gateService;
            ViewModelMapper = mapper;
        }

        private async Task<MdsKnockoutGridViewModel> GridViewModel(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            // On AJAX requests the page, filter and sort come from the grid cookie, and any
            // arguments passed in (including GridViewData's) are discarded.
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");
                page = gridViewCookieData.PageNumber;
                searchCriteria = gridViewCookieData.FilteringString;
                sortingCriteria = gridViewCookieData.SortingString;
            }

            #region - Create PredicateBuilder -
            ServicePredicateBuilder<DtoGate> criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoGate>(searchCriteria, sortingCriteria, page, "", new List<string>());
            // With no sort given, results are ordered by GateId so that paging stays in a stable
            // order.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoGate>.OrderBy(q => q.GateId);
            #endregion

            #region Data Proccessing

            var dtoList = await _gateService.GateGetListAsync(criteria);

            // A page past the end, for example page 3 after deletions leave one page, is retried
            // as page 1 instead of showing an empty grid.
            if (page > 1 && dtoList.Count < 1)
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;
                dtoList = await _gateService.GateGetListAsync(criteria);
            }

            int itemsCount = 0;
            // The count query is skipped only when page 1 is not full. With a limit of 10, seven
            // rows on page 1 means the total is 7. A full page, or any later page, needs the
            // separate count.
            if (dtoList.Count >= MdsGridViewHelper.MaxItemPerPage || page != 1)
                itemsCount = await _gateService.GateGetCountAsync(criteria);
            else
                itemsCount = dtoList.Count;

            var viewModel = new MdsKnockoutGridViewModel();
            viewModel.Rows = new List<Dictionary<object, object>>();

            foreach (var item in dtoList)
            {
                // GateId keeps the raw number and GateIdString holds its current-culture form.
                viewModel.Rows.Add(new Dictionary<object, object>
                                    {
                                      {"GateId", item.GateId},
                                      {"GateIdString", item.GateId.ToCurrentCultureNumber()},
                                      {"Title", item.Title},
                                    });
            }

            viewModel.FoundItems = itemsCount.ToMoneyFormat();
            viewModel.CurrentPage = page;
            viewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(itemsCount, MdsGridViewHelper.MaxItemPerPage);
            viewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            viewModel.Paging = MdsGridViewHelper.GetPaging(itemsCount, page, viewModel.TotalPages);

            #endregion

            return viewModel;
        }

        #region Index

        public async Task<ActionResult> Index()
        {
            var model = new GateManagementModel();

            model.GateViewModel = new GateModel()
            {
                IsNewForm = true
            };
            // The blank form is prefilled with the id that the service proposes next.
            model.GateViewModel.GateId = await _gateService.GateGetNextIdAsync();

            model.GridViewModel = await GridViewModel();

            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(GateManagementModel model)
        {
            ClearTempDate();

            // The grid is built before validation so that every View(model) return below shows
            // rows.
            model.GridViewModel = await GridViewModel();

            // Only new records are checked for a duplicate id. An edit keeps its existing id.
            if (model.GateViewModel.IsNewForm && await _gateService.GateCheckIdExistentAsync(model.GateViewModel.GateId))
                ModelState.AddModelError("", string.Format(Resources.DuplicateErrorMessage, Resources.Code));

            if (!ModelState.IsValid)
                return View(model);

            var dtoModel = new DtoGate();
            // Both branches build the DTO only from the posted form values, so fields not on the
            // form stay at their defaults.
            if (model.GateViewModel.IsNewForm)
                dtoModel = ViewModelMapper.Map<GateModel, DtoGate>(model.GateViewModel);
            else
                dtoModel = ViewModelMapper.Map(model.GateViewModel, dtoModel);

            try
            {
                await _gateService.SaveGateAsync(dtoModel, model.GateViewModel.IsNewForm);
                TempData["SuccessMessage"] = string.Format(Resources.SuccessSaveMessage, model.GateViewModel.Title);
                // The redirect keeps a browser refresh from re-posting the form.
                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                // Failure messages go into ModelState or TempData, and the form is shown again
                // with the posted values.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return View(model);
        }

        [HttpPost]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // A page of zero or less is clamped to 1.
            var viewModel = await GridViewModel(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);

            return Json(viewModel);
        }

        #endregion

        #region Delete

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _gateService.GateDeleteAsync(id);
                // The response is true on success and an error object on failure, so the client
                // must check which one it got.
                return Json(true);
            }
            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
        }

        #endregion

        #region GetDetails

        [HttpPost]
        public async Task<JsonResult> GetDetails(int id)
        {
            var dtoItem = await _gateService.GetGateByNumberAsync(id);

            // A missing gate gives a ModelError as JSON instead of an HTTP error status.
            if (dtoItem == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var gateModel = ViewModelMapper.Map<DtoGate, GateModel>(dtoItem);
            // IsNewForm is set to false so that posting this form back updates the record and
            // skips the duplicate-id check.
            gateModel.IsNewForm = false;
            // A null or empty description is sent as an empty string.
            if (string.IsNullOrEmpty(gateModel.Description)) gateModel.Description = string.Empty;

            return Json(gateModel);
        }

        #endregion
    }
}
