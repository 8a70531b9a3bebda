/*
 * Serves the pages and JSON endpoints for managing user access groups: a paged, searchable grid, a
 * create/edit form with an hour-by-hour weekly allowance table, merging two groups, deleting a
 * group and loading one group's details. Two private builders, one async and one synchronous, turn
 * search, sort and page values into a predicate builder, query the service for one page plus the
 * total count, and shape the rows into a grid model. The page actions and grid endpoints all go
 * through one of these builders. Form posts validate, then save or merge through
 * UserAccessGroupService and redirect back to Index with a TempData message, or redisplay the
 * Index view with model errors and a fresh grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// All reads and writes go through UserAccessGroupService, and AutoMapper converts between
    /// DtoUserAccessGroup and UserAccessGroupModel; the Search actions call the synchronous service
    /// methods, the other actions the async ones.
    /// </summary>
    public class UserAccessGroupController : BaseController
    {
        #region Attributes

        private readonly IMapper _mapper;
        private readonly UserAccessGroupService _userAccessGroupService;

        #endregion


        #region Constructors

        /// <summary>
        /// Keeps the injected service and mapper; neither is checked for null here, so a missing
        /// dependency only shows up in the first action that uses it.
        /// </summary>
        public UserAccessGroupController(UserAccessGroupService userAccessGroupService, IMapper mapper)
        {
            _userAccessGroupService = userAccessGroupService;
            _mapper = mapper;
        }

        #endregion


        #region GridView

        /// <summary>
        /// Builds one page of the grid: criteria, then the page query, then the total count, then
        /// row dictionaries with RowNumber, Id and Title, plus paging data from the total.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> GetGridViewData(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            // On AJAX requests the grid state stored in the cookie replaces all three arguments,
            // so values passed by the caller are ignored there.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData();

                page            = gridViewCookie.PageNumber;
                searchCriteria  = gridViewCookie.FilteringString;
                sortingCriteria = gridViewCookie.SortingString;
            }

            var servicePredicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoUserAccessGroup>(searchCriteria, sortingCriteria, page, MdsGridViewHelper.MaxItemPerPage, new List<string>());

            // Falls back to ascending Title order when the sort string yields no sort condition,
            // so paging runs over a fixed ordering.
            if (servicePredicateBuilder.SortCondition is null)
                servicePredicateBuilder.SortCondition = SortCondition<DtoUserAccessGroup>.OrderBy(q => q.Title);

            var list = await _userAccessGroupService.UserAccessGroupGetListAsync(servicePredicateBuilder);

            // A requested page past the end, such as page 3 after its last item was deleted, is
            // retried as page 1 and reported as page 1 in the model.
            if (page > 1 && list.Count == 0)
            {
                page = 1;
                servicePredicateBuilder.PaginationData.PageNumber = 1;
                list = await _userAccessGroupService.UserAccessGroupGetListAsync(servicePredicateBuilder);
            }

            var totalNumber = 0;

            if (list.Count >= 0 || page == 0)
                totalNumber = await _userAccessGroupService.UserAccessGroupGetCountAsync(servicePredicateBuilder);

            // Rows are read from the mapped models here, whereas the synchronous builder reads the
            // DTOs directly.
            var userAccessGroupModelList = _mapper.Map<List<DtoUserAccessGroup>, List<UserAccessGroupModel>>(list);

            var model = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };

            // The counter is incremented before each row is added, so the first row shows the
            // value returned here plus one.
            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(page);

            foreach (var userAccessGroupModel in userAccessGroupModelList)
            {
                rowNumber++;
                var modelRow = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToMoneyFormat()},
                    {"Id", userAccessGroupModel.Id},
                    {"Title", userAccessGroupModel.Title}
                };

                model.Rows.Add(modelRow);
            }

            // FoundItems, TotalPages and Paging all derive from the total count, not from the
            // number of rows on this page.
            model.FoundItems = totalNumber.ToMoneyFormat();
            model.CurrentPage = page;
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalNumber);
            model.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(totalNumber, page, model.TotalPages);

            return model;
        }

        /// <summary>
        /// Same steps as GetGridViewData but with blocking service calls and no AutoMapper step;
        /// RowNumber is formatted with ToCurrentCultureNumber instead of ToMoneyFormat.
        /// </summary>
        private MdsKnockoutGridViewModel GetGridViewDataSync(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData();

                page            = gridViewCookie.PageNumber;
                searchCriteria  = gridViewCookie.FilteringString;
                sortingCriteria = gridViewCookie.SortingString;
            }

            var servicePredicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoUserAccessGroup>(searchCriteria, sortingCriteria, page, MdsGridViewHelper.MaxItemPerPage, new List<string>());

            if (servicePredicateBuilder.SortCondition is null)
                servicePredicateBuilder.SortCondition = SortCondition<DtoUserAccessGroup>.OrderBy(q => q.Title);

            var list = _userAccessGroupService.UserAccessGroupGetList(servicePredicateBuilder);

            if (page > 1 && list.Count == 0)
            {
                page = 1;
                servicePredicateBuilder.PaginationData.PageNumber = 1;
                list = _userAccessGroupService.UserAccessGroupGetList(servicePredicateBuilder);
            }

            var totalNumber = 0;

            if (list.Count >= 0 || page == 0)
                totalNumber = _userAccessGroupService.UserAccessGroupGetCount(servicePredicateBuilder);

            var model = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };

            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(page);

            foreach (var userAccessGroup in list)
            {
                rowNumber++;
                var modelRow = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToCurrentCultureNumber()},
                    {"Id", userAccessGroup.Id},
                    {"Title", userAccessGroup.Title}
                };

                model.Rows.Add(modelRow);
            }

            model.FoundItems = totalNumber.ToMoneyFormat();
            model.CurrentPage = page;
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalNumber);
            model.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(totalNumber, page, model.TotalPages);

            return model;
        }

        #endregion


        #region Parent

        /// <summary>
        /// Shows the grid and an empty form flagged as new; the id from the route, set after a save
        /// redirect, is passed into the form model.
        /// </summary>
        [AuthorizeUser(Permissions = new[] { 1713 })]
        public async Task<ActionResult> Index(int id = 0)
        {
            var model = await GetGridViewData();

            var viewModel = new UserAccessGroupManagementModel
            {
                UserAccessGroup = new UserAccessGroupModel
                {
                    IsNewForm = true,
                    Id = id
                },
                GridViewModel = model
            };

            return View(viewModel);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1713 })]
        [HttpPost]
        public async Task<ActionResult> Index(UserAccessGroupManagementModel model)
        {
            // The uniqueness check and the grid build are started together and awaited separately,
            // so the two service round trips can overlap.
            var isDuplicateTask = _userAccessGroupService.IsTitleUniqueAsync(model.UserAccessGroup.Id, model.UserAccessGroup.Title);

            var gridViewModelTask = GetGridViewData();

            ClearTempDate();

            var isDuplicate = await isDuplicateTask;

            // A false result from IsTitleUniqueAsync is treated as a duplicate title and becomes a
            // model-level error.
            if (!isDuplicate)
                ModelState.AddModelError("", string.Format(Resources.DuplicateErrorMessage, Resources.Title));

            // The weekly allowance arrives as a JSON string; an empty or whitespace value is
            // reported as a required-field error and no week times are built.
            if (string.IsNullOrWhiteSpace(model.UserAccessGroup.AllowedTimesInJsonFormat))
                ModelState.AddModelError("", string.Format(Resources.RequiredValidationErrorMessage, Resources.Licenses));
            else
            {
                var allowedTimes = JsonConvert.DeserializeObject<AllowedTimesJsonFormatModel[]>(model.UserAccessGroup.AllowedTimesInJsonFormat);

                // Days are sorted so UagWeekTimes is added in DayOfWeek order whatever order the
                // client sent.
                allowedTimes = allowedTimes.OrderBy(q => q.DayOfWeek).ToArray();

                model.UserAccessGroup.UagWeekTimes = new List<UagWeekTimeModel>();

                foreach (var allowedTimesJsonFormatModel in allowedTimes)
                {
                    // Hours are sorted by Key and then copied by position, so the entry with the
                    // lowest key fills Hour1 and the 24th fills Hour24; a day with fewer than 24
                    // entries makes the indexer throw, and that exception is not caught in this
                    // action.
                    allowedTimesJsonFormatModel.Hours = allowedTimesJsonFormatModel.Hours.OrderBy(q => q.Key).ToList();

                    model.UserAccessGroup.UagWeekTimes.Add(new UagWeekTimeModel
                    {
                        DayOfWeek = allowedTimesJsonFormatModel.DayOfWeek,
                        Hour1 = allowedTimesJsonFormatModel.Hours[0].Value,
                        Hour2 = allowedTimesJsonFormatModel.Hours[1].Value,
                        Hour3 = allowedTimesJsonFormatModel.Hours[2].Value,
                        Hour4 = allowedTimesJsonFormatModel.Hours[3].Value,
                        Hour5 = allowedTimesJsonFormatModel.Hours[4].Value,
                        Hour6 = allowedTimesJsonFormatModel.Hours[5].Value,
                        Hour7 = allowedTimesJsonFormatModel.Hours[6].Value,
                        Hour8 = allowedTimesJsonFormatModel.Hours[7].Value,
                        Hour9 = allowedTimesJsonFormatModel.Hours[8].Value,
                        Hour10 = allowedTimesJsonFormatModel.Hours[9].Value,
                        Hour11 = allowedTimesJsonFormatModel.Hours[10].Value,
                        Hour12 = allowedTimesJsonFormatModel.Hours[11].Value,
                        Hour13 = allowedTimesJsonFormatModel.Hours[12].Value,
                        Hour14 = allowedTimesJsonFormatModel.Hours[13].Value,
                        Hour15 = allowedTimesJsonFormatModel.Hours[14].Value,
                        Hour16 = allowedTimesJsonFormatModel.Hours[15].Value,
                        Hour17 = allowedTimesJsonFormatModel.Hours[16].Value,
                        Hour18 = allowedTimesJsonFormatModel.Hours[17].Value,
                        Hour19 = allowedTimesJsonFormatModel.Hours[18].Value,
                        Hour20 = allowedTimesJsonFormatModel.Hours[19].Value,
                        Hour21 = allowedTimesJsonFormatModel.Hours[20].Value,
                        Hour22 = allowedTimesJsonFormatModel.Hours[21].Value,
                        Hour23 = allowedTimesJsonFormatModel.Hours[22].Value,
                        Hour24 = allowedTimesJsonFormatModel.Hours[23].Value
                    });
                }
            }

            // Covers errors from model binding as well as the duplicate and required checks added
            // above.
            if (ModelState.IsValid)
            {
                var dto = _mapper.Map<UserAccessGroupModel, DtoUserAccessGroup>(model.UserAccessGroup);

                try
                {
                    dto = await _userAccessGroupService.SaveUserAccessGroupAsync(dto);
                    TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

                    // Post-redirect-get: the success message travels in TempData to the GET Index,
                    // which receives the saved record's id.
                    return RedirectToAction("Index", new {@id = dto.Id});
                }
                catch (Exception ex)
                {
                    // A failed save is turned into ModelState or TempData messages and the form is
                    // redisplayed below.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
                }
            }

            // The grid task started at the top is only awaited when the form has to be shown
            // again.
            model.GridViewModel = await gridViewModelTask;

            return View(model);
        }

        #endregion


        #region Merge

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { 1713 })]
        [HttpPost]
        public async Task<ActionResult> Merge(UserAccessGroupManagementModel model)
        {
            ClearTempDate();

            var gridViewModelTask = GetGridViewData();

            // Tells the Index view to open the merge section instead of the edit form.
            ViewBag.ShowMergingBlock = true;

            // The posted edit form is replaced with a blank non-new one so that only the merge
            // inputs are echoed back.
            model.UserAccessGroup = new UserAccessGroupModel { IsNewForm = false };

            // Merging a group into itself is rejected before the service is called.
            if (model.UserAccessGroupMerging.SourceAccessGroupId == model.UserAccessGroupMerging.DestinationAccessGroupId)
                ModelState.AddModelError("", Resources.SourceAndDestinationNotBeEqual);

            if (ModelState.IsValid)
            {
                try
                {
                    await _userAccessGroupService.UserAccessGroupMergeAsync(model.UserAccessGroupMerging.SourceAccessGroupId, model.UserAccessGroupMerging.DestinationAccessGroupId);

                    TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

                    // Redirects without an id, so the GET Index shows the form with id 0.
                    return RedirectToAction("Index");
                }
                catch (Exception ex)
                {
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
                }
            }


            model.GridViewModel = await gridViewModelTask;

            // Redisplays through the Index view so the merge errors appear on the same page as the
            // grid.
            return View("Index", model);
        }

        #endregion


        #region Result

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1713 })]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Page numbers of zero or below are raised to 1, though on AJAX requests the cookie
            // values take over inside the builder.
            var model = await GetGridViewData(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(model);
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1713 })]
        [AjaxOnly]
        public async Task<JsonResult> Delete(int id)
        {
            try
            {
                await _userAccessGroupService.UserAccessGroupDeleteAsync(id);

                return Json(true);
            }
            catch (Exception ex)
            {
                var modelError = WebExceptionHelper.GetModelErrorOfExceptionForJson(ex);
                return Json(modelError);
            }
        }

        [HttpPost]
        [AuthorizeUser(Permissions = new[] { 1713 })]
        public async Task<JsonResult> GetDetails(int id)
        {
            var dto = await _userAccessGroupService.GetUserAccessGroupByIdAsync(id);

            // An unknown id gives a JSON ModelError instead of an empty result.
            if (dto == null)
                return Json(new ModelError(Resources.NothingFoundInDatabase));

            var model = _mapper.Map<DtoUserAccessGroup, UserAccessGroupModel>(dto);
            // The weekly time rows are cleared before serialising, so the JSON response carries
            // the group's other fields without them.
            model.UagWeekTimes = null;


            return Json(model);
        }

        #endregion


        #region SearchUserAccessGroup

        /// <summary>
        /// Renders the search modal inside another view, starting on page 1 unless a grid cookie
        /// overrides it during an AJAX request.
        /// </summary>
        [ChildActionOnly]
        public ActionResult SearchUserAccessGroup()
        {

            var model = GetGridViewDataSync(1);

            return View("~/Views/UserAccessGroup/SearchUserAccessGroupModal.cshtml", model);
        }

        [HttpPost]
        public JsonResult SearchUserAccessGroupGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Any page below 2, including 0 and negatives, becomes 1 before the synchronous grid
            // builder runs.
            var pageIndex = page > 1 ? page : 1;

            var model = GetGridViewDataSync(pageIndex, searchCriteria, sortingCriteria);

            return Json(model);
        }

        #endregion
    }
}
