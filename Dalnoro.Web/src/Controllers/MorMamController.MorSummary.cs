/*
 * Builds one page of a knockout grid model listing official employees and their Ejbari_Mor
 * durations. For AJAX requests, saved grid cookie data replaces the page, filter and sort
 * arguments before criteria are built. The criteria are narrowed to official employees, get a
 * default sort if none was given, and are queried through employeeService. An empty page past the
 * first is retried as page 1. A total count is queried only in some cases. Each employee becomes a
 * dictionary row, and the paging fields are filled from that count.
 */
using System.Collections.Generic;
using System.Security;
using System.Threading.Tasks;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> MorSummaryGet(int pageNumber, string filteringString, string sortingString)
        {
            if (Request.IsAjaxRequest())
            {
                // Values read through GetGridViewCookieData overwrite all three arguments, so the
                // ones passed in are ignored for AJAX calls.
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData(filteringString);
                pageNumber = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }

            var servicePredicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber);

            servicePredicateBuilder.Criteria = servicePredicateBuilder.Criteria.And(q => q.Emp_Type == (byte)EmployeeTypeEnum.Official);

            // Only a missing sort gets the Emp_No then NameFamily default; a sort from the grid is
            // kept.
            if (servicePredicateBuilder.SortCondition is null)
            {
                servicePredicateBuilder.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No).ThenBy(q => q.NameFamily);
            }

            var employees = await employeeService.EmployeeGetListForMazadMorAsync(servicePredicateBuilder);

            // When a page beyond the first comes back empty, page 1 is loaded instead. Both the
            // local pageNumber and PaginationData are reset so that row numbering and paging match
            // the rows returned.
            if (pageNumber > 1 && employees.Count == 0)
            {
                pageNumber = 1;
                servicePredicateBuilder.PaginationData.PageNumber = 1;
                employees = await employeeService.EmployeeGetListForMazadMorAsync(servicePredicateBuilder);
            }

            var rowCount = 0;
            // The count is queried only for a short page or any page after the first. A full first
            // page leaves rowCount at 0, and FoundItems and the paging are built from that.
            if (employees.Count < MdsGridViewHelper.MaxItemPerPage || pageNumber > 1)
            {
                rowCount = employeeService.GetEmployeeCount(servicePredicateBuilder);
            }

            var employeeMazadMorModel = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };

            var firstRowNumber = MdsGridViewHelper.GetFirstRowNumber(pageNumber);

            foreach (var employee in employees)
            {
                // The counter is incremented before use, so the first row gets GetFirstRowNumber
                // plus one.
                firstRowNumber++;

                var ejbariMor = !employee.Ejbari_Mor.HasValue ? string.Empty : employee.Ejbari_Mor.Value.ConvertTimeDurationToString();

                // A converted value of "000:00" is blanked, so a zero duration shows the same as a
                // null one.
                if (string.Equals(ejbariMor, "000:00", StringComparison.Ordinal)) ejbariMor = string.Empty;

                var newRow = new Dictionary<object, object>
                {
                    {"RowNumber",firstRowNumber.ToCurrentCultureNumber()},
                    {"EmpNo", employee.Emp_No},
                    {"EmpNoString", employee.Emp_No.ToCurrentCultureNumber()},
                    {"FamilyName", employee.FamilyName},
                    {"SectionTitle", employee.SectionTitle},
                    {"GroupTitle", employee.GroupTitle},
                    {"EjbariMor", ejbariMor.RemoveRedundantLeftZeroes().ToCurrentCultureNumber()},
                };

                employeeMazadMorModel.Rows.Add(newRow);
            }

            employeeMazadMorModel.FoundItems = rowCount.ToMoneyFormat();

            employeeMazadMorModel.CurrentPage = pageNumber;
            employeeMazadMorModel.TotalPages = MdsGridViewHelper.GetCountOfPage(rowCount);
            employeeMazadMorModel.ItemsPerPage = MdsGridViewHelper.MaxItemPerPage;
            // This call takes TotalPages, so it must come after TotalPages is set.
            employeeMazadMorModel.Paging = MdsGridViewHelper.GetPaging(rowCount, pageNumber, employeeMazadMorModel.TotalPages);

            return employeeMazadMorModel;
        }

    }
}
