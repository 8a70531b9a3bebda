/*
 * Serves an MVC admin screen for special groups and their values: full-page Index and Values
 * actions render a form plus a grid, while POST actions return JSON grid pages, single-record
 * details or a delete result. Both grids are built by two near-identical private builders that
 * turn filter, sort and page input into a ServicePredicateBuilder, query SpecialGroupService and
 * reshape each DTO into a dictionary row of an MdsKnockoutGridViewModel. Save actions map the
 * posted view model to a DTO with the injected IMapper, redirect on success with a message in
 * TempData, and on failure refill ModelState or TempData and redisplay the form with a rebuilt
 * grid.
 */
#region Using

using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

#endregion Using

namespace Dalnoro.Web.Controllers
{
    public class SpecialGroupsController : BaseController
    {
        #region Fields

        /// <summary>
        /// Maps in both directions between the form view models and the service DTOs, for saving
        /// posted forms and for returning detail JSON.
        /// </summary>
        private readonly IMapper ViewModelMapper;
        private readonly SpecialGroupService _specialGroupService;

        #endregion Fields

        #region Constructor

        public SpecialGroupsController(SpecialGroupService specialGroupService, IMapper mapper)
        {
            _specialGroupService = specialGroupService;
            ViewModelMapper = mapper;
        }

        #endregion Constructor

        #region Private Read Methods

        /// <summary>
        /// Builds one page of the special group grid; the defaults give the first page, unfiltered,
        /// sorted by GroupCode.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> PrepareSpecialGroupGridViewModel(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            // For Ajax calls the page, filter and sort saved in the grid cookie replace whatever
            // arguments were passed, so the values GridViewData forwards are overwritten here.
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel cyvatraGridViewModel = MdsGridViewHelper.GetGridViewCookieData("");

                pageNumber = cyvatraGridViewModel.PageNumber;
                filteringString = cyvatraGridViewModel.FilteringString;
                sortingString = cyvatraGridViewModel.SortingString;
            }

            ServicePredicateBuilder<DtoSpecialGroup> servicePredicate = MdsGridViewHelper.CreateGridViewCriteria<DtoSpecialGroup>(filteringString, sortingString, pageNumber, MdsGridViewHelper.MaxItemPerPage, new System.Collections.Generic.List<string>());

            if (servicePredicate.SortCondition == null)
            {
                servicePredicate.SortCondition = SortCondition<DtoSpecialGroup>.OrderBy(q => q.GroupCode);
            }

            var dtoSpecialGroups = await _specialGroupService.SpecialGroupGetListAsync(servicePredicate);

            // A page past the end, for example page 3 after a new filter leaves only one page of
            // results, comes back empty, so the query is repeated for page 1 and the returned page
            // number is corrected to match.
            if (pageNumber > 1 && dtoSpecialGroups.Count == 0)
            {
                pageNumber = 1;
                servicePredicate.PaginationData.PageNumber = 1;
                dtoSpecialGroups = await _specialGroupService.SpecialGroupGetListAsync(servicePredicate);
            }

            int foundItems = 0;
            // foundItems is never the row count: it stays 0 only on page 1 with fewer rows than
            // MaxItemPerPage and is -1 otherwise. With MaxItemPerPage of 10, page 1 with 7 rows
            // gives 0, page 1 with 10 rows gives -1, and page 2 gives -1 whatever it holds. This
            // value drives FoundItems, TotalPages and Paging below.
            if (dtoSpecialGroups.Count >= MdsGridViewHelper.MaxItemPerPage || (pageNumber != 1))
                foundItems = -1;

            MdsKnockoutGridViewModel cyvatraKnockoutGridViewModel = new MdsKnockoutGridViewModel
            {
                Rows = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<object, object>>()
            };
            foreach (DtoSpecialGroup item in dtoSpecialGroups)
            {
                // Row keys are the property names the client grid reads, so renaming one here
                // means changing the client too; GroupCodeString carries the code already
                // formatted for the current culture.
                System.Collections.Generic.Dictionary<object, object> ko = new System.Collections.Generic.Dictionary<object, object>
                {
                    { "GroupCode", item.GroupCode },
                    { "GroupCodeString", item.GroupCode.ToCurrentCultureNumber() },
                    { "Title", item.Title },
                    { "SysActive", item.SysActive }
                };
                cyvatraKnockoutGridViewModel.Rows.Add(ko);
            }

