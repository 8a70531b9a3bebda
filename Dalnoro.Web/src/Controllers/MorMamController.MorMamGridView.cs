/*
 * Returns one page of the current user's Mor_Mam records as rows for a Knockout grid, answering an
 * HTTP POST. For AJAX calls, the page, filter and sort are read from the grid cookie in place of
 * the arguments. A predicate built from the filter and sort strings is narrowed to the current
 * user, then used to fetch a page and, when needed, a total count from morMamService. The results
 * are mapped to MorMamModel with AutoMapper and flattened into dictionaries keyed by column name,
 * with paging data attached.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        #region public async Task<MdsKnockoutGridViewModel> MorMamGridViewAsync(int pageNumber, string filteringString, string sortingString)
        [HttpPost]
        public async Task<MdsKnockoutGridViewModel> MorMamGridViewAsync(int pageNumber, string filteringString, string sortingString)
        {
            // On AJAX requests, the three parameters are replaced by the values saved in the grid
            // cookie, so the posted arguments are ignored.
            if (Request.IsAjaxRequest() == true)
            {
                MdsGridViewCookieModel mdsGridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = mdsGridViewCookieModel.PageNumber;
                filteringString = mdsGridViewCookieModel.FilteringString;
                sortingString = mdsGridViewCookieModel.SortingString;
            }

            ServicePredicateBuilder<DtoMor_Mam> predicatesWithPagingInfo;
            predicatesWithPagingInfo = MdsGridViewHelper.CreateGridViewCriteria<DtoMor_Mam>(filteringString, sortingString, pageNumber, MdsGridViewHelper.MaxItemPerPage, new List<string>());

            // you only can query own items
            predicatesWithPagingInfo.Criteria = predicatesWithPagingInfo.Criteria.And(q => q.UserId, OperatorEnum.Equal, SecurityContext.CurrentUser.UserId);

            // you only can query items in current year-month
            PersianDateTime persianDateTimeNow = PersianDateTime.Now;
            // The param file is looked up by the current Persian calendar year and month.
            DtoParamFile currentParamFile = CachedParams.GetParamFile(persianDateTimeNow.Year, persianDateTimeNow.Month);
            predicatesWithPagingInfo.Criteria.And(q => q.S_Date, OperatorEnum.GreaterThanOrEqual, currentParamFile.M_M_Date);

            // When the sorting string yields no sort, rows default to newest Issue_Date first.
            if (predicatesWithPagingInfo.SortCondition == null)
            {
                predicatesWithPagingInfo.SortCondition = SortCondition<DtoMor_Mam>.OrderByDescending(q => q.Issue_Date);
            }

            // ViewEmployee is loaded with each row because the loop below reads
            // s.ViewEmployee.NameFamily for the employee name.
            predicatesWithPagingInfo.IncludedNavigationPropertiesExpression = new List<System.Linq.Expressions.Expression<Func<DtoMor_Mam, object>>>()
            {
                q => q.ViewEmployee,
            };

            List<DtoMor_Mam> dtoMorMams = await morMamService.MorMamGetListForDailyMorMamAsync(predicatesWithPagingInfo);

            // A later page can come back empty when the filter leaves fewer rows; for example,
            // page 3 with only 5 matches. The query is then rerun for page 1, and pageNumber is
            // reset so row numbers and paging match the rows returned.
            if (pageNumber > 1 && dtoMorMams.Count == 0)
            {
                pageNumber = 1;
                predicatesWithPagingInfo.PaginationData.PageNumber = 1;
                dtoMorMams = await morMamService.MorMamGetListForDailyMorMamAsync(predicatesWithPagingInfo);
            }

            int totalRecords = dtoMorMams.Count;
            // The count query runs only when there may be more than one page: either the page came
            // back full or this is not page 1. Otherwise totalRecords is the number of rows found.
            if (dtoMorMams.Count >= MdsGridViewHelper.MaxItemPerPage || pageNumber != 1)
            {
                totalRecords = await morMamService.MorMamGetCountForDailyMorMamAsync(predicatesWithPagingInfo);
            }

            MdsKnockoutGridViewModel mdsKnockoutGridView = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            List<MorMamModel> morMamModels = mapper.Map<List<DtoMor_Mam>, List<MorMamModel>>(dtoMorMams);
            // rowCounter is pre-incremented for each row, so the first row shows this value plus
            // one.
            int rowCounter = MdsGridViewHelper.GetFirstRowNumber(pageNumber, 1);

            // The branch card cache is read once before the loop rather than once per row.
            var branchCards = CachedParams.AllBranchCards;
            foreach (var s in morMamModels)
            {
                // The title comes from the card whose Card_No equals the row's Type within the
                // current user's branch; when no card matches, Title is an empty string.
                DtoBranchCard branchCard = branchCards.FirstOrDefault(q => q.Card_No == s.Type && q.BranchCode == SecurityContext.CurrentUser.BranchCode);
                Dictionary<object, object> row = new Dictionary<object, object>
                {
                    ["RowNumber"] = (++rowCounter).ToCurrentCultureNumber(),
                    ["Id"] = s.RefNumber,
                    ["EmployeeFullName"] = s.ViewEmployee.NameFamily,
                    ["EmployeeEmpNo"] = s.Emp_No.ToCurrentCultureNumber(),
                    ["Title"] = branchCard == null ? string.Empty : branchCard.Title,
                    ["StandardRequestedInDays"] = s.StandardRequestedInDays.ToCurrentCultureNumber(),
                    ["Requested"] = s.Requested,
                    ["RequestedTimeFormatted"] = s.RequestedTimeFormatted,
                    ["IssueDate"] = s.IssueDateFormatted,
                    ["StartDate"] = s.StartDateFormatted,
                    ["EndDate"] = s.EndDateFormatted
                };

                mdsKnockoutGridView.Rows.Add(row);
            }

            mdsKnockoutGridView.FoundItems = totalRecords.ToMoneyFormat();
            mdsKnockoutGridView.CurrentPage = pageNumber;
            // TotalPages and Paging use the count and the possibly reset pageNumber, so they agree
            // with the rows returned.
            mdsKnockoutGridView.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRecords, MdsGridViewHelper.MaxItemPerPage);
            mdsKnockoutGridView.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            mdsKnockoutGridView.Paging = MdsGridViewHelper.GetPaging(totalRecords, pageNumber, mdsKnockoutGridView.TotalPages);
            return mdsKnockoutGridView;
        }
        #endregion
    }
}
