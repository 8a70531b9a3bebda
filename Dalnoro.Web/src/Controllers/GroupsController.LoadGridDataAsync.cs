/*
 * Builds one page of group rows for a Knockout grid. Paging, filter and sort values come from the
 * arguments, or from the grid cookie on Ajax requests, and are turned into query criteria for the
 * group service. The service supplies the page of rows and, when needed, a total count, and both
 * feed the row dictionaries and the paging fields of the returned model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class GroupsController : BaseController
    {
        #region index

        private async Task<MdsKnockoutGridViewModel> LoadGridDataAsync(int pageNumber, string FilteringString, string SortingString)
        {
            // On Ajax calls the arguments are replaced by the paging, filter and sort state stored
            // in the grid cookie.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");

                pageNumber = gridViewCookieData.PageNumber;
                FilteringString = gridViewCookieData.FilteringString;
                SortingString = gridViewCookieData.SortingString;
                gridViewCookieData = null;
            }

            int itemPerPage = 10;


            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoGroup>(FilteringString, SortingString, pageNumber, itemPerPage, new List<string>());


            if (criteria.SortCondition == null)
            {

                // With no sort parsed from the sorting string, rows are ordered by group number
                // and then title.
                criteria.SortCondition = SortCondition<DtoGroup>.OrderBy(q => q.Grp_No)
                    .ThenBy(q => q.Title);
            }

            var collection = await groupService.GroupGetListAsync(criteria);

            //this part add for situation that user in eding last page of grid view and delete rows in this page
            if ((collection.Count == 0) && pageNumber > 1)
            {
                // Both the local page number and the criteria are reset, so the refetch and the
                // paging fields agree.
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                collection = await groupService.GroupGetListAsync(criteria);
            }

            int matchesCount = collection.Count;
            // The count query is skipped only on page 1 with fewer than 10 rows, where the row
            // count is the total. For example, 7 rows on page 1 gives 7 found items.
            if (collection.Count >= itemPerPage || pageNumber != 1)
            {
                matchesCount = await groupService.GroupGetCountAsync(criteria);
            }

            var model = new MdsKnockoutGridViewModel();


            // Each row keeps the raw group number for identification beside a formatted copy for
            // display.
            model.Rows = collection.Select(group => new Dictionary<object, object>()
            {

                {
                    "GrpNo" , group.Grp_No
                },
                {
                    "GrpNoString", group.Grp_No.ToMoneyFormat()
                },
                {
                    "Title" , group.Title.ToCurrentCultureNumber()
                },

            }).ToList();


            model.FoundItems = matchesCount.ToMoneyFormat();
            model.CurrentPage = pageNumber;
            // Total pages come from the match count at 10 items per page.
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(matchesCount, itemPerPage);
            model.ItemsPerPage = itemPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(matchesCount, pageNumber, model.TotalPages);


            return model;
        }

        #endregion
    }
}
