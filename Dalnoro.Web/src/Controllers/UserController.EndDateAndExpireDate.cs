/*
 * Builds the model for the end-date and expire-date screen. It fills two paged grids, one from the
 * user grid builder and one of employees, then passes the model to SetExpireDateForAll before
 * rendering. The employee grid takes page, filter and sort from a cookie on AJAX requests and
 * queries the employee service ten rows at a time. It then turns each employee into a dictionary
 * row with paging data for a Knockout grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.ServiceProxy;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Linq.Expressions;
using System.Security.Cryptography;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        public async Task<ActionResult> EndDateAndExpireDate()
        {
            var endDateViewModel = new EndDateAndExpireDateViewModel();
            // Both grids start at page 1 with empty filter and sort strings; on a non-AJAX load
            // the employee builder keeps these values.
            endDateViewModel.UsersGridViewModel = await GetUserGridDataForExpireDateAsync(1, "", "");
            endDateViewModel.EmployeesGridViewModel = await BuildUsersGridViewModelTaskAsync(1, "", "");
            SetExpireDateForAll(endDateViewModel);
            return View(endDateViewModel);
        }

        private async Task<MdsKnockoutGridViewModel> BuildUsersGridViewModelTaskAsync(int pageNumber, string filteringString, string sortingString)
        {
            // On AJAX requests the cookie's page, filter and sort replace whatever the caller
            // passed in.
            if (Request.IsAjaxRequest())
            {
                var cookie = MdsGridViewHelper.GetGridViewCookieData("EndDateEmployees_MdGridView");
                pageNumber = cookie.PageNumber;
                filteringString = cookie.FilteringString;
                sortingString = cookie.SortingString;
                cookie = null;

            }
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, 10, new List<string>());
            // When neither the arguments nor the cookie give a sort, rows fall back to ordering by
            // Emp_No.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No);
            var response = await employeeService.EmployeeGetListForEndDateAsync(criteria);
            // An empty page past the first is queried again as page 1. For example, page 5 after a
            // filter that leaves 12 rows is re-queried this way, so the grid doesn't show an empty
            // page. pageNumber is reset too, so the count check and paging below work with page 1.
            if (response.Count == 0 && pageNumber > 1)
            {

                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                response = await employeeService.EmployeeGetListForEndDateAsync(criteria);
            }

            var totalRecordsCount = 0;
            // A full page of 10 rows may have more after it, so only then is the real total
            // fetched; a short first page is itself the total. Any later page also asks for the
            // count, since earlier pages hold rows that a short page does not show.
            if (response.Count >= 10 || pageNumber > 1)
            {
                totalRecordsCount = await employeeService.GetEmployeeCountAsync(criteria);
            }
            else
            {
                totalRecordsCount = response.Count;
            }


            var resultObject = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            foreach (var item in response)
            {
                // End_Date is a nullable int date in the Persian calendar; EndDate and FirstState
                // both start as this same converted string.
                var endDate = DalnoroDateAndTimeMethods.ConvertNullableIntPersianDateToString(item.End_Date);
                var row = new Dictionary<object, object>()
                {
                    { "EmpNo",item.Emp_No},
                    { "EmpNoString",item.Emp_No.ToCurrentCultureNumber()},
                    { "FullName",$"{item.Family} {item.Name}"},
                    { "SectionTitle",item.SectionTitle},
                    { "EmpTypeTitle",item.EmpTypeTitle},
                    { "EndDate",endDate},
                    { "FirstState",endDate}
                };
                resultObject.Rows.Add(row);
            }
            resultObject.FoundItems = (totalRecordsCount).ToMoneyFormat();
            resultObject.CurrentPage = pageNumber;
            // The page size of 10 here must match the 10 given to the criteria and to the count
            // check above, or the page totals will not agree with the rows.
            resultObject.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRecordsCount, 10);
            resultObject.ItemsPerPage = 10;
            resultObject.Paging = MdsGridViewHelper.GetPaging(totalRecordsCount, pageNumber, resultObject.TotalPages);
            return resultObject;
        }
    }
}
