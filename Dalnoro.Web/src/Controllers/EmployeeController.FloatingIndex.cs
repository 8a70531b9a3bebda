/*
 * Builds paged grid data for two employee lists, one from the "Jobran" client calls and one from
 * the floating-information calls. Both actions follow the same path. Paging, filtering and sorting
 * input becomes a predicate with a default sort. The page is fetched and may be fetched again at
 * the default page, and a total count is taken only when needed. Each mapped item becomes a row
 * dictionary keyed by column name, and the totals and paging fields of the returned
 * MdsKnockoutGridViewModel are filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Dalnoro.Web.Models;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {

        /// <summary>
        /// Returns the grid model for the Jobran list; the row keys here are the column names the
        /// client grid binds to.
        /// </summary>
        public async Task<MdsKnockoutGridViewModel> Index(int pageNumber, string filteringString, string sortingString)
        {
            // For AJAX requests the saved grid cookie overwrites all three parameters, so the
            // passed arguments only take effect on non-AJAX calls.
            if (Request.IsAjaxRequest())
            {

                #region Loading Cookie

                var cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookieData.PageNumber;
                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;

                #endregion
            }

            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString,
                pageNumber, SysConstants.ItemsPerPage, new List<string>());

            // Family then Name is used only when the sorting string yields no sort condition.
            if (predicate.SortCondition == null)
                predicate.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);


            var result = await employeeClient.EmployeeGetListForJobranAsync(predicate);

            // A page beyond the default whose result count equals DefaultMaxListCount triggers a
            // reload at the default page.
            if (pageNumber > SysConstants.DefaultPageNumber &&
                result.Count == SysConstants.DefaultMaxListCount)
            {
                // pageNumber is reset as well so the row numbers, CurrentPage and paging below
                // match the rows actually returned.
                pageNumber = SysConstants.DefaultPageNumber;

                // Without updating the predicate the repeated call would ask for the same page
                // again.
                predicate.PaginationData.PageNumber = SysConstants.DefaultPageNumber;

                result = await employeeClient.EmployeeGetListForJobranAsync(predicate);
            }

            int foundItems;

            // The count call is skipped only on the default page when fewer than ItemsPerPage rows
            // came back, because those rows are then the whole set; e.g. with ItemsPerPage 10 and
            // 7 rows, foundItems is 7.
            if (result.Count >= SysConstants.ItemsPerPage || pageNumber > SysConstants.DefaultPageNumber)
            {
                // The count uses the same predicate, so it applies the same filter as the list.
                foundItems = await employeeClient.EmployeeGetCountForJobranAsync(predicate);
            }
            else
            {
                foundItems = result.Count;
            }


            var gridVm = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };
            var Html = MyHtmlHelpers.GetHtmlHelper(this);
            var items = mapper.Map<List<DtoEmployeeJobran>, List<EmployeeJobranModel>>(result);

            // Holds the number just before the page's first row; the loop increments before use,
            // so the first row shows that value plus one.
            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, SysConstants.ItemsPerPage);

            foreach (var item in items)
            {
                rowNumber = rowNumber + 1;
                var dictionaryItem = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToCurrentCultureNumber()},
                    {"EmpNo", item.Emp_No},
                    {"EmpNoString", Html.ActionLink(item.Emp_No.ToCurrentCultureNumber(),"Index", new { ServiceID = item.Emp_No }).ToString()},
                    {"FullName", item.FamilyName},
                    {"SectionTitle", item.SectionTitle},
                    {"PositionTitle", item.PositionTitle},
                    {"RJobranTimeFormatted", item.RJobranTimeFormatted},
                    {"MJobranTimeFormatted", item.MJobranTimeFormatted}
                };
                gridVm.Rows.Add(dictionaryItem);
            }

            // FoundItems is stored as formatted text, while the numeric foundItems is used for the
            // page count.
            gridVm.FoundItems = foundItems.ToMoneyFormat();
            gridVm.CurrentPage = pageNumber;
            gridVm.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, SysConstants.ItemsPerPage);
            gridVm.ItemsPerPage = SysConstants.ItemsPerPage;
            // TotalPages must be set before this call because GetPaging takes it as an argument.
            gridVm.Paging = MdsGridViewHelper.GetPaging(foundItems, pageNumber, gridVm.TotalPages);

            return gridVm;
        }
        /// <summary>
        /// Same flow as Index but with the floating-information list and count calls, its own DTO
        /// and model mapping, and different columns.
        /// </summary>
        public async Task<MdsKnockoutGridViewModel> IndexFloatingInformation(int pageNumber, string filteringString, string sortingString)
        {
            if (Request.IsAjaxRequest())
            {

                #region Loading Cookie

                var cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookieData.PageNumber;
                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;

                #endregion
            }

            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString,
                pageNumber, SysConstants.ItemsPerPage, new List<string>());

            if (predicate.SortCondition == null)
                predicate.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);


            var result = await employeeClient.EmployeeGetListForFloatingInformationAsync(predicate);

            // Same reload rule as Index; pageNumber and the predicate are both reset before the
            // second list call.
            if (pageNumber > SysConstants.DefaultPageNumber &&
                result.Count == SysConstants.DefaultMaxListCount)
            {
                pageNumber = SysConstants.DefaultPageNumber;

                predicate.PaginationData.PageNumber = SysConstants.DefaultPageNumber;

                result = await employeeClient.EmployeeGetListForFloatingInformationAsync(predicate);
            }

            int foundItems;

            // A count call is made unless the default page returned fewer than ItemsPerPage rows.
            if (result.Count >= SysConstants.ItemsPerPage || pageNumber > SysConstants.DefaultPageNumber)
            {
                foundItems = await employeeClient.EmployeeGetCountForFloatingInformationAsync(predicate);
            }
            else
            {
                foundItems = result.Count;
            }


            var gridVm = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };
            var Html = MyHtmlHelpers.GetHtmlHelper(this);
            var items = mapper.Map<List<DtoEmployeeFloatingInformation>, List<EmployeeFloatingInformationModel>>(result);

            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, SysConstants.ItemsPerPage);

            foreach (var item in items)
            {
                rowNumber = rowNumber + 1;
                var dictionaryItem = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToCurrentCultureNumber()},
                    {"EmpNo", item.Emp_No},
                    {"EmpNoString", Html.ActionLink(item.Emp_No.ToCurrentCultureNumber(),"FloatingInformation", new { ServiceID = item.ID }).ToString()},
                    {"FullName", item.FamilyName},
                    {"Due_Payment", item.Due_Payment_String},
                    {"RemainingLeaveBalance", item.Final_Balance}
                };
                gridVm.Rows.Add(dictionaryItem);
            }

            gridVm.FoundItems = foundItems.ToMoneyFormat();
            gridVm.CurrentPage = pageNumber;
            gridVm.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, SysConstants.ItemsPerPage);
            gridVm.ItemsPerPage = SysConstants.ItemsPerPage;
            // Paging is built from the possibly reset pageNumber and the TotalPages just computed.
            gridVm.Paging = MdsGridViewHelper.GetPaging(foundItems, pageNumber, gridVm.TotalPages);

            return gridVm;
        }
    }
}
