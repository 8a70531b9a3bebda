/*
 * Builds the page models for two Knockout grids: users listed by expiry date and employees listed
 * by end date, with eight rows per page. Each action takes its page, filter and sort either from
 * its arguments or, on AJAX requests, from the stored grid cookie state. It turns them into a
 * paging predicate with a default Emp_No sort and asks the matching service for one page of DTOs.
 * An out-of-range page falls back to page one, and a total count may be fetched for the pager.
 * Each DTO is flattened into a dictionary keyed by the column names the grid binds to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        #region Ajax Methods

        /// <summary>
        /// Returns one page of the user expiry grid; the three arguments only take effect on
        /// non-AJAX calls.
        /// </summary>
        public async Task<MdsKnockoutGridViewModel> GetUserGridDataForExpireDateAsync(int inPage = 1, string JsonMdsKnockoutFilterInputModel = "", string sortingString = "")
        {
            // On AJAX requests the stored grid state replaces all three arguments, so paging,
            // filtering and sorting come from the cookie rather than from the query values.
            if (this.Request.IsAjaxRequest() == true)
            {
                var state = MdsGridViewHelper.GetGridViewCookieData("");
                inPage = state.PageNumber;
                JsonMdsKnockoutFilterInputModel = state.FilteringString;
                sortingString = state.SortingString;
            }



            // The page size of 8 passed here is repeated as a literal in the count check,
            // TotalPages and ItemsPerPage below, so all of them must change together.
            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoUser>(JsonMdsKnockoutFilterInputModel, sortingString, inPage, 8, new List<string>());

            // When the client supplies no sort, rows are ordered by employee number so that each
            // page comes back in a fixed order.
            if (predicate.SortCondition == null)
            {
                predicate.SortCondition = SortCondition<DtoUser>.OrderBy<int?>(q => q.Emp_No);

            }


            var dtoCollection = await userService.UserGetListForExpireDateAsync(predicate);

            var foundItems = 0;
            // A later page can come back empty when a narrower filter shrinks the result set, for
            // example page 3 when only 5 rows still match. The query is then repeated for page 1,
            // and inPage is reset so that CurrentPage and the paging links describe the rows
            // actually returned.
            if (inPage > 1 && dtoCollection.Count == 0)
            {

                inPage = 1;
                predicate.PaginationData.PageNumber = 1;
                dtoCollection = await userService.UserGetListForExpireDateAsync(predicate);
            }
            // The count query runs only when the page came back full or is the first page; in
            // every other case foundItems keeps its initial 0.
            if (dtoCollection.Count >= 8 || inPage == 1)
            {
                foundItems = await userService.UserGetCountAsync(predicate);
            }
            var item = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };
            // Both resource strings are read once, outside the row loop.
            var activeString = Dalnoro.Web.Properties.Resources.Active;
            var deactiveString = Dalnoro.Web.Properties.Resources.Deactive;
            foreach (var row in dtoCollection)
            {
                var firstState = row.ExpireDate.ConvertNullableIntPersianDateToString();
                // A null IsActive shows the inactive text, because only an explicit true selects
                // the active one.
                var activityText = row.IsActive == true ? activeString : deactiveString;
                // The keys must match the grid's column bindings. ExpireDate and FirstState carry
                // the same formatted date string, and FullName puts the family name before the
                // given name.
                item.Rows.Add(new Dictionary<object, object>
                {
                            {"UserId", row.UserId},
                            {"EmpNoString", row.Emp_No.ToCurrentCultureNumber()},
                            {"Username", row.Username},
                            {"FullName", row.Family +" "+ row.Name},
                            {"SectionTitle", row.SectionTitle},
                            {"IsActiveString", activityText},
                            {"ExpireDate", firstState},
                            {"FirstState",  firstState},
                 });

            }
            item.FoundItems = foundItems.ToMoneyFormat();
            item.CurrentPage = inPage;
            // TotalPages and Paging are derived from foundItems, so they depend on whether the
            // count query above ran.
            item.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, 8);
            item.ItemsPerPage = 8;
            item.Paging = MdsGridViewHelper.GetPaging(foundItems, inPage, item.TotalPages);


            return item;

        }

        /// <summary>
        /// Employee counterpart of the user grid, using End_Date and the employee service with the
        /// same cookie override, page-one fallback and 8-row page size.
        /// </summary>
        public async Task<MdsKnockoutGridViewModel> GetEmployeeGridDataForEndDateAsync(int inPage = 1, string JsonMdsKnockoutFilterInputModel = "", string sortingString = "")
        {
            if (this.Request.IsAjaxRequest() == true)
            {
                var state = MdsGridViewHelper.GetGridViewCookieData("");
                inPage = state.PageNumber;
                JsonMdsKnockoutFilterInputModel = state.FilteringString;
                sortingString = state.SortingString;
            }



            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(JsonMdsKnockoutFilterInputModel, sortingString, inPage, 8, new List<string>());

            if (predicate.SortCondition == null)
            {
                predicate.SortCondition = SortCondition<DtoEmployee>.OrderBy<int?>(q => q.Emp_No);

            }


            var dtoCollection = await employeeService.EmployeeGetListForEndDateAsync(predicate);

            var foundItems = 0;
            if (inPage > 1 && dtoCollection.Count == 0)
            {

                inPage = 1;
                predicate.PaginationData.PageNumber = 1;
                dtoCollection = await employeeService.EmployeeGetListForEndDateAsync(predicate);
            }
            if (dtoCollection.Count >= 8 || inPage == 1)
            {
                foundItems = await employeeService.EmployeeGetCountAsync(predicate);
            }
            var item = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };
            foreach (var row in dtoCollection)
            {
                // Rows have the same shape as the user grid but carry no UserId, Username or
                // activity columns.
                var FirstState = row.End_Date.ConvertNullableIntPersianDateToString();
                item.Rows.Add(new Dictionary<object, object>
                {
                            {"EmpNoString", row.Emp_No.ToCurrentCultureNumber()},
                            {"FullName", row.Family +" "+ row.Name},
                            {"SectionTitle", row.SectionTitle},
                            {"ExpireDate", FirstState},
                            {"FirstState",  FirstState},
                 });

            }
            item.FoundItems = foundItems.ToMoneyFormat();
            item.CurrentPage = inPage;
            item.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, 8);
            item.ItemsPerPage = 8;
            item.Paging = MdsGridViewHelper.GetPaging(foundItems, inPage, item.TotalPages);


            return item;

        }
        #endregion
    }
}
