/*
 * Builds the paged grid of employees and their fix-kar values, both for the first page render and
 * for later ajax refreshes. FixEmployeesKar sets the salary date from the shared FixDate and
 * embeds the first grid page in the view, while GetListOfEmployeeForFixKarAjax returns the same
 * grid model as JSON. Both go through BuildSpecialCalendarGridAsync, which takes its paging,
 * filtering and sorting from the grid cookie on non-ajax requests, queries employeeClient and
 * turns each employee into a dictionary row.
 */
using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    /// <summary>
    /// This is the employee controller class.
    /// </summary>
    [AuthorizeUser]
    public partial class EmployeeController : BaseController
    {
        #region Public Methods

        /// <summary>
        /// Fix employees kar for fixing kar.
        /// </summary>
        /// <returns>Returns fix kar form.</returns>
        public async Task<ActionResult> FixEmployeesKar()
        {
            // FixDate is read as a year in its first four characters and a month in the next two,
            // with the day fixed to 1, then converted from the Persian calendar to a DateTime; for
            // example "140203" gives Persian 1402/03/01. A shorter or non-numeric value throws
            // here.
            FixKarEmployeesManagementModel fixKarEmployeesManagementModel = new FixKarEmployeesManagementModel
            {
                FixKarSalaryDate = new PersianDateTime(Convert.ToInt32(SystemStatic.GetSharedConcepts().FixDate.Substring(0, 4)), Convert.ToInt32(SystemStatic.GetSharedConcepts().FixDate.Substring(4, 2)), 1).ToDateTime()
            };

            // Called with no arguments, but since this is a normal page request the cookie values
            // replace the defaults inside the builder.
            fixKarEmployeesManagementModel.EmpList = await BuildSpecialCalendarGridAsync();

            return View(fixKarEmployeesManagementModel);
        }

        /// <summary>
        /// This method gets list of employee for fix kar ajax data.
        /// </summary>
        /// <param name="pageNumber"> pageNumber.</param>
        /// <param name="filteringString"> filtering data as string.</param>
        /// <param name="sortingString"> sorting data as string.</param>
        /// <returns> Returns list of employee for fix kar. </returns>
        [SkipUserAccessCheck]
        public async Task<JsonResult> GetListOfEmployeeForFixKarAjax(int pageNumber = 1, string filteringString = "", string sortingString = "")
            => Json(await BuildSpecialCalendarGridAsync(pageNumber, filteringString, sortingString));
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// This method gets list of employee for fixkar.
        /// </summary>
        /// <param name="pageNumber">  pageNumber.</param>
        /// <param name="filteringString"> filtering data as string.</param>
        /// <param name="sortingString"> sorting data as string.</param>
        /// <returns> Returns list of employee to fix. </returns>
        private async Task<MdsKnockoutGridViewModel> BuildSpecialCalendarGridAsync(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            // A full page load restores the grid state kept in the cookie, so the user sees the
            // same page, filter and sort as before; ajax calls keep the parameters they were
            // given.
            if (!Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel mdsGridViewCookieModel = MdsGridViewHelper.GetGridViewCookieData("");

                pageNumber = mdsGridViewCookieModel.PageNumber;
                filteringString = mdsGridViewCookieModel.FilteringString;
                sortingString = mdsGridViewCookieModel.SortingString;
            }

            List<DtoEmployeeFixKar> employeeSummaryInformations;

            // Page size is 50 here, and ItemsPerPage below has to match it.
            ServicePredicateBuilder<DtoEmployee> criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, 50, new List<string>());

            // With no sort given by the client, rows are ordered by Family and then Name.
            if (criteria.SortCondition == null)
            {
                criteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);
            }
            employeeSummaryInformations = await employeeClient.EmployeeGetListForFixKarAsync(criteria);

            // A page past the end, such as page 3 kept in the cookie after a filter narrowed the
            // results, is retried as page 1. pageNumber is reset too, so that row numbers and
            // paging agree with the data returned.
            if (employeeSummaryInformations.Count == 0 && pageNumber > 1)
            {
                pageNumber = 1;
                criteria.PaginationData.PageNumber = 1;
                employeeSummaryInformations = await employeeClient.EmployeeGetListForFixKarAsync(criteria);
            }

            int countOfEmployees = 0;
            // The count query runs only when the list is nearly full (49 or more rows) or the page
            // is not the first; otherwise countOfEmployees stays 0 and FoundItems and TotalPages
            // are computed from 0.
            if (employeeSummaryInformations.Count >= 49 || pageNumber != 1)
            {
                countOfEmployees = await employeeClient.GetEmployeeCountAsync(criteria);
            }

            MdsKnockoutGridViewModel employeeManagementGridViewModel = new MdsKnockoutGridViewModel
            {
                Rows = new List<Dictionary<object, object>>()
            };

            System.Web.Mvc.HtmlHelper htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);
            // The row counter is incremented before each row, so numbering starts one after the
            // helper's value.
            int firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber);
            foreach (DtoEmployeeFixKar employeeSummaryInformation in employeeSummaryInformations)
            {
                firstRowNumber++;
                // These keys are the column names the grid binds to; EmpNo and FixKar keep the raw
                // values, the String columns hold display text, and EmpNoString is an HTML link to
                // Index carrying hiddenEmpNo.
                Dictionary<object, object> row = new Dictionary<object, object>
                {
                    {"RowNumber", firstRowNumber.ToCurrentCultureNumber()},
                    {"EmpNo", employeeSummaryInformation.Emp_No},
                    {"EmpNoString", htmlHelper.ActionLink(employeeSummaryInformation.Emp_No.ToCurrentCultureNumber(), nameof(Index),
                        new { hiddenEmpNo = employeeSummaryInformation.Emp_No}).ToString()},
                    {"FullName", employeeSummaryInformation.NameFamily},
                    {"SectionTitle", employeeSummaryInformation.SectionTitle},
                    {"FixKar", employeeSummaryInformation.Fix_Kar},
                    {"FixKarString", employeeSummaryInformation.Fix_Kar.ToString()}
                };
                employeeManagementGridViewModel.Rows.Add(row);
            }

            employeeManagementGridViewModel.FoundItems = countOfEmployees.ToMoneyFormat();
            employeeManagementGridViewModel.CurrentPage = pageNumber;
            employeeManagementGridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(countOfEmployees);
            employeeManagementGridViewModel.ItemsPerPage = 50;
            employeeManagementGridViewModel.Paging = MdsGridViewHelper.GetPaging(countOfEmployees, pageNumber, employeeManagementGridViewModel.TotalPages);

            return employeeManagementGridViewModel;
        }

        #endregion Private Methods
    }
}
