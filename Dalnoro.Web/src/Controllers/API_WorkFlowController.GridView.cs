/*
 * Two grid builders, one for workflow actions and one for leave reasons, turn a page number,
 * filter string and sort string into a knockout grid view model. On ajax requests both take those
 * values from the grid cookie instead of their arguments. The actions grid reads only the
 * description filter, fetches the whole list and pages it in memory. The reasons grid passes a
 * criteria object to the service, which returns one page, and asks for the total count separately.
 * Both build rows as dictionaries keyed by column name, with IsSelected set from the cookie's
 * selected ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class WorkflowActionController
    {
        /// <summary>
        /// One page of the permitted, shown workflow actions (all of them for page 0), searched by
        /// description and sorted by number or description as the grid asks; on ajax requests the
        /// grid cookie gives the page, filter, sort and selected rows.
        /// </summary>
        private MdsKnockoutGridViewModel SetMdsKnockoutGridViewModel(int page, string filteringString, string sortingString)
        {
            var selectedRowsIds = new List<int>();
            // Only ajax requests read the cookie; on a full page load the arguments stand and
            // selectedRowsIds stays empty, so no row starts selected.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");
                selectedRowsIds = gridViewCookieData.SelectedRowsIds;
                page = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }

            // Only the first filter item on Fdesc, taken across all groups, is used; filters on
            // other columns are dropped, and with none FdescLike is null.
            var filter = new WorkflowActionFilter
            {
                FdescLike = filteringString.ParseGridViewFilterString().SelectMany(group => group)
                    .Where(item => item.Item1 == nameof(DtoWorkflowAction.Fdesc)).Select(item => item.Item2).FirstOrDefault()
            };
            // Sorts on columns other than ActionId and Fdesc are dropped, and an empty list is
            // sent as null.
            var sorts = sortingString.ParseGridViewSortingString()
                .Where(item => item.PropertySelector == nameof(DtoWorkflowAction.ActionId) || item.PropertySelector == nameof(DtoWorkflowAction.Fdesc))
                .Select(item => new ActionSort
                {
                    Sort = item.PropertySelector == nameof(DtoWorkflowAction.Fdesc) ? WorkflowActionSortEnumeration.Fdesc : WorkflowActionSortEnumeration.ActionId,
                    SortType = item.SortDirection == SortDirection.Descending ? SortTypeEnum.Desc : SortTypeEnum.Asc
                })
                .ToList();

            // A null list from the service is treated as empty, so the counts below become zero
            // instead of throwing.
            var actions = _ezReasonService.GetList(filter, sorts.Count > 0 ? sorts : null) ?? new List<DtoWorkflowAction>();
            // The service pages nothing, so a page past the end falls back to the first.
            if (page > 1 && (page - 1) * MdsGridViewHelper.MaxItemPerPage >= actions.Count)
                page = 1;
            // Page 0 shows every action unpaged; any other page skips GetFirstRowNumber rows and
            // takes one page.
            var pageActions = page > 0 ? actions.Skip(MdsGridViewHelper.GetFirstRowNumber(page)).Take(MdsGridViewHelper.MaxItemPerPage) : actions;

            var gridViewModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            // IsSelected comes from the cookie's ids, so selected rows stay marked when the grid
            // changes page.
            foreach (var action in pageActions)
                gridViewModel.Rows.Add(new Dictionary<object, object>
                {
                    { "ActionId", action.ActionId },
                    { "ActionIdString", action.ActionId.ToCurrentCultureNumber() },
                    { "Fdesc", action.Fdesc },
                    { "IsSelected", selectedRowsIds.Contains(action.ActionId) }
                });

            // The totals count every matching action, not just the rows on this page.
            gridViewModel.FoundItems = actions.Count.ToMoneyFormat();
            gridViewModel.CurrentPage = page;
            gridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(actions.Count);
            gridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            gridViewModel.Paging = MdsGridViewHelper.GetPaging(actions.Count, page, gridViewModel.TotalPages);
            return gridViewModel;
        }
    }

    public partial class EzReasonsController
    {
        /// <summary>
        /// One page of the leave reasons (all of them for page 0) as the grid filters and sorts them,
        /// by reason code when it names no order; on ajax requests the grid cookie gives the page,
        /// filter, sort and selected rows.
        /// </summary>
        private MdsKnockoutGridViewModel SetMdsKnockoutGridViewModel(int page, string filteringString, string sortingString)
        {
            var selectedRowsIds = new List<int>();
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");
                selectedRowsIds = gridViewCookieData.SelectedRowsIds;
                page = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEzReason>(filteringString, sortingString, page);
            // If the grid names no sort, reasons are ordered by ReasonCode.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoEzReason>.OrderBy(q => q.ReasonCode);

            var reasons = _ezReasonService.EzReasonGetList(criteria) ?? new List<DtoEzReason>();
            // An empty later page is taken to be past the end, so the query runs again for page 1.
            // Both page and the criteria's page number are reset, so the count and paging below
            // use page 1.
            if (page > 1 && reasons.Count == 0)
            {
                page = 1;
                criteria.PaginationData.PageNumber = 1;
                reasons = _ezReasonService.EzReasonGetList(criteria) ?? new List<DtoEzReason>();
            }

            // A short first page holds every match; only a full one or a later page asks the count.
            var totalItemsCount = reasons.Count;
            // Example: on page 1 with fewer rows than MaxItemPerPage, the row count is the total
            // and the count query is skipped; page 0 also uses the row count.
            if (page > 0 && (reasons.Count >= MdsGridViewHelper.MaxItemPerPage || page != 1))
                totalItemsCount = _ezReasonService.EzReasonGetCount(criteria);

            var gridViewModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            // These rows are the single page the service returned, so nothing is skipped or taken
            // here.
            foreach (var reason in reasons)
                gridViewModel.Rows.Add(new Dictionary<object, object>
                {
                    { "ReasonCode", reason.ReasonCode },
                    { "ReasonCodeString", reason.ReasonCode.ToCurrentCultureNumber() },
                    { "Title", reason.Title },
                    { "IsSelected", selectedRowsIds.Contains(reason.ReasonCode) }
                });

            // Found items, total pages and paging all come from totalItemsCount, not from the rows
            // on this page.
            gridViewModel.FoundItems = totalItemsCount.ToMoneyFormat();
            gridViewModel.CurrentPage = page;
            gridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItemsCount);
            gridViewModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            gridViewModel.Paging = MdsGridViewHelper.GetPaging(totalItemsCount, page, gridViewModel.TotalPages);
            return gridViewModel;
        }
    }
}
