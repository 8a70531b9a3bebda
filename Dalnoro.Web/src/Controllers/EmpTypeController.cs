/*
 * Serves the employee-type screens: a paged grid, a form post that saves new or edited types, JSON
 * endpoints for grid paging, delete and detail lookup, and a paged selection dialog. Both private
 * grid builders follow the same path. They turn page, search and sort strings into a service
 * predicate, default the sort to the type number, fetch one page plus a total count, and flatten
 * each type into a row dictionary for the Knockout grid. The Index post starts building its grid
 * before validating and awaits it only when the form is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using MD.PersianDateTime;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class EmpTypeController : BaseController
    {
        private readonly EmpTypeService _empTypeService;
        private readonly IMapper _mapper;
        private readonly UserProfileService _userProfileService;

        public EmpTypeController(EmpTypeService empTypeService, IMapper mapper, UserProfileService userProfileService)
        {
            _empTypeService = empTypeService;
            _mapper = mapper;
            _userProfileService = userProfileService;
        }

        /// <summary>
        /// Puts the AutoCardex setting into ViewBag, taken from the parameter file for the current
        /// Persian-calendar year and month.
        /// </summary>
        private void SetEmpTypeVariables()
        {
            var persianDateTimeNow = PersianDateTime.Now;
            var dtoParamFile = CachedParams.GetParamFile(persianDateTimeNow.Year, persianDateTimeNow.Month);
            ViewBag.AutoCardex = dtoParamFile.AutoCardex;
        }

        /// <summary>
        /// For AJAX requests the page, search and sort arguments are ignored and replaced with the
        /// values saved in the grid cookie.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> EmpTypeGridViewDataInternal(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            if (Request.IsAjaxRequest())
            {
                var gridViewOldData = MdsGridViewHelper.GetGridViewCookieData();
                page = gridViewOldData.PageNumber;
                searchCriteria = gridViewOldData.FilteringString;
                sortingCriteria = gridViewOldData.SortingString;
            }

            ServicePredicateBuilder<DtoEmpType> predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmpType>(searchCriteria, sortingCriteria, page);

            // With no sort requested, rows come back in type-number order.
            if (predicate.SortCondition is null)
            {
                predicate.SortCondition = SortCondition<DtoEmpType>.OrderBy(q => q.EmpType_No);
            }

            var items = await _empTypeService.EmpTypeGetListAsync(predicate);

            // A page past the end, such as page 3 after its last row was deleted, returns nothing.
            // The query is then repeated for page 1.
            if (page > 1 && items.Count == 0)
            {
                page = 1;
                predicate.PaginationData.PageNumber = 1;
                items = await _empTypeService.EmpTypeGetListAsync(predicate);
            }

            int foundItems = 0;
            // The count query is skipped only when page 1 came back empty, so an empty table
            // reports zero found items and one fewer query runs.
            if (items.Count > 0 || page != 1)
            {
                foundItems = await _empTypeService.EmpTypeGetCountAsync(predicate);
            }

            var mdsKnockoutGridViewModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            foreach (var item in items)
            {
                // These keys are the column names the client grid binds to. EmpTypeNoString holds
                // the number formatted for the current culture.
                Dictionary<object, object> dic = new Dictionary<object, object>
                {
                    {"EmpType_No", item.EmpType_No},
                    {"EmpTypeNoString", item.EmpType_No.ToCurrentCultureNumber()},
                    {"Title", item.Title},
                };
                mdsKnockoutGridViewModel.Rows.Add(dic);
            }

            mdsKnockoutGridViewModel.FoundItems = foundItems.ToMoneyFormat();
            mdsKnockoutGridViewModel.CurrentPage = page;
            mdsKnockoutGridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems);
            mdsKnockoutGridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            mdsKnockoutGridViewModel.Paging = MdsGridViewHelper.GetPaging(foundItems, page, mdsKnockoutGridViewModel.TotalPages);

            return mdsKnockoutGridViewModel;
        }

        /// <summary>
        /// Saves the posted employee type. It needs permission 1616 and a valid anti-forgery token.
        /// </summary>
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1616 })]
        [HttpPost]
        public async Task<ActionResult> Index(EmpTypeManagementModel model)
        {
            ClearTempDate();
            // Started here and awaited later, only on the paths that render the view again.
            Task<MdsKnockoutGridViewModel> gridViewTask = EmpTypeGridViewDataInternal();

            SetEmpTypeVariables();

            // The duplicate-number check applies to new forms only; an edit keeps its existing
            // number.
            var idExistent = model.EmpTypeViewModel.IsNewForm ? await _empTypeService.EmpTypeCheckIdExistentAsync(model.EmpTypeViewModel.EmpType_No) : false;
            if (idExistent)
            {
                // An empty key makes this a form-level error rather than one tied to a field.
                ModelState.AddModelError("", string.Format(Properties.Resources.DuplicateErrorMessage, Properties.Resources.EmpTypeCode));
            }

            if (!ModelState.IsValid)
            {
                model.GridViewModel = await gridViewTask;
                return View(model);
            }

            // Both branches build the DTO from the view model. IsNewForm is then passed to the
            // service along with it.
            DtoEmpType dtoEmpType = new DtoEmpType();
            if (model.EmpTypeViewModel.IsNewForm)
                dtoEmpType = _mapper.Map<EmpTypeViewModel, DtoEmpType>(model.EmpTypeViewModel);
            else
                dtoEmpType = _mapper.Map(model.EmpTypeViewModel, dtoEmpType);

            try
            {
                await _empTypeService.SaveEmpTypeAsync(dtoEmpType, model.EmpTypeViewModel.IsNewForm);
                // The success message travels in TempData across the redirect, so a browser
                // refresh does not post the form again.
                TempData["SuccessMessage"] = string.Format(Properties.Resources.SuccessSaveMessage, model.EmpTypeViewModel.Title);
                return RedirectToAction("Index");
            }
            catch (Exception exp)
            {
                // The exception's messages go into ModelState or TempData, and the form is shown
                // again below together with the grid.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
            }

            model.GridViewModel = await gridViewTask;
            return View(model);
        }

        /// <summary>
        /// One page of the employee-type selection dialog (number and title); the hourly-contract
        /// type (Constants.EmpTypeHourlyContractCode) is listed only when withHourlyContractEmployees is set.
        /// </summary>
        private MdsKnockoutGridViewModel SelectableEmpTypesGridViewDataInternal(int page, string searchCriteria, string sortingCriteria, bool withHourlyContractEmployees)
        {
            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmpType>(searchCriteria, sortingCriteria, page);
            // The filter is added to any search criteria, so the hourly-contract type stays hidden
            // even when a search would match it.
            if (!withHourlyContractEmployees)
                predicate.Criteria = predicate.Criteria.And(q => q.EmpType_No, OperatorEnum.NotEqual, Constants.EmpTypeHourlyContractCode);
            if (predicate.SortCondition is null)
                predicate.SortCondition = SortCondition<DtoEmpType>.OrderBy(q => q.EmpType_No);

            var items = _empTypeService.EmpTypeGetList(predicate);
            // Uses the same count rule as the main grid: zero without a query when page 1 is
            // empty.
            int foundItems = items.Count > 0 || page != 1 ? _empTypeService.EmpTypeGetCount(predicate) : 0;

            var model = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            foreach (var item in items)
            {
                model.Rows.Add(new Dictionary<object, object>
                {
                    {"EmpType_No", item.EmpType_No},
                    {"EmpTypeNoString", item.EmpType_No.ToCurrentCultureNumber()},
                    {"Title", item.Title},
                });
            }
            model.FoundItems = foundItems.ToMoneyFormat();
            model.CurrentPage = page;
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems);
            model.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(foundItems, page, model.TotalPages);
            // Starts the dialog with no rows selected.
            model.SelectedRowsIds = new List<int>();
            return model;
        }

        /// <summary>
        /// Clamps the page to at least 1, so 0 or -3 becomes 1. The helper may still swap in the
        /// cookie values on AJAX calls.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var model = await EmpTypeGridViewDataInternal(page <= 1 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(model);
        }

        /// <summary>
        /// Deletes one type by passing its id as a one-element list. Returns true, or a JSON error
        /// built from the exception.
        /// </summary>
        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1616 })]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _empTypeService.EmpTypeDeleteAsync(new List<int> { id });
                return Json(true);
            }
            catch (Exception exp)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exp));
            }
        }

        /// <summary>
        /// Returns a ModelError when no type has this number. Otherwise it returns the mapped view
        /// model with IsNewForm false, so the form edits the type rather than inserting a new one.
        /// </summary>
        [HttpPost]
        public async Task<JsonResult> GetDetails(int id)
        {
            var entityModelEmpType = await _empTypeService.GetEmpTypeByNumberAsync(id);
            if (entityModelEmpType == null)
            {
                return Json(new ModelError(Properties.Resources.NothingFoundInDatabase));
            }

            var model = _mapper.Map<DtoEmpType, EmpTypeViewModel>(entityModelEmpType);
            model.IsNewForm = false;

            return Json(model);
        }

        /// <summary>
        /// Opens the dialog at page 1 with no search or sort. The hourly-contract type is included
        /// unless the caller turns it off.
        /// </summary>
        public ActionResult SelectableEmpTypes(bool WithHourlyContractEmployees = true)
        {
            var viewModel = SelectableEmpTypesGridViewDataInternal(1, "", "", WithHourlyContractEmployees);
            return View("~/Views/EmpType/SelectableSearchEmpTypesModal.cshtml", viewModel);
        }

        [HttpPost]
        public JsonResult SelectableEmpTypesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Always passes false, so later pages and searches in the dialog leave out the
            // hourly-contract type, even if the dialog was opened with it included.
            var model = SelectableEmpTypesGridViewDataInternal(page <= 1 ? 1 : page, searchCriteria, sortingCriteria, false);
            return Json(model);
        }
    }
}
