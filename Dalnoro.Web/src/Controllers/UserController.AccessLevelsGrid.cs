/*
 * Builds the paged grid model for the user access-levels view. It takes the page, filter and sort
 * settings, or on an AJAX request the ones saved by the grid helper, and turns them into one
 * criteria object limited to active users. That same object drives the page query, the access
 * statistics and the total count, so all three see the same filter. Each user on the page becomes
 * a dictionary of columns holding access flags decoded from two flag enums, plus the list-wide
 * access counts.
 */
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using UAParser;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        private async Task<MdsKnockoutGridViewModel> BuildAccessLevelsGrid(int pageNumber, string filteringString, string sortingString)
        {
            // On an AJAX request the method's arguments are ignored and replaced with the page,
            // filter and sort values read from the grid cookie data.
            if (Request.IsAjaxRequest())
            {
                var cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookieData.PageNumber;
                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;
            }

            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoUser>(filteringString, sortingString, pageNumber, true, new List<string>());

            // When the sort string gives no sort condition, ordering by Emp_No keeps page contents
            // stable from one request to the next.
            if (criteria.SortCondition == null)
                criteria.SortCondition = SortCondition<DtoUser>.OrderBy(q => q.Emp_No);

            // The active-only condition is added to the shared criteria, so the statistics and
            // count below also cover only active users.
            criteria.Criteria.And(t => t.IsActive, OperatorEnum.Equal, true);

            var result = await userService.UserGetListForUserAccessAsync(criteria);

            // Statistics are computed from the same criteria as the list, so the counts describe
            // the filtered set of users, not only the current page.
            var userAccessStatistics = userService.UserAccessStatistics(criteria);

            // Each count falls back to 0 when the statistics dictionary is null or lacks the key.
            // For example, if only "ApplicationEnum.MobileApps" is present with 7, the mobile
            // count is 7 and every other count is 0.
            var accessToResultPollsCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.AccessToMealQuality") ? userAccessStatistics["OnlyUdaEnumeration.AccessToMealQuality"] : 0;
            var accessToSubjectPollsCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.HasAccessToManageSurveyTopics") ? userAccessStatistics["OnlyUdaEnumeration.HasAccessToManageSurveyTopics"] : 0;
            var accessToDalnoroMobileCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("ApplicationEnum.MobileApps") ? userAccessStatistics["ApplicationEnum.MobileApps"] : 0;
            var accessToWorkflowSystemCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("ApplicationEnum.WebAndWindowsWorkflow") ? userAccessStatistics["ApplicationEnum.WebAndWindowsWorkflow"] : 0;
            var accessToDailyPermitsCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.DailyPermits") ? userAccessStatistics["OnlyUdaEnumeration.DailyPermits"] : 0;
            var accessToKardexReportCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.Kardex") ? userAccessStatistics["OnlyUdaEnumeration.Kardex"] : 0;
            var accessToKarkardReportCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.DailyReport") ? userAccessStatistics["OnlyUdaEnumeration.DailyReport"] : 0;
            var accessToTradodCardCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.AccessToTradodCard") ? userAccessStatistics["OnlyUdaEnumeration.AccessToTradodCard"] : 0;
            var accessToLogCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.OrderReport") ? userAccessStatistics["OnlyUdaEnumeration.OrderReport"] : 0;
            var issueRequestOfEmployeeCount = userAccessStatistics != null && userAccessStatistics.ContainsKey("OnlyUdaEnumeration.IssueRequestOfEmployee") ? userAccessStatistics["OnlyUdaEnumeration.IssueRequestOfEmployee"] : 0;

            // The raw statistics dictionary is also handed to the view, separately from the
            // per-row copies below.
            ViewBag.UserAccessStatistics = userAccessStatistics;

            // A page past the end, for example page 5 after a new filter leaves one page of users,
            // returns no rows. Both the local page number and the criteria are reset to 1 and the
            // list is fetched again, so the count and paging below match the rows shown.
            if (pageNumber > 1 && result.Count == 0)
            {
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                result = await userService.UserGetListForUserAccessAsync(criteria);
            }

            var rows = new List<Dictionary<object, object>>();
            var found = 0;

            if (result.Count >= 0 || pageNumber != 1)
            {
                found = await userService.UserGetCountForUserAccessAsync(criteria);
            }

            // Row numbers continue from the helper's value for this page. Because of the
            // pre-increment, the first row shows that value plus one.
            var firstPageNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber);
            foreach (var item in result)
            {
                // The stored integers are cast to flag enums so that HasFlag can test each access
                // bit separately.
                var userAccessSetting = (OnlyUdaEnumeration)item.UserAccessSetting;
                var userApplicationAccess = (ApplicationEnum)item.UserApplicationAccess;

                // Each row is keyed by column name. The statistics counts are the same for every
                // row and are repeated on each one.
                var additionalData = new Dictionary<object, object> {

                    { "RowNumber", (++firstPageNumber).ToMoneyFormat() },
                    { "Id", item.UserId },
                    { "EmpNo", item.Emp_No.ToCurrentCultureNumber() },
                    { "Username", item.Username },
                    { "AccessDomain", item.AccessDomain },
                    { "FamilyName", item.FamilyName },
                    { "SectionTitle", item.SectionTitle },
                    { "KardexReport", userAccessSetting.HasFlag(OnlyUdaEnumeration.Kardex) },
                    { "KarkardReport", userAccessSetting.HasFlag(OnlyUdaEnumeration.DailyReport) },
                    { "DailyPermits", userAccessSetting.HasFlag(OnlyUdaEnumeration.DailyPermits) },

                    { "WorkflowSystem",  userApplicationAccess.HasFlag(ApplicationEnum.WebAndWindowsWorkflow) },
                    { "DalnoroMobile", userApplicationAccess.HasFlag(ApplicationEnum.MobileApps) },

                    { "SubjectPolls", userAccessSetting.HasFlag(OnlyUdaEnumeration.AccessToSurvay) },
                    { "ResultPolls", userAccessSetting.HasFlag(OnlyUdaEnumeration.OrderReport) }  ,

                    {"IssueRequestOfEmployee" , userAccessSetting.HasFlag(OnlyUdaEnumeration.IssueRequestOfEmployee)  } ,
                    {"IssueRequestOfEmployeeCount" , issueRequestOfEmployeeCount  } ,

                    { "AccessToResultPollsCount" , accessToResultPollsCount },
                    { "AccessToSubjectPollsCount" , accessToSubjectPollsCount },
                    { "AccessToDalnoroMobileCount" , accessToDalnoroMobileCount },
                    { "AccessToWorkflowSystemCount" , accessToWorkflowSystemCount },
                    { "AccessToDailyPermitsCount" , accessToDailyPermitsCount },
                    { "AccessToKardexReportCount", accessToKardexReportCount},
                    { "AccessToKarkardReportCount", accessToKarkardReportCount},
                    { "AccessToTradodCardCount", accessToTradodCardCount},
                    { "AccessToLogCount", accessToLogCount},

                    { "AccessDomainTitle", StaticAssets.AccessDomainSelectListItems.First(o => item.AccessDomain == o.Value).Text },

                    { "TradodCard", userAccessSetting.HasFlag(OnlyUdaEnumeration.AccessToTradodCard) },
                    { "Log", userAccessSetting.HasFlag(OnlyUdaEnumeration.AccessToLogTable) }
                };
                rows.Add(additionalData);
            }

            // Total pages and the paging links are both derived from the filtered count, and the
            // page size is fixed at 12.
            var model = new MdsKnockoutGridViewModel
            {
                Rows = rows,
                FoundItems = found.ToMoneyFormat(),
                CurrentPage = pageNumber,
                TotalPages = MdsGridViewHelper.GetCountOfPage(found),
                ItemsPerPage = 12,
                Paging = MdsGridViewHelper.GetPaging(found, pageNumber, MdsGridViewHelper.GetCountOfPage(found))
            };

            return model;
        }
    }

}
