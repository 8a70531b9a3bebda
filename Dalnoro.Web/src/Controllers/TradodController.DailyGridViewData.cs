/*
 * Builds one page of a grid of employees with their work data for a single date, in the row form a
 * Knockout grid model expects. First it fetches a page of employee summaries using the filter,
 * sort and page number. Then it gets a total count and loads the work data for that page's
 * employees on the target date. Each employee then becomes a dictionary of column values: a
 * section title, a link, and every public property of their work-data object. Paging figures are
 * added last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        public async Task<MdsKnockoutGridViewModel> GetGridViewData(string pageDate = "", int pageNumber = 1, string filteringString = null,
            string sortingString = null)
        {
            // For AJAX requests, the page number, filter and sort come from the grid's cookie
            // data, and the method arguments for them are overwritten.
            if (Request.IsAjaxRequest())
            {
                MdsGridViewCookieModel gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData("");
                pageNumber = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
                gridViewCookieData = null;
            }

            // The page size of 10 is repeated below for the count check, TotalPages, ItemsPerPage
            // and the paging data, so every use must change together.
            var servicePredicateBuilderEmployee = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, 10, new List<string>());

            // With no sort given, rows are ordered by family and then name, so the same page
            // always holds the same rows.
            if (servicePredicateBuilderEmployee.SortCondition == null)
            {
                servicePredicateBuilderEmployee.SortCondition = SortCondition<DtoEmployee>
                    .OrderBy(q => q.Family)
                    .ThenBy(q => q.Name);
            }

            var listEmployee = await employeeService
                .EmployeeGetListSummaryInformationAsync(servicePredicateBuilderEmployee);

            // A page past the end returns no rows. For example, page 5 of a filter that matches 12
            // employees is queried again as page 1, and page 1 is reported as the current page.
            if (pageNumber > 1 && listEmployee.Count == 0)
            {
                pageNumber = 1;
                servicePredicateBuilderEmployee.PaginationData.PageNumber = 1;
                listEmployee = await employeeService
                    .EmployeeGetListSummaryInformationAsync(servicePredicateBuilderEmployee);
            }

            int totalRecords = listEmployee.Count;
            // A first page with fewer than ten rows skips the count query, since its row count is
            // then the real count.
            if (listEmployee.Count >= 10 || pageNumber != 1)
            {
                totalRecords = await employeeService
                    .GetEmployeeCountAsync(servicePredicateBuilderEmployee);
            }


            PersianDateTime targetDate;

            PersianDateTime.TryParse(pageDate, out targetDate, "\\/|-");
            // Any parsed value at or below MinValue is replaced by today's date, so a blank
            // pageDate shows today.
            if (targetDate <= PersianDateTime.MinValue) targetDate = PersianDateTime.Now.Date;

            var listWorkDataEmployeeWorkInfo = await dataFileService
                .GetTradodDataInSpecificDateAsync(servicePredicateBuilderEmployee, targetDate);

            // The properties are read once, outside the loop, and each one becomes a column keyed
            // by its property name.
            var employeePropertyInfoList = typeof(DtoWorkDataEmployeeWorkInfo).GetProperties(BindingFlags.Public | BindingFlags.Instance).ToList();

            MdsKnockoutGridViewModel gridViewModel = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };

            foreach (DtoEmployeeSummaryInformation employee in listEmployee)
            {

                Dictionary<object, object> item = new Dictionary<object, object>
                        {
                            { 
                                "SectionTitle",
                                employee.SectionTitle
                            },
                            {
                                "TradodPageUrl",
                                Url.Action("Index", "Tradod", new {id = employee.Emp_No, year = targetDate.Year, month = targetDate.Month})
                            }
                        };



                // Rows are matched on Emp_No. An employee with no work data gets a placeholder
                // with one empty day slot, so the same property columns still appear.
                DtoWorkDataEmployeeWorkInfo employeeWorkInfo =
                    listWorkDataEmployeeWorkInfo.Find(q => q.Employee.Emp_No == employee.Emp_No);


                employeeWorkInfo = employeeWorkInfo ?? new DtoWorkDataEmployeeWorkInfo()
                {
                    Employee = new DtoWorkDataEmployeeInfo()
                    {
                        Emp_No = employee.Emp_No,
                        Is_Uniq = employee.Is_Uniq,
                        Emp_Type = employee.Emp_Type,
                        Name = employee.Name,
                        Family = employee.Family
                    },
                    DailyInformation = new DtoWorkDataDayRelatedInfo[1],
                    EmployeeOtherInfo = new DtoWorkDataEmployeeOtherInfo()
                };

                // Only the first day is kept, and that day keeps at most 10 data files.
                if (employeeWorkInfo.DailyInformation.Length > 1)
                {
                    employeeWorkInfo.DailyInformation = new[] { employeeWorkInfo.DailyInformation[0] };

                    if (employeeWorkInfo.DailyInformation[0].DataFiles.Length > 10)
                        employeeWorkInfo.DailyInformation[0].DataFiles = (employeeWorkInfo.DailyInformation[0].DataFiles.Take(10)).ToArray();

                }


                foreach (KeyValuePair<string, object> property in employeePropertyInfoList.ToDictionary(q => q.Name, q => q.GetValue(employeeWorkInfo)))
                {
                    // Add throws on a duplicate key, so no property may be named SectionTitle or
                    // TradodPageUrl.
                    item.Add(property.Key, property.Value);
                }


                gridViewModel.Rows.Add(item);
            }


            // FoundItems is the count as a formatted string, while TotalPages is computed from the
            // same count at 10 rows per page.
            gridViewModel.FoundItems = totalRecords.ToMoneyFormat();
            gridViewModel.CurrentPage = pageNumber;
            gridViewModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalRecords, 10);
            gridViewModel.ItemsPerPage = 10;


            gridViewModel.Paging = MdsGridViewHelper.GetPaging(totalRecords, pageNumber, gridViewModel.TotalPages);

            return gridViewModel;
        }
    }
}
