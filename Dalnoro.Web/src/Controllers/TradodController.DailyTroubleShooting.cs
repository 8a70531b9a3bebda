/*
 * Serves two JSON endpoints for one month's daily troubleshooting data. The first returns the
 * distinct employee numbers that have troubleshooting rows. The second returns a paged, sorted
 * grid model built by a shared helper. Both return any exception as a JSON error object instead of
 * throwing, so callers must check the shape of the response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using HtmlAgilityPack;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Microsoft.AspNet.SignalR;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        #region PrivileageManagment

        /// <summary>
        /// A read-only session lets concurrent requests from the same session run without waiting
        /// on the session write lock.
        /// </summary>
        [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
        [OperationAccess(SharedConcepts.Permission.KarkerdDailyTroubleshooting.PrivilegeKeyList, 0)]
        public async Task<JsonResult> DailyTroubleShootingAsync(string gridFilter, int year, int month, bool isSummary, string searchText)
        {
            try
            {
                // The first and second dates are used as the start and end of the query range.
                var monthDates = GetMonthBoundaryDates(year, month);
                var employeePredicate = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(gridFilter, "", 0, int.MaxValue, new List<string>());
                employeePredicate.SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy(q => q.Emp_No);
                var allEmployeeKarkerd = await karkardService.KarkerdDailyTroubleshootingAsync(employeePredicate, monthDates[0].ToDateTime(), monthDates[1].ToDateTime(), false, false, BuildTroubleshootingConditions(isSummary, searchText));


                // A single employee can have many daily rows, so Distinct reduces them to one
                // number each; if no rows match, this is an empty list.
                var result = allEmployeeKarkerd.Select(e => e.EmpNo).Distinct().ToList();

                return Json(result);
            }
            #region Exception Handling

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
            #endregion
        }

        public async Task<JsonResult> GetDailyTroubleShootingGridAsync(int year, int month, bool isSummary, string searchText, bool hasFilter, bool isActive, bool isEnabled, int pageIndex, string sortField, string sortDirection)
        {
            try
            {
                // Filtering, paging and sorting are all handled by BuildKnockoutGridAsync.
                var gridViewModel = await BuildKnockoutGridAsync(year, month, isSummary, searchText, hasFilter, isActive, isEnabled, pageIndex, sortField, sortDirection);

                return Json(gridViewModel);
            }
            #region Exception Handling

            catch (Exception ex)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(ex));
            }
            #endregion
        }

        #endregion
    }
}
