using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        #region AccessLevels

        private short CalculateLogLevel(int p, bool isOpen)
        {
            if (isOpen)
            {
                // Math.Log(p, 2) is exact only when p is a power of two; other values are
                // truncated by the cast. Example: p = 8 gives 4.
                return (short)(Math.Log(p, 2) + 1);
            }
            else
            {
                // The closed code is the open code times eight, so p = 8 gives 32. The cast
                // truncates the product, not the logarithm.
                return (short)((Math.Log(p, 2) + 1) * 8);
            }
        }

        #endregion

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

        private void SetExpireDateForAll(EndDateAndExpireDateViewModel model)
        {
            // Only a first visit pre-fills today's Persian date. A postback keeps the date the
            // user entered.
            if (!ViewBag.IsPostBack)
                model.ExpireDateForAll = PersianDateTime.Now.ToShortDateString();
        }

        #endregion
    }
}
