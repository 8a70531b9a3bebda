using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Dalnoro.SharedConcepts.Dto;
using System.Linq.Expressions;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Models;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        /// <summary>
        /// The first view always starts at page 1 with no filter or sort.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult> EmployeeListForOversOperation()
        {
            var vm = new OversLimitationEmployeesManagementModel();
            vm.GridViewModel =  await LoadLimitationGridData(1, "", "");
            vm.EmployeeOversLimitationForAll = new EmployeeOversLimitationModel();
            return View(vm);
        }

        private async Task<MdsKnockoutGridViewModel> LoadLimitationGridData(int page, string searchCriteria, string sortingCriteria)
        {
            // On Ajax requests the page, filter and sort come from the grid cookie and override
            // the arguments, so the grid keeps its state between requests.
            if (Request.IsAjaxRequest())
            {
                var gridViewCookie = MdsGridViewHelper.GetGridViewCookieData("");
                page = gridViewCookie.PageNumber;
                searchCriteria = gridViewCookie.FilteringString;
                sortingCriteria = gridViewCookie.SortingString;
            }

            // Page size is 12 here and at ItemsPerPage below; the two must change together.
            var predicateBuilder = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(searchCriteria, sortingCriteria, page, 12, new List<string>());
            // With no sort from the client, rows are ordered by family then name so paging stays
            // stable.
            if (predicateBuilder.SortCondition == null)
                predicateBuilder.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Family).ThenBy(q => q.Name);

            //اگر با آخرین صفحه ای که قبلا مشاهده شده دیگر دیتایی وجود نداشت به صفحه اول می رویم
            var items = await employeeService.GetForOversLimitationListAsync(predicateBuilder);
            
            // A saved page number can point past the end once rows are removed or the filter
            // narrows, so an empty later page falls back to page 1 and queries again.
            if (page > 1 && items.Count == 0)
            {
                page = 1;
                predicateBuilder.PaginationData.PageNumber = 1;
                items = await employeeService.GetForOversLimitationListAsync(predicateBuilder);
            }

            // The count query is skipped only when page 1 holds fewer than 12 rows; then the total
            // is the row count of that page, as set here.
            var foundItems = items.Count;

            //برای عملکرد بهتر سرور فقط در صورتی که تعداد آیتم های یافت شده در صفحه جاری برابر با تعداد آیتم های موجود در هر ص
            //ویا در صفحه اول و در مجموع 
            //تعداد آیتم های موجود در هر صفحه باشد بار دیگر به سرور درخواست ارسال می شود
            if (items.Count >= 12 || page != 1)
                foundItems = await employeeService.GetEmployeeCountAsync(predicateBuilder);
            
            var vm = new MdsKnockoutGridViewModel { Rows = new List<Dictionary<object, object>>() };
            var htmlHelper = MyHtmlHelpers.GetHtmlHelper(this);
            var list = mapper.Map<List<DtoEmployeeOversLimitation>, List<EmployeeOversLimitationModel>>(items);
            // The counter is incremented before each row is built, so row numbers start one above
            // the value returned here.
            int nextRowNumber = MdsGridViewHelper.GetFirstRowNumber(page);
            foreach (var item in list)
            {
                nextRowNumber++;

                var row = new Dictionary<object, object>
                {
                    { "RowNumber", nextRowNumber.ToCurrentCultureNumber() },
                    { "EmpNo", item.Emp_No},
                    {
                        "EmpNoString", htmlHelper.ActionLink(item.Emp_No.ToCurrentCultureNumber(), "Index", "Employee",
                        new { empNo = item.Emp_No }, new { }).ToString()
                    },
                    { "FullName", item.FamilyName},
                    { "SectionTitle", item.SectionTitle},
                    { "PositionTitle", item.PositionTitle},
                    { "PrevBnOverFormatted", item.PrevBnOverTimeFormatted},
                    { "BainBnOverFormatted", item.BainBnOverTimeFormatted},
                    { "AfterBnOverFormatted", item.AfterBnOverTimeFormatted},
                    { "HolidayBnOverFormatted", item.HolidayBnOverTimeFormatted},
                    { "MinHolidOverFormatted", item.MinHolidOverTimeFormatted},
                    { "MaxHolidOverFormatted", item.MaxHolidOverTimeFormatted},
                    { "MaxDayOverFormatted", item.MaxDayOverTimeFormatted}
                };

                vm.Rows.Add(row);
            }

            vm.FoundItems = foundItems.ToMoneyFormat();
            vm.CurrentPage = page;
            vm.TotalPages = MdsGridViewHelper.GetCountOfPage(foundItems);
            vm.ItemsPerPage = 12;
            vm.Paging = MdsGridViewHelper.GetPaging(foundItems, page, vm.TotalPages);

            return vm;
        }
    }
}
