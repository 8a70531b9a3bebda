/*
 * Builds the model for a paged, filterable, sortable grid of employees showing their floating type
 * and state. Page, filter and sort come from the arguments, or from grid cookie data on Ajax
 * requests, and become one criteria object used to fetch a page of records and, when needed, a
 * total count. Each record is mapped to a model and turned into a dictionary row, and the rows are
 * returned with count and paging figures.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region FloatingType
        /// <summary>
        /// نمایش لیست
        /// </summary>
        private async Task<MdsKnockoutGridViewModel> BuildEmployeeFloatingTypeGridAsync(int PageNumber, string FilteringString, string SortingString)
        {
            // On Ajax requests the arguments passed in are discarded and the stored grid state is
            // used instead.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData("");
                PageNumber = gridViewCookie.PageNumber;
                FilteringString = gridViewCookie.FilteringString;
                SortingString = gridViewCookie.SortingString;
            }
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(FilteringString, SortingString, PageNumber, MdsGridViewHelper.MaxItemPerPage, new List<string>());
            // With no sort given, rows are ordered by Family and then by Name.
            if (criteria.SortCondition == null)
            {
                criteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);
            }
            var employees = await employeeClient.EmployeeGetListForFloatingTypeAsync(criteria);
            // A page past the first that comes back empty, for example page 5 after a filter
            // leaves only two pages, is fetched again as page 1. PageNumber is reset too, so row
            // numbers and paging match the rows shown.
            if (PageNumber > 1 && employees.Count == 0)
            {
                PageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                employees = await employeeClient.EmployeeGetListForFloatingTypeAsync(criteria);
            }
            var rows = new List<Dictionary<object, object>>();
            var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);
            var employeeModels = mapper.Map<List<DtoEmployeeFloatingType>, List<EmployeeFloatingTypeModel>>(employees);

            // The counter is incremented before each row is built, so the first row shows one more
            // than this starting value.
            int rowNumber = MdsGridViewHelper.GetFirstRowNumber(PageNumber, 1);
            foreach (var floatingType in employeeModels)
            {
                rowNumber++;
                // First throws if no select-list item's Value equals the floating type's string
                // form. The whole item is stored in the row, not only its text.
                var floatingTypeItem = StaticAssets.FloatingTypeSelectListItem.First(i => { return i.Value.Equals(floatingType.FloatingType.ToString()); });

                var rowData = new Dictionary<object, object>
                {
                    {"RowNumber", rowNumber.ToCurrentCultureNumber()}
                    , {"EmpNo", floatingType.Emp_No}
                    , {"EmpNoString", htmlHelper.ActionLink(floatingType.Emp_No.ToCurrentCultureNumber(), "Index", new { id = floatingType.Emp_No }).ToString()}
                    , {"FullName", floatingType.FamilyName}
                    , {"SectionTitle", floatingType.SectionTitle}
                    , {"PositionTitle", floatingType.PositionTitle}
                    , {"FloatingTypeTitle", floatingTypeItem }
                    , {"FloatingType", floatingType.FloatingType}
                    , {"FloatingState", floatingType.FloatingState}
                };
                rows.Add(rowData);
            }

            var totalCount = employees.Count;
            // When the first page comes back less than full, it holds every match, so the count
            // call is skipped. Then totalCount is the number of rows on that page, and the paging
            // and found-items figures are built from it.
            if (employees.Count >= MdsGridViewHelper.MaxItemPerPage || PageNumber != 1)
            {
                // The count uses the same criteria as the page query, so it honours the same
                // filter.
                totalCount = await employeeClient.EmployeeGetCountForFloatingTypeAsync(criteria);
            }

            var gridModel = new MdsKnockoutGridViewModel
            {
                FoundItems = totalCount.ToMoneyFormat(),
                Rows = rows,
                CurrentPage = PageNumber,
                TotalPages = MdsGridViewHelper.GetCountOfPage(totalCount, MdsGridViewHelper.MaxItemPerPage),
                ItemsPerPage = MdsGridViewHelper.MaxItemPerPage
            };
            gridModel.Paging = MdsGridViewHelper.GetPaging(totalCount, PageNumber, gridModel.TotalPages);
            return gridModel;
        }
        #endregion
    }
}