            cyvatraKnockoutGridViewModel.FoundItems = foundItems.ToMoneyFormat();
            cyvatraKnockoutGridViewModel.CurrentPage = pageNumber;
            cyvatraKnockoutGridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, MdsGridViewHelper.MaxItemPerPage);
            cyvatraKnockoutGridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            cyvatraKnockoutGridViewModel.Paging = MdsGridViewHelper.GetPaging(foundItems, pageNumber, cyvatraKnockoutGridViewModel.TotalPages);

            return cyvatraKnockoutGridViewModel;
        }

        #endregion Private Read Methods

        #region Public Read Methods

        [AuthorizeUser(Permissions = new[] { 1623 })]
        public async Task<ActionResult> Index()
        {
            // Empty lists are set so the form view can read the value list and select items
            // without null checks before any group is chosen.
            var specialgroupsManagementModel = new SpecialGroupManagementModel
            {
                SpecialGroupModel = new SpecialGroupModel
                {
                    SpecialGroupValueSelectListItems = new System.Collections.Generic.List<SelectListItem>(),
                    SpecialGroupValues = new System.Collections.Generic.List<SpecialGroupValueModel>()
                },
                GridViewModel = await PrepareSpecialGroupGridViewModel()
            };
            return View(specialgroupsManagementModel);
        }

        [AuthorizeUser(Permissions = new[] { 1623 })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Index(SpecialGroupManagementModel model)
        {
            ClearTempDate();
            // The grid is built before validation so that every path that redisplays the view,
            // invalid input or a failed save, has its rows.
            model.GridViewModel = await PrepareSpecialGroupGridViewModel();

            if (!ModelState.IsValid)
            {
                return View(model);
            }

            var specialgroup = ViewModelMapper.Map<SpecialGroupModel, DtoSpecialGroup>(model.SpecialGroupModel);
            try
            {
                await _specialGroupService.SaveSpecialGroupAsync(specialgroup);
                // These cached entries are cleared only after the save returns; if it throws,
                // control goes to the catch and they stay as they were.
                CachedParams.ActivePersonnelSpecs = null;
                CachedParams.SelectiveEmployeesReportColumns = null;

                TempData["SuccessMessage"] = string.Format(Properties.Resources.SuccessOperationMessage);
                // Redirecting after a successful post keeps a browser refresh from resubmitting
                // the form; TempData carries the success message across that redirect.
                return RedirectToAction("Index");
            }
            catch (System.Exception e)
            {
                // Exception text goes into ModelState or TempData, and the same model is shown
                // again with the grid built above.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { 1623 })]
        [HttpPost]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Page numbers of 0 or less are raised to 1 before the builder runs, for example page
            // -2 becomes 1.
            MdsKnockoutGridViewModel cyvatraKnockoutGridViewModel = await PrepareSpecialGroupGridViewModel(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(cyvatraKnockoutGridViewModel);
        }

        [AuthorizeUser(Permissions = new[] { 1623 })]
        [HttpPost]
        public async Task<JsonResult> GetDetails(int id)
        {
            var dto = await _specialGroupService.SpecialGroupGetByIdAsync(id);
            if (dto == null)
            {
                // A missing id still gives a normal JSON response, carrying a ModelError instead
                // of the mapped model, so the client must check which shape it received.
                return Json(new ModelError(Properties.Resources.NothingFoundInDatabase));
            }

            return Json(ViewModelMapper.Map<DtoSpecialGroup, SpecialGroupModel>(dto));
        }

        /// <summary>
        /// Same flow as the special group builder, but limited to one group's values and sorted by
        /// Value by default.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> PrepareSpecialGroupValueGridViewModel(int id, int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel cyvatraGridViewModel = MdsGridViewHelper.GetGridViewCookieData("");

                pageNumber = cyvatraGridViewModel.PageNumber;
                filteringString = cyvatraGridViewModel.FilteringString;
                sortingString = cyvatraGridViewModel.SortingString;
            }

            ServicePredicateBuilder<DtoSpecialGroupValue> servicePredicate = MdsGridViewHelper.CreateGridViewCriteria<DtoSpecialGroupValue>(filteringString, sortingString, pageNumber, MdsGridViewHelper.MaxItemPerPage, new System.Collections.Generic.List<string>());

            if (servicePredicate.SortCondition == null)
            {
                servicePredicate.SortCondition = SortCondition<DtoSpecialGroupValue>.OrderBy(q => q.Value);
            }

            // Adds an equality condition on SpecialGroupsCode to the filter built from the grid
            // input, so only values of group id are returned.
            servicePredicate.Criteria = servicePredicate.Criteria.And(q => q.SpecialGroupsCode, OperatorEnum.Equal, id);

            var dtoSpecialGroupValues = await _specialGroupService.SpecialGroupValueGetList(servicePredicate);

            if (pageNumber > 1 && dtoSpecialGroupValues.Count == 0)
            {
                pageNumber = 1;
                servicePredicate.PaginationData.PageNumber = 1;
                dtoSpecialGroupValues = await _specialGroupService.SpecialGroupValueGetList(servicePredicate);
            }

            int foundItems = 0;
            if (dtoSpecialGroupValues.Count >= MdsGridViewHelper.MaxItemPerPage || (pageNumber != 1))
                foundItems = -1;

            MdsKnockoutGridViewModel cyvatraKnockoutGridViewModel = new MdsKnockoutGridViewModel
            {
                Rows = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<object, object>>()
            };
            // The service sort decides which rows fall on this page, but the rows are then
            // reordered by Id in memory, so displayed order can differ from the requested sort.
            foreach (DtoSpecialGroupValue item in dtoSpecialGroupValues.OrderBy(q => q.Id))
            {
                System.Collections.Generic.Dictionary<object, object> ko = new System.Collections.Generic.Dictionary<object, object>
                {
                    { "Id", item.Id },
                    { "Value", item.Value }
                };
                cyvatraKnockoutGridViewModel.Rows.Add(ko);
            }

            cyvatraKnockoutGridViewModel.FoundItems = foundItems.ToMoneyFormat();
            cyvatraKnockoutGridViewModel.CurrentPage = pageNumber;
            cyvatraKnockoutGridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, MdsGridViewHelper.MaxItemPerPage);
            cyvatraKnockoutGridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            cyvatraKnockoutGridViewModel.Paging = MdsGridViewHelper.GetPaging(foundItems, pageNumber, cyvatraKnockoutGridViewModel.TotalPages);

            return cyvatraKnockoutGridViewModel;
        }

        #endregion Public Read Methods

        #region Public Write Methods

        private async Task SetPageTitle(int id)
        {
            // The group's Title is fetched from the service and shown as the page title on the
            // values screen.
            var title = (await _specialGroupService.SpecialGroupGetByIdAsync(id)).Title;
            ViewBag.Title = title;
        }

        [AuthorizeUser(Permissions = new[] { 163011, 163012, 163013, 163014, 163015 })]
        public async Task<ActionResult> Values(int id)
        {
            // Ids of 0 or below are not looked up; the user is sent to the home page instead.
            if (id <= 0)
                return RedirectToAction("Index", "Home");

            // The title lookup is started before the grid is built and awaited only afterwards, so
            // the two service calls can be in progress together.
            var setPageTitleTask = SetPageTitle(id);
            var specialgroupvaluesManagementModel = new SpecialGroupValueManagementModel
            {
                SpecialGroupValueModel = new SpecialGroupValueModel
                {
                    SpecialGroupsCode = id
                },
                GridViewModel = await PrepareSpecialGroupValueGridViewModel(id)
            };
            await setPageTitleTask;
            return View(specialgroupvaluesManagementModel);
        }

        [AuthorizeUser(Permissions = new[] { 163011, 163012, 163013, 163014, 163015 })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Values(SpecialGroupValueManagementModel model)
        {
            // Title and grid work start from the posted group code before validation, and each
            // branch below awaits both before rendering the view.
            var setPageTitleTask = SetPageTitle(model.SpecialGroupValueModel.SpecialGroupsCode);
            var gridViewModelTask = PrepareSpecialGroupValueGridViewModel(model.SpecialGroupValueModel.SpecialGroupsCode);
            ClearTempDate();

            // The invalid-input path shows the form again with the user's input kept, plus the
            // page title and the values grid for that group.
            if (!ModelState.IsValid)
            {
                await setPageTitleTask;
                model.GridViewModel = await gridViewModelTask;
                return View(model);
            }

            var specialgroupvalue = ViewModelMapper.Map<SpecialGroupValueModel, DtoSpecialGroupValue>(model.SpecialGroupValueModel);
            try
            {
                await _specialGroupService.SaveSpecialGroupValueAsync(specialgroupvalue);
                TempData["SuccessMessage"] = string.Format(Properties.Resources.SuccessOperationMessage);
                // The redirect passes the group code as id so the GET Values action reopens the
                // same group's values.
                return RedirectToAction("Values", new { id = model.SpecialGroupValueModel.SpecialGroupsCode });
            }
            catch (System.Exception e)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }

            await setPageTitleTask;
            model.GridViewModel = await gridViewModelTask;
            return View(model);
        }

        [AuthorizeUser(Permissions = new[] { 163011, 163012, 163013, 163014, 163015 })]
        [HttpPost]
        public async Task<JsonResult> ValuesGridViewData(int id, int page, string searchCriteria, string sortingCriteria)
        {
            // Same clamping of page to at least 1 as GridViewData; id selects which group's values
            // are listed.
            MdsKnockoutGridViewModel cyvatraKnockoutGridViewModel = await PrepareSpecialGroupValueGridViewModel(id, page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(cyvatraKnockoutGridViewModel);
        }

        [AuthorizeUser(Permissions = new[] { 163011, 163012, 163013, 163014, 163015 })]
        [HttpPost]
        public async Task<JsonResult> GetValueDetails(int id)
        {
            var dto = await _specialGroupService.GetSpecialGroupValueByIdAsync(id);
            if (dto == null)
            {
                // As in GetDetails, a missing value returns a JSON ModelError rather than the
                // mapped model.
                return Json(new ModelError(Properties.Resources.NothingFoundInDatabase));
            }

            return Json(ViewModelMapper.Map<DtoSpecialGroupValue, SpecialGroupValueModel>(dto));
        }

        [AuthorizeUser(Permissions = new[] { 163011, 163012, 163013, 163014, 163015 })]
        [HttpPost]
        public async Task<JsonResult> DeleteValue(int id)
        {
            try
            {
                // Success returns JSON true; any exception from the service returns a model error
                // object instead, so callers distinguish the two by the shape of the response.
                await _specialGroupService.DeleteSpecialGroupValue(id);
                return Json(true);
            }
            catch (System.Exception e)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));
            }
        }

        #endregion Public Write Methods
    }
}
