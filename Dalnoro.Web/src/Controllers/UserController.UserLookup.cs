/*
 * Serves user data to the UI in two ways. One action returns a single user's function permissions
 * as JSON. The other builds a paged grid of user summaries, taking paging, filtering and sorting
 * from a cookie on full page loads. It limits non-admins to their own employee number, falls back
 * to page one when the requested page is empty, and turns numeric access codes into display text.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        /// <summary>
        /// بازیابی اطلاعات هویت کاربر بر اساس نام کاربری
        /// </summary>
        /// <param name="username">نام کاربری</param>
        /// <returns>اطلاعات کاربر</returns>
        public async Task<JsonResult> GetUserByUsername(string username)
        {
            try
            {
                var userInformation = await userService.GetUserByUsernameAsync(username);
                // A missing user and a user with no access domain both end as thrown exceptions,
                // so the catch below is the only error path.
                if (userInformation == null)
                    throw new Exception(Properties.Resources.NothingFoundInDatabase);

                if (userInformation.AccessDomain == (int)AccessDomain.None)
                    throw new Exception(Properties.Resources.UserAccessDomainIsNotViewAndEditErrorMessage);

                // Only each function's id and access level are sent, not the rest of the user
                // record.
                return Json(userInformation.UserFunctions.Select(s => new { s.FunctionId, s.AccessLevel }));
            }
            catch (Exception e)
            {
                // Any failure, including the two thrown above, is returned as a JSON error payload
                // instead of escaping the action.
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(e));
            }
        }

        private async Task<MdsKnockoutGridViewModel> BuildUserGrid(int pageNumber, string filteringString, string sortingString)
        {
            // On a full page load the passed arguments are ignored and the last grid state stored
            // in the cookie is used instead.
            if (Request.IsAjaxRequest() == false)
            {
                var gridCookie = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = gridCookie.PageNumber;
                filteringString = gridCookie.FilteringString;
                sortingString = gridCookie.SortingString;
            }
            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoUser>(filteringString, sortingString, pageNumber, (int)AccessDomain.WriteAndEditAndView, new List<string>());

            // With no sort from the client, rows are ordered by employee number so paging stays in
            // a fixed order.
            if (predicate.SortCondition == null)
                predicate.SortCondition = SortCondition<DtoUser>.OrderBy(q => q.Emp_No);

            // Non-admins get an extra equality condition on their own employee number, so they see
            // at most their own row.
            if (SecurityContext.IsAdmin == false)
                predicate.Criteria = predicate.Criteria.And(q => q.Emp_No, OperatorEnum.Equal, SecurityContext.CurrentUser.Emp_No);

            var result = await userService.UserSummaryInformationGetListAsync(predicate);

            // For example, page 5 requested after a filter leaves fewer rows comes back empty;
            // both the local page and the predicate are reset to 1 so the query and the returned
            // model agree.
            if (pageNumber > 1 && result.Count == 0)
            {
                pageNumber = 1;
                predicate.PaginationData.PageNumber = 1;
                result = await userService.UserSummaryInformationGetListAsync(predicate);
            }

            var foundItems = default(int);

            if (result.Count >= 0 || pageNumber != 1)
                foundItems = await userService.UserGetCountAsync(predicate);

            var mdsKnowkoutGridViewModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            var firsrRowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber);
            foreach (var item in result)
            {
                // First throws if an access code has no matching list entry, so every stored code
                // needs a display item.
                var accessDomain = StaticAssets.AccessDomainSelectListItems.First(c => c.Value == item.AccessDomain.ToString()).Text;
                var accessLevel = StaticAssets.AccessLevelsSelectListItems.First(c => c.Value == item.AccessLevel.ToString()).Text;
                var accessTime = StaticAssets.AccessTimeSelectListItems.First(c => c.Value == item.AccessTime.ToString()).Text;

                mdsKnowkoutGridViewModel.Rows.Add(new Dictionary<object, object>
                {
                    { "RowNumber", (++firsrRowNumber).ToMoneyFormat() },
                    { "Id", item.UserId},
                    { "EmpNo", item.Emp_No.ToCurrentCultureNumber() },
                    { "Username", item.Username },
                    { "FullName", item.FullName },
                    { "SectionTitle", item.SectionTitle },
                    { "AccessDomain", accessDomain },
                    { "AccessLevel", accessLevel },
                    { "AccessTime", accessTime },
                    { "IsActive", item.IsActive },
                    { "IsSelected", false },
                    { "IsChanged", item.IsChanged }
                });
            }

            mdsKnowkoutGridViewModel.FoundItems = foundItems.ToMoneyFormat();
            mdsKnowkoutGridViewModel.CurrentPage = pageNumber;
            mdsKnowkoutGridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems);
            mdsKnowkoutGridViewModel.ItemsPerPage = MdsKnockoutGridViewModel.ItemsPerPageInitDefaultValue;
            // Paging needs TotalPages, so TotalPages must be set before this call.
            mdsKnowkoutGridViewModel.Paging = MdsGridViewHelper.GetPaging(foundItems, pageNumber, mdsKnowkoutGridViewModel.TotalPages);

            return mdsKnowkoutGridViewModel;
        }
    }
}
