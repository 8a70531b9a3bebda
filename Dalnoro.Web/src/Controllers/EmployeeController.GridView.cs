/*
 * Builds one page of active employees for a Knockout grid. Paging, filter and sort come from the
 * parameters, or from a cookie for Ajax requests. The employee service is queried for the page
 * rows and the total count. Each employee becomes a dictionary of display strings, and paging data
 * derived from the count completes the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.UI;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers;

public partial class EmployeeController : BaseController
{
    public async Task<MdsKnockoutGridViewModel> GridView(int Page, string FilteringString, string SortOrder)
    {
        // On Ajax requests the cookie saved under the current action name replaces all three
        // incoming parameters.
        if (Request.IsAjaxRequest())
        {
            var cookie = MdsGridViewHelper.GetGridViewCookieData(ControllerContext.RouteData.Values["action"].ToString());
            Page = cookie.PageNumber;
            FilteringString = cookie.FilteringString;
            SortOrder = cookie.SortingString;
        }

        // The view receives an empty JSON array of selected sections.
        ViewBag.SelectedSectionNumbersInJsonFormat = "[]";

        var searchCriteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(FilteringString, SortOrder, Page, MdsGridViewHelper.MaxItemPerPage, new List<string>());

        if (searchCriteria.SortCondition == null)
        {
            // When the caller gives no sort, rows are ordered by family and then by name.
            searchCriteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);
        }

        // Only rows whose Sys_Active is true are returned, on top of any filter taken from
        // FilteringString.
        searchCriteria.Criteria
            .And(q => q.Sys_Active, OperatorEnum.Equal, true);

        var itemList = await employeeClient.EmployeeGetListSummaryInformationWithNoFilterAsync(searchCriteria);

        // A page past the end, such as page 5 when filtering leaves two pages, returns nothing, so
        // the query is repeated for page 1.
        if (Page > 1 && itemList.Count == 0)
        {
            // Both the local Page and the criteria's page are reset, because Page also drives row
            // numbering and the paging model below.
            Page = 1;
            searchCriteria.PaginationData.PageNumber = 1;
            itemList = await employeeClient.EmployeeGetListSummaryInformationWithNoFilterAsync(searchCriteria);
        }

        var foundItems = 0;

        // The count is fetched when rows came back or the page is 1; otherwise foundItems stays 0.
        if (itemList.Count > 0 || Page == 1)
        {
            foundItems = await employeeClient.EmployeeGetCountWithNoFilterAsync(searchCriteria);
        }

        var model = new MdsKnockoutGridViewModel
        {
            Rows = new List<Dictionary<object, object>>()
        };

        // IsCut true shows the SitIn text and false shows Working.
        var enableToEdit = Resources.SitIn;
        var disableToEdit = Resources.Working;

        var html = MyHtmlHelpers.GetHtmlHelper(this);

        var start = MdsGridViewHelper.GetFirstRowNumber(Page, MdsGridViewHelper.MaxItemPerPage);

        foreach (var item in itemList)
        {
            // Incremented before use, so the first row shows the helper's value plus one.
            start += 1;

            model.Rows.Add(new Dictionary<object, object>
            {
                {
                    "RowNumber", start.ToCurrentCultureNumber()
                },
                {
                    "EmpNo", item.Emp_No
                },
                {
                    "EmpNoString", html.ActionLink(item.Emp_No.ToCurrentCultureNumber(), "Index", new { Emp_No=item.Emp_No }).ToString()
                },
                {
                    "FullName", item.FamilyName
                },
                {
                    "GroupTitle", item.GroupTitle
                },
                {
                    "SectionTitle", item.SectionTitle
                },
                {
                    "EmpTypeTitle", item.EmpTypeTitle
                },
                {
                    "WorkingStatus", item.IsCut ? enableToEdit : disableToEdit
                },
                {
                    "EmpDate", PersianDateTime.Parse(item.Emp_Date).ToString(@"yyyy/MM/dd", (IFormatProvider)null).ToCurrentCultureNumber()
                },
                {
                    "EndDate", item.End_Date == null ? String.Empty : PersianDateTime.Parse(item.End_Date.Value).ToLongDateString()
                },
            });
        }

        model.FoundItems = foundItems.ToMoneyFormat();
        model.CurrentPage = Page;
        // Total pages and paging links come from the full count, not from the rows on this page.
        model.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems, MdsGridViewHelper.MaxItemPerPage);
        model.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
        model.Paging = MdsGridViewHelper.GetPaging(foundItems, Page, model.TotalPages);

        return model;
    }
}
