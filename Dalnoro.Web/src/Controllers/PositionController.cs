/*
 * Serves a management page for positions: a create/edit form beside a paged, filterable grid of
 * existing positions. GridViewDataSourceAsync builds the grid for both Index actions and the
 * GridViewData JSON endpoint. It reads one page from the position service, adds a total count when
 * needed, and turns each DTO into a dictionary row. GetDetails returns one position as JSON with
 * IsNewForm cleared so the client can fill the form for editing. The POST Index validates, maps
 * and saves the form, then redirects. Delete removes a position by number and reports the result
 * as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// Every action in the controller is gated by the AuthorizeUser filter with the listed
    /// permission.
    /// </summary>
    [AuthorizeUser(Permissions = new[] { 1615 })]
    public class PositionController : BaseController
    {
        private readonly IMapper _mapper;
        private readonly PositionService _positionService;

        public PositionController(PositionService positionService, IMapper mapper)
        {
            _positionService = positionService;
            _mapper = mapper;
        }

        private async Task<MdsKnockoutGridViewModel> GridViewDataSourceAsync(int pageIndex = 1, string filteringCriteria = "", string sortingCriteria = "")
        {
            // On Ajax requests, the page, filter and sort arguments passed in are replaced by the
            // values stored in the grid cookie. Arguments given to GridViewData therefore only
            // take effect on non-Ajax calls.
            if (Request.IsAjaxRequest())
            {
                var lastCriteria = MdsGridViewHelper.GetGridViewCookieData("");
                pageIndex = lastCriteria.PageNumber;
                filteringCriteria = lastCriteria.FilteringString;
                sortingCriteria = lastCriteria.SortingString;
                lastCriteria = null;
            }

            // "Pos_No" is passed as the default sort column. The null check below still forces
            // ascending Pos_No when no sort condition results.
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoPosition>(filteringCriteria, sortingCriteria, pageIndex, "Pos_No", new List<string>());
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoPosition>.OrderBy(q => q.Pos_No);
            List<DtoPosition> items = await _positionService.PositionGetListAsync(criteria);
            // Handles a requested page that is now past the end, such as page 3 becoming empty
            // after deletions. Page 3 returns zero rows, so the query is rerun for page 1 and the
            // reported CurrentPage becomes 1.
            if (pageIndex > 1 && items.Count == 0)
            {
                pageIndex = 1;
                criteria.PaginationData.PageNumber = 1;
                items = await _positionService.PositionGetListAsync(criteria);
            }
            var foundRowsCount = items.Count;
            // The count query is skipped when everything fits on page 1: fewer rows than PageSize
            // on the first page means the total is not needed, so foundRowsCount is the number of
            // rows on that page.
            if (items.Count >= MdsGridViewHelper.MaxItemPerPage || pageIndex != 1)
                foundRowsCount = await _positionService.PositionGetCountAsync(criteria);
            var viewModel = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            foreach (var item in items)
            {
                // These keys must match the client grid's bindings. Pos_No stays raw for row
                // actions, and PosNoString is the culture-formatted text for display.
                var row = new Dictionary<object, object>
                {
                    { "Pos_No", item.Pos_No},
                    { "PosNoString", item.Pos_No.ToCurrentCultureNumber()},
                    { "Title", item.Title},
                };
                viewModel.Rows.Add(row);
            }

            viewModel.FoundItems = foundRowsCount.ToMoneyFormat();
            viewModel.CurrentPage = pageIndex;
            // The page count and the pager both come from foundRowsCount. When the count query was
            // skipped, that is just the row count of page 1.
            viewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(foundRowsCount, MdsGridViewHelper.MaxItemPerPage);
            viewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            viewModel.Paging =
                MdsGridViewHelper.GetPaging(foundRowsCount, pageIndex, viewModel.TotalPages);

            return viewModel;
        }

        /// <returns>display index view </returns>
        public async Task<ActionResult> Index()
        {
            // The form starts in create mode, prefilled with the next number from the service.
            var viewModel = new PositionManagementModel
            {
                Position = new PositionViewModel
                {
                    IsNewForm = true,
                    Pos_No = await _positionService.PositionGetNextIdAsync()
                },
                GridViewModel = await GridViewDataSourceAsync()
            };
            return View(viewModel);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(PositionManagementModel model)
        {
            ClearTempDate();
            // The grid is rebuilt before validation so that any redisplayed view, after a
            // validation error or a save exception, still shows the grid.
            model.GridViewModel = await GridViewDataSourceAsync();
            if (model.Position.IsNewForm)
            {
                // Only new positions are checked for a duplicate number. Edits keep their existing
                // Pos_No.
                var isPosNoExist= await _positionService.PositionCheckIdExistentAsync(model.Position.Pos_No);
                if (isPosNoExist)
                    ModelState.AddModelError("", String.Format(Resources.DuplicateErrorMessage, Resources.Code));
            }

            if (!ModelState.IsValid)
                return View(model);

            // On both paths the result is a DTO mapped from the form; the edit path maps onto the
            // freshly created instance.
            DtoPosition dtoPosition = new DtoPosition();
            if (model.Position.IsNewForm)
                dtoPosition = _mapper.Map<PositionViewModel, DtoPosition>(model.Position);
            else
                dtoPosition = _mapper.Map<PositionViewModel, DtoPosition>(model.Position, dtoPosition);

            try
            {

                await _positionService.SavePositionAsync(dtoPosition, model.Position.IsNewForm ? true : false);
                TempData["SuccessMessage"] = String.Format(Resources.SuccessSaveMessage, model.Position.Title);
                // Redirecting after a successful save sends the browser back to the GET Index. The
                // success message survives the redirect through TempData.
                return RedirectToAction("Index");
            }
            catch (System.Exception exc)
            {
                // Exception messages go into ModelState or TempData, and the form is then shown
                // again with the submitted values.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exc, ModelState, TempData);
            }
            return View(model);
        }

        /// <param name="page">The current requested page</param>
        /// <param name="searchCriteria">The filtering string</param>
        /// <param name="sortingCriteria">The sorting string</param>
        /// <returns>a JSON formatted data for view model </returns>
        [HttpPost]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // A page number of zero or less is clamped to 1 before the grid is built.
            var viewModel = await GridViewDataSourceAsync(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(viewModel);
        }

        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _positionService.PositionDeleteAsync(id);
                // The client gets true on success or an error object from the helper, so it must
                // tell the two apart by their shape.
                return Json(true);
            }
            catch (System.Exception ex)
            {
                var errorViewModelMessage = WebExceptionHelper.GetModelErrorOfExceptionForJson(ex);
                return Json(errorViewModelMessage);
            }
        }

        [HttpPost]
        public async Task<JsonResult> GetDetails(int id)
        {
            var dto = await _positionService.GetPositionByNumberAsync(id);
            // An unknown number yields a ModelError JSON object rather than a view model.
            if (dto == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var viewModel = _mapper.Map<DtoPosition, PositionViewModel>(dto);
            // Clearing IsNewForm sends the next POST down the edit path, which skips the duplicate
            // check.
            viewModel.IsNewForm = false;
            return Json(viewModel);
        }
    }
}
