using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: members moved unchanged from the other pieces. The user search grid
    // of UserController.LogLevelAndExpiry.cs calls MdsGridViewHelper.CreateGridViewCriteria with a column name where
    // the page size stands (another version's signature; what it meant cannot be known);
    // GetUserGridDataAsync of UserController.ExpireDateGridData.cs pages BuildAccessLevelsGrid, which stands only in
    // pieces that stay out (UserController.AccessLevelsGrid.cs passes a bool where the page size stands;
    // the OtherVersion piece).
    public partial class UserController
    {
        #region SearchUsers

        [ChildActionOnly]
        public ActionResult SearchUsers()
        {
            var fillableGridView = BuildUsersGridViewModel();

            return View("~/Views/User/SearchUsersModal.cshtml", fillableGridView);
        }

        [HttpPost]
        public JsonResult SearchUsersGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var pageNumber = (page <= 0) ? 1 : page;

            var fillableGridView = BuildUsersGridViewModel(pageNumber, searchCriteria, sortingCriteria);
            return Json(fillableGridView);
        }

        private MdsKnockoutGridViewModel BuildUsersGridViewModel(int page = 1, string searchCriteria = "", string sortingCriteria = "")
        {
            // For AJAX requests the saved grid cookie replaces all three arguments, so the posted
            // page, search and sort values are not used.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData("SearchUsers_MdGridView");
                page = gridViewCookie.PageNumber;
                searchCriteria = gridViewCookie.FilteringString;
                sortingCriteria = gridViewCookie.SortingString;
            }

            var userCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoUser>(searchCriteria, sortingCriteria, page, "EmpNo");
            // When no sort comes from the criteria, rows are ordered by employee number and then
            // username, which keeps paging stable.
            if (userCriteria.SortCondition == null)
            {
                userCriteria.SortCondition = SortCondition<DtoUser>.OrderBy(q => q.Emp_No).ThenBy(q => q.Username);
            }

            var items = userService.UserSummaryInformationGetList(userCriteria);

            // A page past the end, for example after a narrower search, is reset to page 1 and
            // fetched again instead of returning an empty grid.
            if (page > 1 && items.Count == 0)
            {
                page = 1;
                userCriteria.PaginationData.PageNumber = 1;
                items = userService.UserSummaryInformationGetList(userCriteria);
            }

            var count = 0;
            // The count query is skipped when page 1 holds fewer than five rows. FoundItems and
            // TotalPages then come from a count of zero.
            if (items.Count >= 5 || page != 1)
                count = userService.UserGetCount(userCriteria);

            var gridView = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            var firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(page, 1);

            foreach (var item in items)
            {
                // The counter is raised before use, so the first row shows the helper's start
                // value plus one.
                firstRowNumber += 1;
                var row = new Dictionary<object, object>
                {
                    { "RowNumber", firstRowNumber.ToCurrentCultureNumber() },
                    {"EmpNo", item.Emp_No}, 
                    {"EmpNoString", item.Emp_No.ToCurrentCultureNumber()},
                    {"FullName", item.FullName},
                    {"SectionTitle", item.SectionTitle},
                    {"Username", item.Username},
                };

                gridView.Rows.Add(row);
            }

            gridView.FoundItems = count.ToMoneyFormat();
            gridView.CurrentPage = page;
            gridView.TotalPages = MdsGridViewHelper.GetCountOfPage(count);
            gridView.ItemsPerPage = TopHubConstants.RecordCountPerPage;
            gridView.Paging = MdsGridViewHelper.GetPaging(count, page, gridView.TotalPages);

            return gridView;
        }

        public async Task<JsonResult> GetUserGridDataAsync(int inPage = 1, string JsonMdsKnockoutFilterInputModel = "", string sortingString = "")
        {
            // A page number of zero or less is treated as page 1.
            var page = await BuildAccessLevelsGrid(inPage > 0 ? inPage : 1, JsonMdsKnockoutFilterInputModel, sortingString);
            return Json(page);
        }
    }
}
