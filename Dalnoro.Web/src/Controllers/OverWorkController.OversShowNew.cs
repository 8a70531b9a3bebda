/*
 * Builds one page of overtime records for a Knockout grid, limited to records dated from one month
 * ago onward, and returns it as a grid view model; the JSON action just serializes that model. On
 * Ajax requests the page, filter and sort come from the grid cookie instead of the arguments. A
 * match-all filter and a newest-first sort are supplied when missing, and employee, section and
 * group are loaded with each record. An empty later page falls back to page one before the total
 * is counted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using System.Threading.Tasks;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Stimulsoft.Report;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> OversShowNew(int pageNumber, string filtering, string sorting)
        {
            // For Ajax calls the cookie values replace whatever arguments were passed in.
            if (Request.IsAjaxRequest())
            {
                #region GetGridViewCookieData                    
                var cookie = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookie.PageNumber;
                filtering = cookie.FilteringString;
                sorting = cookie.SortingString;
                #endregion
            }

            var fromDate = PersianDateTime.Now.AddMonths(-1);

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoOver>(filtering, sorting, pageNumber, 30, new List<string>());

            // A missing filter becomes match-all so the date condition below can be ANDed onto it.
            if (criteria.Criteria == null)
                criteria.Criteria = Criteria<DtoOver>.True();

            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoOver>.OrderByDescending(q => q.OverDate);

            // Applied on top of any user filter, comparing the stored date integer with the one
            // for a month ago.
            criteria.Criteria = criteria.Criteria.And(q => q.OverDate, OperatorEnum.GreaterThanOrEqual, fromDate.ToShortDateInt());

            criteria.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoOver, object>>>
            {
                c => c.ViewEmployee,
                c => c.ViewEmployee.Section,
                c => c.ViewEmployee.Group,
            };

            var result = await oversService.OversGetListAsync(criteria);

            // When a filter shrinks the result so the requested page is empty, for example page 5
            // of a two-page result, page one is loaded instead. The criteria's pagination is
            // updated too, because the query reads the page from there.
            if (result.Count == 0 && pageNumber > 1)
            {
                pageNumber = 1;

                criteria.PaginationData.PageNumber = pageNumber;

                result = await oversService.OversGetListAsync(criteria);

            }

            int count = 0;

            // After the fallback, count is skipped, leaving 0, only when the page is empty and
            // pageNumber is below 1.
            if (result.Count > 0 || pageNumber == 1)
            {
                count = await oversService.OversGetCountAsync(criteria);
            }


            var rowSource = mapper.Map<List<DtoOver>, List<OverModel>>(result);

            var items = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            #region Initializing the row number
            // Numbering continues across pages; each row pre-increments, so the first row shows
            // one more than this value.
            var rowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, 30);
            #endregion

            foreach (var row in rowSource)
            {
                var dic = new Dictionary<object, object>
                {
                    { "RowNumber", (++rowNumber).ToCurrentCultureNumber() },
                    { "EmpNo", row.Emp_No },
                    { "EmpNoString", row.Emp_No.ToCurrentCultureNumber()},
                    { "Id", row.Id },
                    { "FamilyName", row.ViewEmployee.FamilyName },
                    { "GroupTitle", row.ViewEmployee.Group==null?"":row.ViewEmployee.Group.Title },
                    { "SectionTitle", row.ViewEmployee.Section==null?"":row.ViewEmployee.Section.Title },
                    { "OverDateFormatted", row.OverDateFormatted },
                    { "IssueDateFormatted", row.IssueDateFormatted },
                    { "OverTimeFormatted", row.OverTimeFormatted.RemoveRedundantLeftZeroes().ToCurrentCultureNumber() },
                    { "AfterTimeFormatted", row.AfterTimeFormatted.RemoveRedundantLeftZeroes().ToCurrentCultureNumber() },
                    { "PrevTimeFormatted", row.PrevTimeFormatted.RemoveRedundantLeftZeroes().ToCurrentCultureNumber() },                        
                };

                items.Rows.Add(dic);

            }

            items.FoundItems = count.ToMoneyFormat();
            items.CurrentPage = pageNumber;
            // The page size of 30 here must match the one used to build the criteria.
            items.TotalPages = MdsGridViewHelper.GetCountOfPage(count, 30);
            items.ItemsPerPage = 30;
            items.Paging = MdsGridViewHelper.GetPaging(count, pageNumber, items.TotalPages);

            return items;
        }

        public async Task<JsonResult> OversShowNewJson(int pageNumber, string filtering, string sorting)
        {
            // AllowGet lets the grid fetch this data with a GET request.
            return Json(await OversShowNew(pageNumber, filtering, sorting), JsonRequestBehavior.AllowGet);
        }
    }
}
