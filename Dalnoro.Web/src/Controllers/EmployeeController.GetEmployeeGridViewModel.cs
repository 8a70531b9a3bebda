/*
 * Builds the paged, sorted employee grid for device screens by turning view state and the caller's
 * flags into employee criteria, querying the employee client and shaping each result into a row
 * dictionary with paging totals. Page, search and sort values stored in ViewBag override the
 * method's defaults, and previously selected ids from ViewBag mark rows as selected. A positive
 * product number switches the query to the template list and count for that product's producer,
 * enroll types and standard. Otherwise the plain device list is used, with a retry on the first
 * page when the requested page comes back empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {

        /// <summary>
        /// Every parameter is optional, so callers pass only the flags and defaults they need;
        /// ViewBag values, when present, take precedence over the page, search and sort defaults.
        /// </summary>
        private MdsKnockoutGridViewModel GetEmployeeGridViewModel(List<int> orginalSelectedRowsIds = null, bool isAddTimeSheetNoteByGridRow = false, bool isAddOvertimeCalculationByGridRow = false,
            bool isAddShiftScheduleByGridRow = false, int defaultCurrentPage = 1, string defaultSearchCriteria = "", string defaultSortExpressionString = "",
            int productNumber = 0, bool includeRecentlyCutEmployees = false)
        {
            var gridViewModelWillReturn = new MdsKnockoutGridViewModel();

            #region Apply Default Search Config if sent

            // Runs before any ViewBag value is read below, so anything it sets is seen by the
            // page, search, sort and selection lookups.
            GridViewSearchConfigIfSent(orginalSelectedRowsIds, isAddTimeSheetNoteByGridRow, isAddOvertimeCalculationByGridRow, isAddShiftScheduleByGridRow);

            #endregion Apply Default Search Config if sent

            if (ViewBag.Page != null && ViewBag.Page > 0)
            {
                defaultCurrentPage = (int)ViewBag.Page;
            }

            string searchCriteriaFromView = !string.IsNullOrWhiteSpace(ViewBag.SearchCriteriaString) ? ViewBag.SearchCriteriaString : defaultSearchCriteria;
            string sortConditionFromView = !string.IsNullOrWhiteSpace(ViewBag.SortingCriteriaString) ? ViewBag.SortingCriteriaString : defaultSortExpressionString;
            // A missing or empty list falls back to a new empty list, so the IsSelected check on
            // each row never runs against null.
            var selectedRowsIds = ViewBag.PreviousSelectedRowsIds?.Count > 0
                ? ViewBag.PreviousSelectedRowsIds
                : new List<int>();

            var employeesPredicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(
                searchCriteriaFromView, sortConditionFromView, defaultCurrentPage, ResultsPerPage.DefaultCount, new List<string>());

            // Timesheet-note and overtime grids are limited to employees whose Emp_Type is 0.
            if (isAddOvertimeCalculationByGridRow || isAddTimeSheetNoteByGridRow)
            {
                employeesPredicateBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 0);
            }

            if (isAddOvertimeCalculationByGridRow)
            {
                employeesPredicateBuilder.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 0);
            }

            // By default only employees not marked as cut are listed.
            employeesPredicateBuilder.Criteria.And(q => q.IsCut, OperatorEnum.Equal, false);

            if (includeRecentlyCutEmployees)
            {
                // The extra branch holds only its own date and IsCut conditions, joined to all the
                // earlier criteria with Or.
                var defaultCriteria = Criteria<DtoEmployeeSummaryInformation>.True();

                // The cutoff is today's Persian date moved back three months, compared as a short
                // date integer against End_Date.
                defaultCriteria = defaultCriteria.And(q => q.End_Date, OperatorEnum.LessThanOrEqual, PersianDateTime.Now.AddMonths(-3).ToShortDateInt());
                employeesPredicateBuilder.Criteria =
                    employeesPredicateBuilder.Criteria.Or(defaultCriteria.And(q => q.IsCut, OperatorEnum.Equal, true));
            }


            // Without a sort from the view or the defaults, rows are ordered by Emp_No so paging
            // is stable.
            if (employeesPredicateBuilder.SortCondition == null)
            {
                employeesPredicateBuilder.SortCondition =
                    SortCondition<DtoEmployeeSummaryInformation>.OrderBy(q => q.Emp_No);
            }

            #region Finally: Call Grid View Method

            List<DtoEmployeeDevice> allItems;

            int totalCount;
            if (productNumber > 0)
            {
                var products = productService.GetAllProductsSummaryInformations();
                var product = products.FirstOrDefault(x => x.ProductNumber == productNumber);
                // The product's flags combine into one value; a product with both fingerprint and
                // face gives FingerPrint | Face, and one with neither stays None.
                var enrollType = EnrollTypeEnumeration.None;
                if (product.HasFingerPrint)
                    enrollType |= EnrollTypeEnumeration.FingerPrint;
                if (product.HasFace)
                    enrollType |= EnrollTypeEnumeration.Face;

                allItems = employeeClient.EmployeeGetListForDeviceForTemplate(employeesPredicateBuilder, (ProducerEnumeration)product.ProducerNo, enrollType, (EnrollStandardEnumeration)product.EnrollStandard);

                // The count query is skipped only when the first page came back smaller than a
                // full page, since that page is then the whole result; with a page size of 20 and
                // 7 rows on page 1, totalCount is 7.
                if (allItems.Count >= ResultsPerPage.DefaultCount || defaultCurrentPage != ResultPage.FirstPage)
                    totalCount = employeeClient.EmployeeGetCountForDeviceForTemplate(employeesPredicateBuilder, (ProducerEnumeration)product.ProducerNo, enrollType, (EnrollStandardEnumeration)product.EnrollStandard);
                else
                    totalCount = allItems.Count;
            }
            else
            {
                allItems = employeeClient.EmployeeGetListForDevice(employeesPredicateBuilder);

                // When a later page no longer has rows, the query is repeated for the first page;
                // both the local page and the builder are reset so row numbers, the returned
                // CurrentPage and the count all match.
                if (defaultCurrentPage > ResultPage.FirstPage && allItems.Count == 0)
                {
                    defaultCurrentPage = ResultPage.FirstPage;
                    employeesPredicateBuilder.PaginationData.PageNumber = ResultPage.FirstPage;
                    allItems = employeeClient.EmployeeGetListForDevice(employeesPredicateBuilder);
                }

                if (allItems.Count >= ResultsPerPage.DefaultCount || defaultCurrentPage != ResultPage.FirstPage)
                    totalCount = employeeClient.EmployeeGetCountForDevice(employeesPredicateBuilder);
                else
                    totalCount = allItems.Count;
            }

            gridViewModelWillReturn.Rows = new List<Dictionary<object, object>>();
            // The counter is incremented before each row is added, so each row's number is this
            // value plus its 1-based position on the page.
            var firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(defaultCurrentPage, ResultsPerPage.DefaultCount);
            foreach (var item in allItems)
            {
                firstRowNumber++;

                // The privilege is matched by comparing the select list's Value with the
                // privilege's string form; no match leaves an empty display string below.
                SelectListItem deviceOrgPrivilege = StaticAssets.ClockPrivilegeSelectListItems.FirstOrDefault(x => x.Value == item.UserDevicePrivilage.ToString());

                //let's create replaceable dictionary
                Dictionary<object, object> row = new Dictionary<object, object>();
                row.Add("RowNumber", firstRowNumber.ToCurrentCultureNumber());
                row.Add("EmpNo", item.Emp_No);
                row.Add("EmpNoString", item.Emp_No.ToCurrentCultureNumber());
                row.Add("PersNoString", item.Pers_No.ToCurrentCultureNumber());
                row.Add("FamilyName", item.FamilyName);
                row.Add("SectionTitle", item.SectionTitle);
                row.Add("GroupTitle", item.GroupTitle);
                row.Add("PositionTitle", item.PositionTitle);
                row.Add("EmpTypeTitle", item.EmpTypeTitle);
                // Selection is carried per row through this flag, since SelectedRowsIds is
                // returned empty.
                row.Add("IsSelected", selectedRowsIds.Contains(item.Emp_No));
                row.Add("IsCut", item.IsCut);
                row.Add("IsCutTitle", item.IsCut ? Resources.SitIn : Resources.Working);
                row.Add("SysActive", item.Sys_Active);
                row.Add("UserDeviceAuth", item.UserDeviceAuth);

                row.Add("UserDevicePrivilage", item.UserDevicePrivilage);
                row.Add("UserDevicePrivilageString", string.IsNullOrWhiteSpace(deviceOrgPrivilege?.Text) ? "" : deviceOrgPrivilege?.Text);
                row.Add("UserDeviceEnabled", item.UserDeviceEnabled);
                row.Add("UserDeviceCardId", item.UserDeviceCardId.ToCurrentCultureNumber());
                row.Add("UserDevicePassword", item.UserDevicePassword);
                row.Add("SpecialGroup1Value", item.SpecialGroup1Value);
                row.Add("SpecialGroup2Value", item.SpecialGroup2Value);
                row.Add("SpecialGroup3Value", item.SpecialGroup3Value);
                row.Add("SpecialGroup4Value", item.SpecialGroup4Value);
                row.Add("SpecialGroup5Value", item.SpecialGroup5Value);
                gridViewModelWillReturn.Rows.Add(row);
            }

            // FoundItems is the formatted total, while TotalPages and Paging are computed from the
            // numeric total and the page that was actually loaded.
            gridViewModelWillReturn.FoundItems = totalCount.ToMoneyFormat();
            gridViewModelWillReturn.CurrentPage = defaultCurrentPage;
            gridViewModelWillReturn.TotalPages = MdsGridViewHelper.GetCountOfPage(totalCount, ResultsPerPage.DefaultCount);
            gridViewModelWillReturn.ItemsPerPage = ResultsPerPage.DefaultCount;
            gridViewModelWillReturn.Paging = MdsGridViewHelper.GetPaging(totalCount, defaultCurrentPage, gridViewModelWillReturn.TotalPages);

            gridViewModelWillReturn.SelectedRowsIds = new List<int>();
            #endregion Finally: Call Grid View Method
            return (gridViewModelWillReturn);
        }
    }
}
