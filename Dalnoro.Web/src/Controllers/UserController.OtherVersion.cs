/*
 * Serves the user-management pages: a paged user grid with an add-user form, the user activity
 * list, logging settings and statistics, group definition, and access levels. Each of the three
 * grid builders takes its search criteria from the session entry "UserSearchCriteria" when no
 * filter string is given, and otherwise parses the filter string. It then asks a service for one
 * page and maps the items into an MdsKnockoutGridViewModel. Actions store that model under
 * "MdsKnockoutGridInformation" and pass its Items to the view. The POST paths rebuild the grid
 * every time they show the form again.
 */
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the actions of UserController.cs are another version's: they are guarded by
    // AuthorizeUser(Permissions = Permission...), user-function ids of that version's database which no part
    // holds, and work on that version's models and operations (UserViewModel, UserDefineGroupModel,
    // UserActivityService.GetUserActitybyCreteriaAsync/GetLoggingCountAsync, ParamFileService.
    // UpdateLoggingConfigurationAsync, BaseController.GetCurrentUser, EntityType, LoggingActionType); the grid
    // builders and GetSectionsForManagerSection/GetLoggingStatistics stand again in the other pieces. The fields,
    // constructor, UserActivityGetDetail and GetLoggingConfiguration stay in UserController.cs.
    public partial class UserController
    {
        #region Actions
        [AuthorizeUser(Permissions = new[] { (int)Permission.UsersMenu })]
        public async Task<ActionResult> Index(string id = "", bool n = true)
        {
            // id and n are passed by reference, so HandleParameters can change them before the
            // grid is built. The grid is built with its defaults: page 1, no filter string and no
            // sort, so its criteria come from the session.
            this.HandleParameters(ref id, ref n);
            var gridViewModel = await this.BuildUserGrid();
            ViewBag.MdsKnockoutGridInformation = gridViewModel;
            return View(gridViewModel.Items);
        }

        [AuthorizeUser(Permissions = new[] { (int)Permission.UsersMenu })]
        [HttpPost]
        [ValidateAntiForgeryToken]

        public async Task<ActionResult> Index(UserViewModel model)
        {
            // A null or invalid model gets a ViewResult with no view name, so MVC uses the
            // action's own view. That view receives the posted model back and a freshly built
            // grid, and nothing is saved.
            if (model == null || !ModelState.IsValid)
            {
                return new ViewResult
                {
                    ViewData = new ViewDataDictionary(model)
                    {
                        ["MdsKnockoutGridInformation"] = await this.BuildUserGrid()
                    }
                };
            }

            var userDto = this.MapUserModelToUserDto(model);

            // The duplicate check runs before the add, so an existing UserId is never added again.
            // On this path the ViewData entry is an anonymous object holding Value and Valid
            // instead of the bare grid model, so it has a different shape from the invalid-model
            // path above.
            var isExists = await this.userService.IsExistsUserIdAsync(model.UserId);
            if (isExists)
            {
                return new ViewResult
                {
                    ViewData = new ViewDataDictionary(model)
                    {
                        ["MdsKnockoutGridInformation"] = new
                        {
                            Value = await this.BuildUserGrid(),
                            Valid = new
                            {
                                UserId = ResourcesHelper.GetMessageFromResource("DuplicatedKeyValueFound")
                            }
                        }
                    }
                };
            }

            // The add and SaveUser both run before UserCodeChanged is checked. The error view
            // below is therefore shown after the user has already been stored.
            var result = await this.userService.AddUserByInforamationAsync(userDto);

            this.SaveUser(model);

            if (result.UserCodeChanged)
            {
                return new ViewResult
                {
                    ViewData = new ViewDataDictionary(model)
                    {
                        ["MdsKnockoutGridInformation"] = new
                        {
                            Value = await this.BuildUserGrid(),
                            Valid = new
                            {
                                UserCode = ResourcesHelper.GetMessageFromResource("userCodeShouldNotBupdated")
                            }
                        }
                    }
                };
            }

            // On success the message is handled and the browser is sent to the GET Index.
            // Reloading the page afterwards then repeats the GET, not the form post.
            this.HandleMessageToDisplay(ref result);

            return RedirectToAction(nameof(Index));
        }

        public async Task<ActionResult> GetSectionsForManagerSection(int EmpNo)
        {
            // Loads the sections for the given employee number into ViewData, where the dropdown
            // partial reads them under the key "DropDownWithNullValueSection".
            var sections = await this.sectionService.SectionGetSectionForManagerAsync(EmpNo);
            ViewData["DropDownWithNullValueSection"] = sections;
            return PartialView("Partials/_DropDownWithNullValueSection");
        }

        [AuthorizeUser(Permissions = new[] { (int)Permission.UsersMenu })]
        [HttpPost]
        public async Task<JsonResult> GetSimilarUsernameMenus(string id = "")
        {
            return Json(await userService.GetSimilarUsernameListAsync(id));
        }

        private async Task<MdsKnockoutGridViewModel> BuildUserGrid(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            // With an empty or whitespace filter string, the session criteria are reused, or a new
            // empty criteria object is used when the session has none. A non-empty filter is
            // parsed instead, and the session is not read.
            var searchCriteria = null as UserSearchCriteria;
            if (string.IsNullOrWhiteSpace(filteringString))
            {
                var sessionCriteria = Session["UserSearchCriteria"];
                searchCriteria = (sessionCriteria != null) ? sessionCriteria as UserSearchCriteria : new UserSearchCriteria();
            }
            else
            {
                searchCriteria = base.MdsKnockoutBaseFilterExpression<UserViewModel, UserSearchCriteria>(filteringString);
            }

            var sortExpression = base.MdsKnockoutBaseSortExpression(sortingString);
            // The page size comes from PageSize, and pageNumber defaults to 1. The service reply
            // supplies the total count and the page values that are passed into the grid.
            var r = await userService.GetUsersContainingInAsync(searchCriteria, sortExpression.SortColumn, sortExpression.SortDirection, pageNumber, PageSize);

            var users = mapper.Map<List<UserViewModel>>(r.Items);

            var lookUps = new LookUpViewModel();
            // Supplies the activity-status lookup items that the grid uses for its IsActive
            // column.
            lookUps.IsActives = UserModel.ActivityStatuses.ToLookUpItems();

            // The grid model returned by the with call is the one that receives the lookups and is
            // handed back to the caller.
            var gridViewModel = new MdsKnockoutGridViewModel(users, r.TotalCount, r.PageNumber, r.PageSize, r).with(new UserAccessLevelAccessObject());

            gridViewModel.lookUps = lookUps;
            return gridViewModel;
        }

        #endregion

        #region User Activity

        [AuthorizeUser(Permissions = new[] { (int)Permission.UserActivity })]
        public async Task<ActionResult> UserActivity()
        {
            var gridViewModel = await this.BuildUserListGrid();

            // Reads the same session entry that the grid builders use. When there is no entry, the
            // view gets null for the selected users.
            ViewBag.SelectedUsers = (Session["UserSearchCriteria"] != null) ? (Session["UserSearchCriteria"] as UserSearchCriteria).Users.ToSelectedList() : null;
            ViewBag.MdsKnockoutGridInformation = gridViewModel;
            return View(gridViewModel.Items);
        }


        [HttpPost]
        [AuthorizeUser(Permissions = new[] { (int)Permission.UserActivity })]
        public async Task<JsonResult> GridViewDataUserActivity(int page, string searchCriteria, string sortingCriteria)
        {
            // A page of 0 is sent as page 1, while any other value, including a negative one,
            // passes through unchanged.
            page = ((page == 0) ? 1 : page);
            var result = await this.BuildUserListGrid(page, searchCriteria, sortingCriteria);

            return Json(result);
        }

        #endregion


        #region Logging

        [AjaxOnly]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> UpdateLoggingConfiguration(DtoDalnoroConfig config)
        {
            // Non-administrators get the access-denied JSON before any change is made. The name of
            // the current user is sent along with the new settings.
            if (!SecurityContext.IsAdmin) return AccessDeniedWFJsonResult();
            var result = await paramFileService.UpdateLoggingConfigurationAsync(config, base.GetCurrentUser().UserName);
            return Json(result);
        }

        public async Task<JsonResult> GetLoggingStatistics()
        {
            DtoLoggingStatistics statistics = await userActivityService.GetLoggingCountAsync();
            // AllowGet lets a plain GET request receive the statistics as JSON.
            return Json(statistics, JsonRequestBehavior.AllowGet);
        }

        private string GetLoggingValueText(DtoLoggingStatistics statistics)
        {
            try
            {
                // For "EntityType" and "ActionType", KeyColumn is turned into that enum's member
                // name and looked up as a resource message. Any other property name, or any
                // exception during the lookup, falls back to the text "کد" plus the key. For
                // example, PropertyName "X" with KeyColumn 3 gives "کد 3".
                return (statistics.PropertyName == "EntityType") ? ResourcesHelper.GetMessageFromResource(Enum.GetName(typeof(EntityType), statistics.KeyColumn)) : ((statistics.PropertyName == "ActionType") ? ResourcesHelper.GetMessageFromResource(Enum.GetName(typeof(LoggingActionType), statistics.KeyColumn)) : $"کد {statistics.KeyColumn}");
            }
            catch
            {
            }
            return $"کد {statistics.KeyColumn}";
        }

        #endregion

        #region User Define Group

        [AuthorizeUser(Permissions = new[] { (int)Permission.DefineGroupMenu })]
        public async Task<ActionResult> DefineGroup()
        {
            await userAccessGroupService.Validationsql();
            return View();
        }

        [AuthorizeUser(Permissions = new[] { (int)Permission.DefineGroupMenu })]
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> DefineGroup(UserDefineGroupModel model)
        {
            // The posted group is saved through the service, and SaveDefineGroup then runs on the
            // same model. The same view is returned instead of a redirect.
            var result = await userAccessGroupService.SaveDefineGroupAsync(model.ToDto());
            this.SaveDefineGroup(model);

            return View();


        }

        /// <summary>
        /// Uses the same criteria lookup as BuildUserGrid, but queries user activities with a fixed
        /// page size of 10 instead of PageSize. It attaches no access object and no lookups.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildUserListGrid(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            var searchCriteria = null as UserSearchCriteria;
            if (string.IsNullOrWhiteSpace(filteringString))
            {
                var sessionCriteria = Session["UserSearchCriteria"];
                searchCriteria = (sessionCriteria != null) ? sessionCriteria as UserSearchCriteria : new UserSearchCriteria();
            }
            else
            {
                searchCriteria = base.MdsKnockoutBaseFilterExpression<UserViewModel, UserSearchCriteria>(filteringString);
            }

            var sortExpression = base.MdsKnockoutBaseSortExpression(sortingString);

            var r = await userActivityService.GetUserActitybyCreteriaAsync(searchCriteria, sortExpression.SortColumn, sortExpression.SortDirection, pageNumber, 10);

            var activities = mapper.Map<List<UserActivityViewModel>>(r.Items);

            var gridViewModel = new MdsKnockoutGridViewModel(activities, r.TotalCount, r.PageNumber, r.PageSize, r);
            return gridViewModel;
        }


        #endregion

        #region Define Access Level

        [AuthorizeUser(Permissions = new[] { (int)Permission.DefineAccessLevel })]
        public async Task<ActionResult> AccessLevels()
        {
            var gridViewModel = await this.BuildAccessLevelsGrid();
            ViewBag.MdsKnockoutGridInformation = gridViewModel;
            return View(gridViewModel.Items);
        }

        /// <summary>
        /// Identical to BuildUserGrid except that it adds no activity-status lookups to the grid.
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildAccessLevelsGrid(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            var searchCriteria = null as UserSearchCriteria;
            if (string.IsNullOrWhiteSpace(filteringString))
            {
                var sessionCriteria = Session["UserSearchCriteria"];
                searchCriteria = (sessionCriteria != null) ? sessionCriteria as UserSearchCriteria : new UserSearchCriteria();
            }
            else
            {
                searchCriteria = base.MdsKnockoutBaseFilterExpression<UserViewModel, UserSearchCriteria>(filteringString);
            }

            var sortExpression = base.MdsKnockoutBaseSortExpression(sortingString);

            var r = await userService.GetUsersContainingInAsync(searchCriteria, sortExpression.SortColumn, sortExpression.SortDirection, pageNumber, PageSize);

            var users = mapper.Map<List<UserViewModel>>(r.Items);

            var gridViewModel = new MdsKnockoutGridViewModel(users, r.TotalCount, r.PageNumber, r.PageSize, r).with(new UserAccessLevelAccessObject());
            return gridViewModel;
        }

        #endregion Define Access Level
    }
}
