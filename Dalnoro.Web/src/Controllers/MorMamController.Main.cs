/*
 * Builds the grid model for the employee list, excluding employees whose Emp_Type is 3. The
 * section name lookup runs alongside the employee query. For AJAX requests, cookie state replaces
 * the page, filter and sort arguments. A page past the end of the results falls back to page 1.
 * Each employee becomes a dictionary row keyed by column name, and totals and paging are derived
 * from the employee count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController
    {
        [Log]
        public async Task<MdsKnockoutGridViewModel> PrepareGridData(int pageNumber, string filteringString, string sortingString)
        {
            // Not awaited here, so the section lookup runs while the employee query does; the
            // result is awaited just before rows are built.
            var sectionsListItemsTask = sectionService.GetAllSectionsNameValueAsync();

            if (Request.IsAjaxRequest())
            {
                // The caller's arguments are discarded for AJAX requests, so only non-AJAX callers
                // such as Main choose the page, filter and sort directly.
                var mdsGridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData(string.Empty);
                pageNumber = mdsGridViewCookieModel.PageNumber;
                filteringString = mdsGridViewCookieModel.FilteringString;
                sortingString = mdsGridViewCookieModel.SortingString;
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString,
                pageNumber, MdsGridViewHelper.MaxItemPerPage, new List<string>());

            if (criteria.SortCondition == null)
            {
                // Used only when the sorting string yields no sort condition.
                criteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No)
                    .ThenBy(q => q.Family);
            }

            // Added on top of whatever filter the string produced, so these employees stay
            // excluded under any user filter.
            criteria.Criteria = criteria.Criteria.And(q => q.Emp_Type, OperatorEnum.NotEqual, 3);


            var employeeTask = employeeService.EmployeeGetListForEstehSaveMainAsync(criteria);

            var list = await employeeTask;


            // For example, a cookie still holding page 4 after a narrower filter leaves only one
            // page; the query reruns for page 1, and both the local page number and the criteria
            // are reset so the count and paging agree.
            if (pageNumber > 1 && list.Count == 0)
            {
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                list = await employeeService.EmployeeGetListForEstehSaveMainAsync(criteria);
            }

            var count = list.Count;
            // A full first page shorter than the page size means the list is the whole result, so
            // the count query is skipped and count is the list length; any other page needs the real total.
            if (list.Count >= MdsGridViewHelper.MaxItemPerPage || pageNumber != 1)
            {
                // Uses the same criteria, including the type exclusion and any reset to page 1.
                count = await employeeService.GetEmployeeCountAsync(criteria);
            }

            var allEmployeesType = CachedParams.AllEmpTypesKeyValuePairs;
            var sectionsListItems = await sectionsListItemsTask;

            var gridViewModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            var employeeViewModel = mapper.Map<List<EmployeeEstehSaveModel>>(list);
            var firstRowNo = MdsGridViewHelper.GetFirstRowNumber(pageNumber, MdsGridViewHelper.MaxItemPerPage);
            foreach (var item in employeeViewModel)
            {
                // Incremented before use, so the first row shows the value from GetFirstRowNumber
                // plus one.
                firstRowNo += 1;

                var empTypeKeyValue = allEmployeesType.FirstOrDefault(q => q.Key == item.Emp_Type);
                var sectionTitleKeyValue =
                    sectionsListItems.FirstOrDefault(q => q.Key == item.Sec_No);

                var esteS_SAVE_MAIN_TIME_FORMATTED =
                    item.Esteh_Save_Main == 0 ? string.Empty : item.EstehSaveMainTimeFormatted.ToCurrentCultureNumber();

                var esteH_SAVE_TIME_FORMATTED =
                    item.Esteh_Save == 0 ? string.Empty : item.EstehSaveTimeFormatted.RemoveRedundantLeftZeroes().ToCurrentCultureNumber();

                var row = new Dictionary<object, object>
                        {
                            {"RowNumber", firstRowNo.ToCurrentCultureNumber()},
                            {"EmpNo", item.Emp_No},
                            {"EmpNoString", item.Emp_No.ToCurrentCultureNumber()},
                            {"FullName", item.FamilyName},
                            {"EmpType", empTypeKeyValue.Value},
                            {"SectionTitle", sectionTitleKeyValue.Value},
                            {"EstehSaveMainTimeFormatted", esteS_SAVE_MAIN_TIME_FORMATTED},
                            {"EstehSaveTimeFormatted", esteH_SAVE_TIME_FORMATTED},
                        };

                gridViewModel.Rows.Add(row);
            }

            gridViewModel.FoundItems = count.ToMoneyFormat();
            gridViewModel.CurrentPage = pageNumber;
            // Total pages come from the full count, not from the rows on this page.
            gridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(count, MdsGridViewHelper.MaxItemPerPage);
            gridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            gridViewModel.Paging = MdsGridViewHelper.GetPaging(count, pageNumber, gridViewModel.TotalPages);

            return gridViewModel;


        }
    }
}
