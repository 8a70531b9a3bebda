/*
 * Serves the warden's request list: it turns query-string filters into a RequestFilter, page info
 * and a sort, fetches one page of requests plus the total count from workflowService, and renders
 * them. Persian dates arrive as text, are converted to DateTime for the query, and defaults are
 * put back into ViewBag so the form shows the range actually used. Ajax calls get only the list
 * partial, while full loads get the whole view.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class WardenControlController : BaseController
    {
        public ActionResult Index(int? page, string gSearch, string startDateFrom, string startDateTo, int? actionId, 
            bool? isWardenCheck, FinalApprovedEnum? finalApprovedEnum, int? moveUpCntFrom, int? curSectionCode, int? itemPerPage, SortTypeEnum? sortType, Dalnoro.SharedConcepts.DtoMobile.SortEnum.RequestSortEnum? sortOrder)
        {
            // The raw inputs are echoed so the filter form keeps its values; the date entries may
            // be replaced below by computed defaults.
            ViewBag.GSearch = gSearch;
            ViewBag.StartDateFrom = startDateFrom;
            ViewBag.StartDateTo = startDateTo;
            ViewBag.ActionId = actionId;
            ViewBag.IsWardenCheck = isWardenCheck;
            ViewBag.FinalApprovedEnum = finalApprovedEnum;
            ViewBag.MoveUpCntFrom = moveUpCntFrom;
            ViewBag.CurSectionCode = curSectionCode;
            ViewBag.ItemPerPage = itemPerPage;

            DateTime? startDateFromForBind = null;
          
            if (string.IsNullOrEmpty(startDateFrom))
            {
                // This access domain, combined with the HRM workflow access domain, gets a default
                // start date twelve months before today. Other users get a date looking back.
                if (SecurityContext.CurrentUser.AccessDomain == "00000000000000000000000000104001" &&
                            SecurityContext.CurrentUser.WF_AccessDomain == (int?)WFAccessDomainEnum.HRMSystem)
                {
                    // The bound keeps the current time of day, while the displayed value uses only
                    // the date, shown with Persian digits.
                    startDateFromForBind = PersianDateTime.Now.AddMonths(-12).ToDateTime();
                    ViewBag.StartDateFrom = PersianDateTime.Now.Date.AddMonths(-12).ToShortDateString().ToPersianNumber();
                }
                else if (SecurityContext.WFCurrentUser.IsWarden)
                {
                    int? recMaxEndRequestDays = SecurityContext.WFCurrentUser.Warden.LimitDays;
                    // A warden with no LimitDays gets 0, so the range starts today; with LimitDays
                    // 30 it starts 30 days back.
                    int notNullRecMaxEndRequestDays = recMaxEndRequestDays.GetValueOrDefault();
                    startDateFromForBind = PersianDateTime.Now.AddDays(-notNullRecMaxEndRequestDays).ToDateTime();
                    ViewBag.StartDateFrom = PersianDateTime.Now.Date.AddDays(-notNullRecMaxEndRequestDays).ToShortDateString().ToPersianNumber();
                }

            }
            else
            {
                // Digits are converted to ASCII before parsing, and slash or hyphen is accepted as
                // the separator, so "۱۴۰۲/۰۱/۱۵" and 1402-01-15 both parse.
                startDateFrom = ExtensionMethods.ToEnglishNumber(startDateFrom);
                startDateFromForBind = PersianDateTime.Parse(startDateFrom, @"\/|-").ToDateTime();
            }


            DateTime? endRequestDateToForBind = null;

            if (string.IsNullOrEmpty(startDateTo))
            {
                // Without an upper date the range ends now, including the current time, while the
                // form shows today's date.
                endRequestDateToForBind = DateTime.Now;
                ViewBag.StartDateTo = PersianDateTime.Now.Date.ToShortDateString().ToPersianNumber();
            }
            else
            {
                startDateTo = ExtensionMethods.ToEnglishNumber(startDateTo);
                endRequestDateToForBind = PersianDateTime.Parse(startDateTo, @"\/|-").ToDateTime();
            }


            // This covers users who match neither default branch: the start falls back to now,
            // though the form's start field stays empty.
            if (startDateFromForBind == null) startDateFromForBind = DateTime.Now;
            if (endRequestDateToForBind == null) endRequestDateToForBind = DateTime.Now;

            var filter = new RequestFilter()
            {
                IsWardenCheck = isWardenCheck,
                FinalApproved = finalApprovedEnum,
                MoveUpCntFrom = moveUpCntFrom,
                GSearch = gSearch,
                StartDateFrom = startDateFromForBind,
                StartDateTo = endRequestDateToForBind
            };

            if (actionId != null)
            {

                List<int> actionIds = new List<int> { actionId.Value };
                // Action id 45351 also brings in 40393, so the filter matches both.
                if (actionId == 45351) actionIds.Add(40393);//درخواست جایگزین را به درخواست جایگزین قبل از تقسیم همسر اضافه می کنم

                filter.ActionIds = actionIds;
            }
            if (curSectionCode != null)
            {
                List<int> curSectionCodes = new List<int> { curSectionCode.Value };

                filter.CurSectionCodes = curSectionCodes;
            }

            var pageInfo = new CurrentPageInfo
            {
                PageNumber = page != null ? page.Value - 1 : 0,
                ItemPerPage = itemPerPage ?? 20
            };

            var sortInput = SortEnum.RequestSortEnum.RequestNumber;
            var sortTypeInput =  SortTypeEnum.Asc;
            // Only one sort key is sent; missing values fall back to RequestNumber ascending, and
            // the effective pair is echoed for the view.
            List<RequestSort> requestSorts = new List<RequestSort>() {
                new RequestSort() {SortEnum=sortOrder ?? sortInput, SortType= sortType ?? sortTypeInput  } };
            ViewBag.SortType = sortType ?? sortTypeInput;
            ViewBag.SortOrder = sortOrder ?? sortInput;

            var retList = workflowService.GetRequestsForWarden(filter, pageInfo, requestSorts);

            foreach (var request in retList)
            {
                // Each pass overwrites this entry, so it ends with the last request's value and is
                // not set at all when the list is empty.
                ViewBag.LocationStatus = request.LocationStatus.HasValue ? request.LocationStatus.Value.ToString().ToLower() : "false";
            }

            // Per-request entries are keyed by RequestId, with "false" standing in for a missing
            // LocationStatus.
            retList.ForEach(x => { ViewData[$"LocationStatus_{x.RequestId}"] = x.LocationStatus.HasValue ? x.LocationStatus.Value.ToString().ToLower() : "false"; });

            var retMVM = mapper.Map<List<DtoMobileRequest>, List<MobileRequestViewModel>>(retList);
            // The count uses the same filter without paging, so it covers every match rather than
            // just this page.
            var requestCount = workflowService.GetRequestCountForWarden(filter);

            ViewBag.Page = (page != null) ? page.Value : 1;
            ViewBag.ItemPerPage = pageInfo.ItemPerPage;
            ViewBag.TotalItems = requestCount;
            // For example, 45 matches at 20 per page gives Ceiling(2.25) = 3 pages.
            ViewBag.TotalPages = (int)Math.Ceiling((double)requestCount / (double)pageInfo.ItemPerPage);
            ViewBag.Count = requestCount;

            return (Request.IsAjaxRequest()) ? PartialView("_WardenControlListPartial", retMVM) : View(retMVM);
        }
    }
}
