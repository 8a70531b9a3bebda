/*
 * Builds one page of the employee grid as an MdsKnockoutGridViewModel. SetEmployeeGridViewBag runs
 * first because the earlier selection is read back from the ViewBag. Page, search and sorting
 * values already in the ViewBag then replace the arguments. The method turns them and the flags
 * into filter criteria, fetches one page of summaries and the total count through employeeClient,
 * and maps each summary to a dictionary row with paging data.
 */
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        private MdsKnockoutGridViewModel GetEmployeeGridData(List<int> previousSelectedRowsIds = null,
            bool isExportPage = false,
            bool isActive = false,
            bool isNotCutOrient = false,
            int pageNumber = 1,
            string searchCriteriaString = "",
            string sortingCriteriaString = "")
        {
            SetEmployeeGridViewBag(previousSelectedRowsIds, isExportPage, isActive, isNotCutOrient);

            // A page number already in the ViewBag wins only when it is positive; a null or zero
            // value keeps the argument.
            pageNumber = ViewBag.Page != null && ViewBag.Page > 0 ? ViewBag.Page : pageNumber;

            searchCriteriaString = !string.IsNullOrWhiteSpace(ViewBag.SearchCriteriaString)
                ? ViewBag.SearchCriteriaString
                : searchCriteriaString;

            sortingCriteriaString = !string.IsNullOrWhiteSpace(ViewBag.SortingCriteriaString)
                ? ViewBag.SortingCriteriaString
                : sortingCriteriaString;

            // Holds the list just stored from the argument, or an empty list when that argument
            // was null or empty, so the Contains check on each row never meets null.
            var selectedRowsIds = ViewBag.PreviousSelectedRowsIds?.Count > 0
                ? ViewBag.PreviousSelectedRowsIds
                : new List<int>();

            // The search and sort strings are parsed into one criteria object that also carries
            // the page number and the fixed page size; the extra filters below are ANDed onto it.
            var filterList = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(searchCriteriaString,
                sortingCriteriaString,
                pageNumber, MdsGridViewHelper.MaxItemPerPage, new List<string>());

            if (isActive || !isExportPage)
                filterList.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 1);

            if (isActive)
                filterList.Criteria.And(q => q.Emp_Type, OperatorEnum.Equal, 1);

            // This flag adds two conditions at once: the employee must be active and IsCut must be
            // false.
            if (isNotCutOrient)
                filterList.Criteria.And(q => q.Sys_Active, OperatorEnum.Equal, true).And(q => q.IsCut, OperatorEnum.Equal, false);

            // Falls back to ordering by Emp_No when the sort string gives no order, so the same
            // page always holds the same rows.
            if (filterList.SortCondition == null)
                filterList.SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy(q => q.Emp_No);

            var informationList = employeeClient.EmployeeGetListSummaryInformationWithNoFilter(filterList);

            // A page past the end, for example page 4 after a search leaves 10 matches, returns
            // nothing. The query is then repeated for page 1. Both the local number and the
            // filter's pagination are reset so the count, row numbers and paging all agree.
            if (pageNumber > 1 && informationList.Count == 0)
            {
                pageNumber = 1;
                filterList.PaginationData.PageNumber = 1;
                informationList = employeeClient.EmployeeGetListSummaryInformationWithNoFilter(filterList);
            }

            int itemsCount = 0;
            if (informationList.Count >= 0 || pageNumber != 1)
                itemsCount = employeeClient.EmployeeGetCountWithSummaryPredicateWithNoFilter(filterList);

            var returnResult = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>> { } };
            // rn is increased before each row is built, so the first row shows one more than the
            // value GetFirstRowNumber returns.
            var rn = MdsGridViewHelper.GetFirstRowNumber(pageNumber, MdsGridViewHelper.MaxItemPerPage);
            foreach (var item in informationList)
            {
                rn++;
                // The keys are the column names the grid binds to. IsSelected marks rows whose
                // Emp_No was in the earlier selection.
                var temp = new Dictionary<object, object>
                {
                    { "RowNumber", rn.ToCurrentCultureNumber() },
                    { "EmpNo", item.Emp_No },
                    { "EmpNoString", item.Emp_No.ToCurrentCultureNumber() },
                    { "PersNoString", item.Pers_No.ToCurrentCultureNumber() },
                    { "FamilyName", item.FamilyName },
                    { "SectionTitle", item.SectionTitle },
                    { "GroupTitle", item.GroupTitle },
                    { "PositionTitle", item.PositionTitle },
                    { "EmpTypeTitle", item.EmpTypeTitle },
                    { "IsSelected", selectedRowsIds.Contains(item.Emp_No) },
                    { "IsCut", item.IsCut },
                    { "IsCutTitle", item.IsCut == true ? Resources.SitIn : Resources.Working },
                    { "SysActive", item.Sys_Active },
                    { "SpecialGroup1Value",item.SpecialGroup1Value},
                    { "SpecialGroup2Value",item.SpecialGroup2Value},
                    { "SpecialGroup3Value",item.SpecialGroup3Value },
                    { "SpecialGroup4Value",item.SpecialGroup4Value },
                    { "SpecialGroup5Value",item.SpecialGroup5Value }
                };
                returnResult.Rows.Add(temp);
            }
            // TotalPages is derived from the count and page size, and GetPaging uses it with the
            // current page to build the pager.
            returnResult.FoundItems = itemsCount.ToMoneyFormat();
            returnResult.CurrentPage = pageNumber;
            returnResult.TotalPages = MdsGridViewHelper.GetCountOfPage(itemsCount, MdsGridViewHelper.MaxItemPerPage);
            returnResult.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            returnResult.Paging = MdsGridViewHelper.GetPaging(itemsCount, pageNumber, returnResult.TotalPages);
            returnResult.SelectedRowsIds = new List<int>();
            return returnResult;
        }

        /// <summary>
        /// Keeps the grid's earlier selection and its filter flags in the ViewBag, where
        /// GetEmployeeGridData and the view read them.
        /// </summary>
        private void SetEmployeeGridViewBag(List<int> previousSelectedRowsIds, bool isExportPage, bool isActive, bool isNotCutOrient)
        {
            // The list may be null. GetEmployeeGridData reads it back with a null-conditional
            // check.
            ViewBag.PreviousSelectedRowsIds = previousSelectedRowsIds;
            ViewBag.IsExportPage = isExportPage;
            ViewBag.IsActive = isActive;
            ViewBag.IsNotCutOrient = isNotCutOrient;
        }
    }
}
