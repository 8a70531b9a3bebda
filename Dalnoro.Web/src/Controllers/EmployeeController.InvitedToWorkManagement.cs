/*
 * Lists employees flagged as cut in a paged grid for re-employment, and runs the re-employment
 * "Nosazi" operation through the employee client. The page action builds the first grid page with
 * no filter or sort and seeds the form with today's Persian date. The grid builder queries the
 * list, falls back to page one when a later page is empty, and fetches a total count. It then
 * flattens each mapped result into a row dictionary keyed by column name. Nosazi maps the posted
 * form model to a DTO and reports the outcome as JSON.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Data;

using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;


namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region مدیریت مجدد کارکنان

        #region InitialValues
        private async Task<MdsKnockoutGridViewModel> BuildGridViewModelAsync(int pageNumber, string filteringString, string sortingString)
        {
            // On AJAX requests the passed page, filter and sort are discarded in favour of the
            // values saved in the grid cookie, so the arguments only matter for ordinary requests.
            if (Request.IsAjaxRequest())
            {

                var cookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = cookieData.PageNumber;
                filteringString = cookieData.FilteringString;
                sortingString = cookieData.SortingString;
            }
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, WebCommon.ContiusBasedReportPagingCount, new List<string>());
            // A fixed IsCut == true condition is joined to whatever the user filtered, so only cut
            // employees are ever listed.
            criteria.Criteria.And(q => q.IsCut, OperatorEnum.And, true);
            // The default order applies only when the sorting string gave none: employee number,
            // then family, then name.
            if (criteria.SortCondition == null)
                criteria.SortCondition =
                    SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No)
                    .ThenBy(q => q.Family)
                    .ThenBy(q => q.Name);

            var result = await employeeClient.EmployeeGetListForReemploymentAsync(criteria);
            // If the filter narrows results so that, for example, page 3 no longer exists, the
            // query is repeated for page 1. pageNumber is reset as well, so row numbers and paging
            // describe page 1.
            if (result.Count == 0 && pageNumber > 1)
            {
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                result = await employeeClient.EmployeeGetListForReemploymentAsync(criteria);
            }                 
            var count = 0;
            // The total is fetched on page one or whenever any rows came back; it feeds FoundItems,
            // TotalPages and Paging below.
            if (result.Count > 0 || (pageNumber == 1))
                count = await employeeClient.EmployeeGetCountWithNoFilterAsync(criteria);
            var mdsKnockout = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };
            var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);
            var employeeReemployment = mapper.Map<List<EmployeeReemploymentModel>>(result);
            var firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber, WebCommon.ContiusBasedReportPagingCount);
            foreach (var item in employeeReemployment)
            {
                // Pre-increment, so the first row shows one more than the value returned by
                // GetFirstRowNumber and numbering continues across pages.
                var rowNumberColumn = ++firstRowNumber;
                // Each row carries the raw EmpNo plus an HTML link to Index for that employee,
                // rendered to a string so the grid can embed it directly.
                var newRow = new Dictionary<object, object>
                  {
                      {"RowNumber", rowNumberColumn.ToCurrentCultureNumber()},
                      {"EmpNo", item.Emp_No},
                      {"Pers_No", item.Pers_No},

                      {
                          "EmpNoString",
                          htmlHelper.ActionLink(item.Emp_No.ToCurrentCultureNumber(), "Index",
                              new {id = item.Emp_No}).ToString()
                      },
                      {"FullName", item.FamilyName},
                      {"SectionTitle", item.SectionTitle},
                      {"GroupTitle", item.GroupTitle},
                      {"EndDateFormatted", item.EndDateFormatted},
                      {"CutReason", item.Cut_Reason}
                  };
                mdsKnockout.Rows.Add(newRow);
            }
            mdsKnockout.FoundItems = count.ToMoneyFormat();
            mdsKnockout.CurrentPage = pageNumber;
            // TotalPages, ItemsPerPage and Paging all derive from the same count and page size, so
            // they stay consistent with FoundItems.
            mdsKnockout.TotalPages = MdsGridViewHelper.GetCountOfPage(count, WebCommon.ContiusBasedReportPagingCount);
            mdsKnockout.ItemsPerPage = WebCommon.ContiusBasedReportPagingCount;
            mdsKnockout.Paging = MdsGridViewHelper.GetPaging(count, pageNumber, mdsKnockout.TotalPages);
            return mdsKnockout;
        }
        #endregion

        [AppAuthorize(InMaster = "Employee", InForm = "frmEmployeeHiring", Action = "Execute")]
        public async Task<ActionResult> InvitedToWorkManagement()
        {
            AssignNationCodeViewBag();
            // The first load always asks for page 1 with empty filter and sort. EmpDateFormatted
            // defaults to the current Persian short date.
            var invitedToWorkManagementModel = new InvitedToWorkManagementModel
            {
                GridViewModel = await BuildGridViewModelAsync(1, "", ""),
                EmployeeReemploymentModel = new EmployeeReemploymentModel
                {
                    EmpDateFormatted = PersianDateTime.Now.ToShortDateString()
                }
            };
            return View(invitedToWorkManagementModel);
        }
        [AppAuthorize(InMaster = "Employee", InForm = "frmEmployeeHiring", Action = "Execute")]
        public async Task<JsonResult> Nosazi(InvitedToWorkManagementModel emp)
        {
            try
            {
                // IsTemporal is passed beside the mapped DTO. A true result gives left = true with
                // a success message, and false gives left = false with a failure message.
                if (await employeeClient.EmployeeReemploymentNosaziAsync(mapper.Map<DtoEmployeeReemployment>(emp.EmployeeReemploymentModel), emp.IsTemporal))
                    return Json(new { left = true, Message = "نوسازی با موفقیت انجام شد" }, JsonRequestBehavior.AllowGet);
                return Json(new { left = false, Message = "خطایی در هنگام نوسازی رخ داده است" }, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                // On an exception the JSON has only Error, holding the full exception text, and no
                // left or Message, so the client has to check for Error separately.
                return Json(new { Error = ex.ToString() }, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion
    }
}
