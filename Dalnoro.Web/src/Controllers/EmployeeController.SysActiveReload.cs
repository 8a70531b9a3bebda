/*
 * Builds one page of employee rows with their active flag as a grid view model for a Knockout
 * grid. Paging, filter and sort values come from the arguments, or from the grid cookie on Ajax
 * requests, and become a predicate that has a default sort. The predicate is sent to the employee
 * client for the row list and, when needed, a total count. Each employee becomes a dictionary row,
 * and the total count drives the page count and the paging data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using log4net;
using Dalnoro.Common;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System.Web;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> EmployeeListForSysActiveReloadAjax(int pageNumber, string filtering, string sorting)
        {
            // On Ajax requests the passed page number, filter and sort are replaced by the values
            // stored in the grid cookie.
            if (Request.IsAjaxRequest())
            {
                #region Cookie

                MdsGridViewCookieModel cookie = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookie.PageNumber;
                filtering = cookie.FilteringString;
                sorting = cookie.SortingString;

                #endregion
            }
            var predicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filtering, sorting, pageNumber, MdsGridViewHelper.MaxItemPerPage, new List<string>());
            // Without a sort from the sorting string, rows are ordered by Family and then Name, so
            // pages come back in a fixed order.
            if (predicate.SortCondition == null)
            {
                predicate.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family)
                                         .ThenBy(q => q.Name);
            }


            //******************** Get Data **********************//

            List<DtoEmployeeSysActive> employeeList = await employeeClient.EmployeeGetListForSysActiveAsync(predicate);

            #region Check Pagenumber

            // If a filter leaves fewer rows than the requested page needs, for example page 5 now
            // being empty, page 1 is fetched instead. The predicate's PaginationData must be reset
            // too, because the query reads the page from it and not from the local variable.
            if (pageNumber > 1 && employeeList.Count == 0)
            {
                pageNumber = 1;
                predicate.PaginationData.PageNumber = 1;
                employeeList = await employeeClient.EmployeeGetListForSysActiveAsync(predicate);
            }

            #endregion
            //****************************************************//

            #region Count

            int totalEmployeeCount = employeeList.Count;
            // The count query is skipped when everything fits on page 1; totalEmployeeCount is
            // then the number of rows shown, and FoundItems, TotalPages and Paging are built from it.
            if (employeeList.Count >= MdsGridViewHelper.MaxItemPerPage || pageNumber != 1)
            {
                totalEmployeeCount = await employeeClient.EmployeeGetCountForSysActiveAsync(predicate);
            }

            #endregion

            //تولید جدول//
            var model = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            int firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, MdsGridViewHelper.MaxItemPerPage);
            foreach (var item in employeeList)
            {
                // The counter is raised before use, so the first row shows the starting value plus
                // one.
                firstRowNumber += 1;
                var result = new Dictionary<object, object>
                {
                    { "RowNumber", firstRowNumber.ToCurrentCultureNumber() },
                    { "EmpNo", item.Emp_No },
                    { "EmpNoString", item.Emp_No.ToCurrentCultureNumber() },
                    { "FamilyName", item.FamilyName },
                    { "SectionTitle", item.SectionTitle },
                    { "IsCut", item.IsCut },
                    {
                        "IsCutTitle", item.IsCut ? Dalnoro.Web.Properties.Resources.SitIn : Dalnoro.Web.Properties.Resources.Working
                    },
                    { "SysActive", item.Sys_Active }
                };
                model.Rows.Add(result);
            }

            model.FoundItems = totalEmployeeCount.ToMoneyFormat();
            model.CurrentPage = pageNumber;
            // The page count comes from the total, and Paging is then built from that page count.
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(totalEmployeeCount, MdsGridViewHelper.MaxItemPerPage);
            model.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(totalEmployeeCount, pageNumber, model.TotalPages);

            return model;
        }

    }
}
