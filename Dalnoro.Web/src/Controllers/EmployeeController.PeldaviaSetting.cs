/*
 * Builds the paged employee grid for the Peldavia settings page and serves that page.
 * PeldaviaSetting asks LoadEmployeesGridData for page one with no filter or sort. For AJAX
 * requests the loader instead takes page, filter and sort from the stored grid state. It then
 * queries the employee client, falls back to page one when a later page comes back empty, and
 * turns each record into a dictionary row of a Knockout grid model with paging totals.
 */
#region using

using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        private async Task<MdsKnockoutGridViewModel> LoadEmployeesGridData(int currentPage, string filteringString, string sortingString)
        {
            MdsGridViewCookieModel cookieData;
            const int itemsPerPage = 10;
            // On AJAX calls the parameters passed in are overwritten by the values read through
            // GetGridViewCookieData.
            if (Request.IsAjaxRequest())
            {
                cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                currentPage = cookieData.PageNumber;
                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;
                cookieData = null; //free cookie memory
            }
            //criteria making operation
            List<string> customFilterKeyData = new List<string>();
            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(
                filteringString, sortingString, currentPage, itemsPerPage, customFilterKeyData);
            // The default order, Family then Name, applies only when the sort string produced no
            // sort condition.
            if (predicate.SortCondition == null)
            {
                predicate.SortCondition = SortCondition<DtoEmployee>
                    .OrderBy(x => x.Family)
                    .ThenBy(x => x.Name);
            }
            List<DtoEmployeePeldavia> dtos = await employeeClient.EmployeeGetListForPeldaviaAsync(predicate);
            // A page past the end of the data returns no rows, for example page 3 when the filter
            // leaves 12 rows at 10 per page. The query is then rerun for page 1, with both the
            // local page and the predicate updated so the row numbers and paging below match.
            if (currentPage > 1 && dtos.Count == 0)
            {
                currentPage = 1;
                predicate.PaginationData.PageNumber = 1;
                dtos = await employeeClient.EmployeeGetListForPeldaviaAsync(predicate);
            }
            // The total is fetched only when a second query may be needed: a first page with fewer
            // than itemsPerPage rows takes its row count as totalCount.
            int totalCount = (dtos.Count >= itemsPerPage || (currentPage != 1)) ? await employeeClient.EmployeeGetCountForPeldaviaAsync(predicate) : dtos.Count;
            var model = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);

            #region filling model

            List<EmployeePeldaviaModel> recordModels = mapper.Map<List<DtoEmployeePeldavia>, List<EmployeePeldaviaModel>>(dtos);
            int firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(currentPage, itemsPerPage);
            foreach (var x in recordModels)
            {
                // The counter is incremented before each row is built, so the first row shows one
                // more than the value GetFirstRowNumber returned.
                firstRowNumber++;
                var peldaviaPresent = MapPeldaviaValue(x.Peldavia_Prsnt);
                // PeldaviaPrsnt and PeldaviaPrsntFirstState start with the same mapped value, so
                // the client receives the loaded value alongside the one it displays.
                var row = new Dictionary<object, object>
                              {
                                  {"RowNumber", firstRowNumber.ToCurrentCultureNumber()},
                                  {"EmpNo", x.Emp_No},
                                  {"EmpNoString", htmlHelper.ActionLink(x.Emp_No.ToCurrentCultureNumber(), "Index", new { x.Emp_No }).ToString()},
                                  {"FullName", x.FamilyName},
                                  {"SectionTitle", x.SectionTitle},
                                  {"PeldaviaPrsnt", peldaviaPresent},
                                  {"PeldaviaPrsntFirstState", peldaviaPresent},
                                  {"Is_Uniq", x.Is_Uniq}
                              };
                model.Rows.Add(row);
            }

            #endregion

            #region filling main section of model

            model.FoundItems = totalCount.ToMoneyFormat();
            model.CurrentPage = currentPage;
            // TotalPages is set before GetPaging because GetPaging takes it as an input.
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalCount, itemsPerPage);
            model.ItemsPerPage = itemsPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(totalCount, currentPage, model.TotalPages);

            #endregion

            return model;
        }

        public async Task<ActionResult> PeldaviaSetting()
        {
            var model = new EmployeePeldaviaManagementModel();
            // For a normal request the grid opens on page 1 with empty filter and sort strings,
            // and EmployeePeldaviaForAll starts as an empty model for the view.
            model.GridViewModel = await LoadEmployeesGridData(1, "", "");
            model.EmployeePeldaviaForAll = new EmployeePeldaviaModel();
            return View(model);
        }

    }
}
