using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        // The grid keeps its state in the site's default grid cookie and shows the site's page size.
        private readonly string _gridViewId = string.Empty;
        /// <summary>
        /// The same page size is used for the service query, the first row number and the page
        /// count, so row numbering and paging stay consistent with what the service returns.
        /// </summary>
        private readonly int _itemsPerPage = MdsGridViewHelper.MaxItemPerPage;

        #region Index


        /// <summary>
        /// Index asks for page 1 with no filter or sort, but on an AJAX request the grid builder
        /// replaces these with the values stored in the grid cookie.
        /// </summary>
        public async Task<ActionResult> Index()
        {
            var model = new SpecialCalendarEmployeesManagementModel();
            var grid = await BuildEmployeeGridAsync(1, "", "");

            model.GridViewModel = grid;
            model.SpecialCalendarEmployeesDataForAll = new EmployeeMazadAndKasrEsthModel();


            model.AllSectionsNumberTitle = await sectionService.GetAllSectionsNameValueAsync();


            return View(model);
        }


        private async Task<MdsKnockoutGridViewModel> BuildEmployeeGridAsync(int pageNumber, string filteringString, string sortingString)
        {
            #region Setup ServicePredicate

            // For AJAX calls the arguments are ignored and page, filter and sort come from the
            // grid cookie, so a grid refresh keeps the user's current page, filter and sort.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData(_gridViewId);
                pageNumber = gridViewCookie.PageNumber;

                filteringString = gridViewCookie.FilteringString;
                sortingString = gridViewCookie.SortingString;

                gridViewCookie = null;
            }

            var servicePredicate = MdsGridViewHelper
                .CreateGridViewCriteria<DtoEmployee>(
                    filteringString, sortingString, pageNumber, _itemsPerPage, new List<string>());


            // With no sort from the grid, rows are ordered by Family and then by Name, which keeps
            // the order the same from one page to the next.
            if (servicePredicate.SortCondition == null)
            {
                servicePredicate.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family)
                    .ThenBy(q => q.Name);
            }


            #endregion



            var items = await employeeClient.EmployeeGetListForMazadAndKasrEsthAsync(servicePredicate);

            // A page past the end (for example page 4 after a filter leaves only two pages of
            // rows) is replaced by page 1. Both the local pageNumber and the predicate are reset,
            // because pageNumber later drives the row numbers and the paging.
            if (pageNumber > 1 && items.Count == 0)
            {
                pageNumber = 1;
                servicePredicate.PaginationData.PageNumber = 1;

                items = await employeeClient.EmployeeGetListForMazadAndKasrEsthAsync(servicePredicate);
            }


            #region Create Result Model

            var foundItems = 0;
            // When page 1 returns no rows the total must be zero, so the count call is skipped and
            // foundItems stays 0.
            if (items.Count > 0 || pageNumber != 1)
            {
                foundItems = await employeeClient.EmployeeGetCountForMazadAndKasrEsthAsync(servicePredicate);
            }



            var gridModel = new MdsKnockoutGridViewModel();

            gridModel.Rows = new List<Dictionary<dynamic, dynamic>>();
            var modelData = mapper.Map<List<DtoEmployeeMazadAndKasrEsth>, List<EmployeeMazadAndKasrEsthModel>>(items);

            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, _itemsPerPage);

            foreach (var item in modelData)
            {


                // The counter is raised before each row is written, so the first row shows one
                // more than the value from GetFirstRowNumber.
                rowNumber = rowNumber + 1;

                // EmpNo keeps the raw number and EmpNoString holds its culture-formatted text.
                // Each value after SectionTitle is written under its own key and again under a
                // FirstState key from the same source, so the two start out equal.
                Dictionary<dynamic, dynamic> col = new Dictionary<dynamic, dynamic>()
                {
                    {"RowNumber", rowNumber.ToCurrentCultureNumber()},

                    {"EmpNo", item.Emp_No},
                    {"EmpNoString",  item.Emp_No.ToCurrentCultureNumber()},
                    {"FullName", item.FamilyName},

                    {"SectionTitle", item.SectionTitle},


                    {"EzType", item.Ez_Type},
                    {"EzTypeFirstState", item.Ez_Type},

                    {"KasrEsthType", item.Kasr_EsthType},
                    {"KasrEsthTypeFirstState", item.Kasr_EsthType},


                    {"MazadTimeFormatted", item.MazadTimeFormatted},
                    {"MazadTimeFormattedFirstState", item.MazadTimeFormatted},


                    {"MazadTimeRFormatted", item.MazadTimeRFormatted},
                    {"MazadTimeRFormattedFirstState", item.MazadTimeRFormatted},


                    {"MazadTimeRzFormatted", item.MazadTimeRzFormatted},
                    {"MazadTimeRzFormattedFirstState", item.MazadTimeRzFormatted},

                    {"KasrEsthTimeFormatted", item.KasrEsthTimeFormatted},
                    {"KasrEsthTimeFormattedFirstState", item.KasrEsthTimeFormatted},

                    {"HolidayKasrEsthTimeFormatted", item.HolidayKasrEsthTimeFormatted},
                    {"HolidayKasrEsthTimeFormattedFirstState", item.HolidayKasrEsthTimeFormatted},

                    {"HolidayKasrBhTimeFormatted", item.HolidayKasrBhTimeFormatted},
                    {"HolidayKasrBhTimeFormattedFirstState", item.HolidayKasrBhTimeFormatted},
                };

                gridModel.Rows.Add(col);
            }


            // FoundItems holds the count as formatted text, while TotalPages and Paging are
            // computed from the raw integer.
            gridModel.FoundItems = foundItems.ToMoneyFormat();
            gridModel.CurrentPage = pageNumber;
            gridModel.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, _itemsPerPage);
            gridModel.ItemsPerPage = _itemsPerPage;

            #endregion
            // This uses gridModel.TotalPages, so it must run after TotalPages is set.
            gridModel.Paging = MdsGridViewHelper.GetPaging(foundItems, pageNumber, gridModel.TotalPages);
            return gridModel;
        }


        #endregion


    }
}
