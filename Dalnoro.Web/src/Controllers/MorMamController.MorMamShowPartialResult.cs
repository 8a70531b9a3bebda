/*
 * Builds one page of a Knockout grid model listing an employee's entries, each row labelled with
 * its certification card name. Card names load in the background while the criteria are built, the
 * list is fetched, and the total count is resolved. For AJAX calls, paging, filtering and sorting
 * come from the grid cookie instead of the arguments. The rows, count and paging data go into the
 * returned model.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ExtensionMethods = Dalnoro.Web.ExtensionMethods;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> MorMamShowPartialResult(int empNo, int pageNumber, string filteringString, string sortingString)
        {
            // The card lookup starts without being awaited and is awaited only after the list is
            // mapped, so it overlaps the list and count queries.
            var cards = cardService.GetAllCertificationsCardsNameValueAsync();

            int itemsPerPage;
            // For AJAX requests, the cookie values replace whatever page, filter and sort strings
            // were passed in.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData("");

                pageNumber = gridViewCookie.PageNumber;
                filteringString = gridViewCookie.FilteringString;
                sortingString = gridViewCookie.SortingString;
            }

            itemsPerPage = SecurityContext.IsOnlySelf ? RequestPageConditions.ITEMS_PER_PAGE_ONE : RequestPageConditions.ITEMS_PER_PAGE_MAX;

            #region Creating Criteria

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoMor_Mam>(filteringString,
                sortingString, pageNumber,
                itemsPerPage, new List<string>());

            // When neither the sort string nor the cookie gives an order, the newest S_Date comes
            // first.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoMor_Mam>.OrderByDescending(q => q.S_Date);

            // Rows are always limited to the requested employee, whatever the filter string holds.
            criteria.Criteria = criteria.Criteria.And(q => q.Emp_No, OperatorEnum.Equal, empNo);

            #endregion



            #region Last M_M_Date from Last ProfileParamFile

            var currentPersianDate = PersianDateTime.Now;
            // The parameter file is chosen by the current Persian year and month, not the
            // Gregorian date.
            var paramFile = CachedParams.GetParamFile(currentPersianDate.Year, currentPersianDate.Month);


            criteria.Criteria.And(q => q.S_Date, OperatorEnum.Equal, paramFile.M_M_Date);

            #endregion


            var searchResult = await morMamService.MorMamGetListForDailyMorMamAsync(criteria);

            #region get empty count
            // A page past the end returns nothing, so the query is repeated for page 1. For
            // example, asking for page 5 when only two pages exist shows page 1.
            if (pageNumber > 1 && searchResult.Count == 0)
            {
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                searchResult = await morMamService.MorMamGetListForDailyMorMamAsync(criteria);
            }

            // The count query is skipped when page 1 is not full; the count is then the number of
            // rows found on that page.
            var emptycounts = searchResult.Count;
            if ((searchResult.Count >= itemsPerPage)
                || (pageNumber != 1))
                emptycounts = await morMamService.MorMamGetCountForDailyMorMamAsync(criteria);

            #endregion

            var model = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };

            var models = mapper.Map<List<DtoMor_Mam>, List<MorMamModel>>(searchResult);

            var cardnames = await cards;

            // Pre-incrementing in the loop makes the first row's number one greater than this
            // starting value.
            int counter = MdsGridViewHelper.GetFirstRowNumber(pageNumber, itemsPerPage);

            foreach (var item in models)
            {
                // A card type with no matching card gives an empty title and a card type of 0
                // instead of failing.
                var card = cardnames.FirstOrDefault(x => x.CardNo == item.CardTypeId);
                model.Rows.Add(new Dictionary<object, object>
                {
                    {"RowNumber", (++counter).ToCurrentCultureNumber()},
                    {"Id", item.RefNumber},
                    {"Title", card != null ? card.Title : string.Empty},
                    {"CardTypeId", card != null ? card.CardNo : 0},
                    {"StandardRequestedInDays", item.StandardRequestedInDays.ToCurrentCultureNumber()},
                    {"EquivalentDailyTime", item.EquivalentStandardRequestedTimeFormatted},
                    {"IssueDate", item.IssueDateFormatted},
                    {"StartDate", item.StartDateFormatted},
                    {"EndDate", item.EndDateFormatted},
                });
            }
            model.FoundItems = emptycounts.ToMoneyFormat();
            model.CurrentPage = pageNumber;
            // Page count and paging links are derived from the same total that is shown as the
            // found-items figure.
            model.TotalPages = MdsGridViewHelper.GetCountOfPage(emptycounts, itemsPerPage);
            model.ItemsPerPage = itemsPerPage;
            model.Paging = MdsGridViewHelper.GetPaging(emptycounts, pageNumber,
                model.TotalPages);
            return model;

        }
    }
}
