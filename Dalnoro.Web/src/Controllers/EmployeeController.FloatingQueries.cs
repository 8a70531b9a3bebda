/*
 * Builds paged grid models for two employee floating-time listings, and both methods follow the
 * same path. Paging, filter and sort come from the parameters, or from the grid cookie on AJAX
 * calls. These become search criteria used to fetch one page and a total count through
 * employeeClient. The DTOs are then mapped to view models and each one is flattened into a keyed
 * row. Page count and paging links are derived from the count and the _itemsPerPage field.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> GetFloatingType(int PageNumber = 1, string FilteringString = "", string SortingString = "")
        {
            // On AJAX requests the passed arguments are overwritten, and the page, filter and sort
            // are read from the grid cookie instead.
            if (Request.IsAjaxRequest())
            {
                var cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                PageNumber = cookieData.PageNumber;
                FilteringString = cookieData.FilteringString;
                SortingString = cookieData.SortingString;
            }
            var searchCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(FilteringString, SortingString, PageNumber, 10, new List<string>());



            // When SortingString yields no sort, results are ordered by Family and then Name, so
            // successive pages follow one fixed order.
            if (searchCriteria.SortCondition == null)
                searchCriteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);

            var resultList = await employeeClient.EmployeeGetListForFloatingTypeAsync(searchCriteria);

            // An empty later page causes the query to be repeated for page 1. For example, page 3
            // is empty once a filter narrows the matches to 12 rows.
            if (PageNumber > 1 && resultList.Count == 0)
            {
                PageNumber = 1;
                // The criteria must change as well, because the local PageNumber alone does not
                // alter the query; it still drives CurrentPage and Paging below.
                searchCriteria.PaginationData.PageNumber = 1;
                resultList = await employeeClient.EmployeeGetListForFloatingTypeAsync(searchCriteria);
            }

            var foundItems = 0;

            // The count query runs on page 1 or whenever any rows came back; the total and paging
            // are built from it.
            if (resultList.Count > 0 || PageNumber == 1)
            {
                // When this call is skipped, foundItems stays 0, and that zero feeds TotalPages
                // and Paging.
                foundItems = await employeeClient.EmployeeGetCountForFloatingTypeAsync(searchCriteria);
            }

            var firstRowNumber = 1;

            var gridToReturn = new MdsKnockoutGridViewModel() { Rows = new List<Dictionary<object, object>>() };

            var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);

            var viewModelList = mapper.Map<List<DtoEmployeeFloatingType>, List<EmployeeFloatingTypeModel>>(resultList);

            // Row numbers continue across pages. The start comes from the page and _itemsPerPage,
            // and the counter advances after each row is added.
            firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(PageNumber, _itemsPerPage);
            foreach (var vm in viewModelList)
            {
                // Each row is a dictionary keyed by the column names the grid reads. EmpNo holds
                // the raw number, while EmpNoString holds rendered link HTML to the Index action
                // with that number as id.
                var row = new Dictionary<object, object>
        {
            { "RowNumber", firstRowNumber.ToCurrentCultureNumber() },
            { "EmpNo", vm.Emp_No },
            { "EmpNoString", htmlHelper.ActionLink(vm.Emp_No.ToCurrentCultureNumber(), "Index", new { id = vm.Emp_No }).ToString() },
            { "FullName", vm.FamilyName },
            { "SectionTitle", vm.SectionTitle },
            { "PositionTitle", vm.PositionTitle },
            { "Type", vm.FloatingType },
        };

                gridToReturn.Rows.Add(row);
                firstRowNumber++;
            }
            // FoundItems gets the formatted total, while TotalPages and Paging are computed from
            // the raw count.
            gridToReturn.FoundItems = foundItems.ToMoneyFormat();
            gridToReturn.CurrentPage = PageNumber;
            gridToReturn.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, _itemsPerPage);
            gridToReturn.ItemsPerPage = _itemsPerPage;
            gridToReturn.Paging = MdsGridViewHelper.GetPaging(foundItems, PageNumber, gridToReturn.TotalPages);

            return gridToReturn;
        }


        public async Task<MdsKnockoutGridViewModel> GetFloatingInformation(int PageNumber = 1, string FilteringString = "", string SortingString = "")
        {
            if (Request.IsAjaxRequest())
            {
                var cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                PageNumber = cookieData.PageNumber;
                FilteringString = cookieData.FilteringString;
                SortingString = cookieData.SortingString;
            }
            var searchCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(FilteringString, SortingString, PageNumber, 10, new List<string>());



            if (searchCriteria.SortCondition == null)
                searchCriteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);

            // The list comes from EmployeeGetListForFloatingInformationAsync and the count from
            // GetCountForPeldaviaAsync, and both receive the same criteria object.
            var resultList = await employeeClient.EmployeeGetListForFloatingInformationAsync(searchCriteria);

            if (PageNumber > 1 && resultList.Count == 0)
            {
                PageNumber = 1;
                searchCriteria.PaginationData.PageNumber = 1;
                resultList = await employeeClient.EmployeeGetListForFloatingInformationAsync(searchCriteria);
            }

            var foundItems = 0;

            // The count is fetched on page 1 or whenever any rows came back.
            if (resultList.Count > 0 || PageNumber == 1)
            {
                foundItems = await employeeClient.GetCountForPeldaviaAsync(searchCriteria);
            }

            var firstRowNumber = 1;

            var gridToReturn = new MdsKnockoutGridViewModel() { Rows = new List<Dictionary<object, object>>() };

            var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);

            var viewModelList = mapper.Map<List<DtoEmployeeFloatingInformation>, List<EmployeeFloatingInformationModel>>(resultList);

            firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(PageNumber, _itemsPerPage);
            foreach (var vm in viewModelList)
            {
                // The counter is pre-incremented inside the row, so the first row shows one more
                // than GetFirstRowNumber returned; a start of 11 gives 12, 13 and so on. The
                // formatted floating times, MaxFloatingCount and FloatingToMor are copied
                // unchanged from the view model.
                var row = new Dictionary<object, object>
        {
            { "RowNumber", (++firstRowNumber).ToCurrentCultureNumber() },
            { "EmpNo", vm.Emp_No },
            { "EmpNoString", htmlHelper.ActionLink(vm.Emp_No.ToCurrentCultureNumber(), "Index", new { id = vm.Emp_No }).ToString() },
            { "FullName", vm.FamilyName },
            { "SectionTitle", vm.SectionTitle },
            { "PositionTitle", vm.PositionTitle },
            { "ExitFloatingTimeFormatted", vm.ExitFloatingTimeFormatted },
            { "MaxFloatingTimeFormatted", vm.MaxFloatingTimeFormatted },
            { "DelayFloatingTimeFormatted", vm.DelayFloatingTimeFormatted },
            { "HurryFloatingTimeFormatted", vm.HurryFloatingTimeFormatted},
            { "MaxFloatingCount", vm.MaxFloatingCount},
            { "FloatingToMor", vm.FloatingToMor},
        };

                gridToReturn.Rows.Add(row);
            }
            // The paging fields are filled the same way as in GetFloatingType.
            gridToReturn.FoundItems = foundItems.ToMoneyFormat();
            gridToReturn.CurrentPage = PageNumber;
            gridToReturn.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, _itemsPerPage);
            gridToReturn.ItemsPerPage = _itemsPerPage;
            gridToReturn.Paging = MdsGridViewHelper.GetPaging(foundItems, PageNumber, gridToReturn.TotalPages);

            return gridToReturn;
        }
    }

}
