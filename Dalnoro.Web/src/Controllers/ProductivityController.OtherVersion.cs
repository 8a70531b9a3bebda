

namespace Dalnoro.Web.Controllers
{
    using AutoMapper;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.Mvc;
    using Dalnoro.Common.AddictionalClasses.ExtentionMethods;
    using Dalnoro.Common.Predicate;
    using Dalnoro.SharedConcepts.Dto;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using Dalnoro.Web.app_GlobalResources;
    using Dalnoro.Web.Assets.ClientsServices;
    using Dalnoro.Web.Filters;
    using Dalnoro.Web.Models;
    using MD.PersianDateTime;
    using Newtonsoft.Json;
    using Support;
    // Stays out of the build: these actions ask for SystemPermissions.HospitalProductivity_*, permissions
    // (user-function ids of the database) that no part holds. The helpers only they call go with them
    // (they read Constants.DefaultInitialPageNumber/GridViewDefaultPageSize, LogicalEnum,
    // StaticAssets.IsUniqeSelectListItems and YearlyHospitalProductivityModel.CalculatedMonthHours of that version).
    public partial class ProductivityController
    {
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Group_Change })]
        public async Task<ActionResult> Index(int id = 0)
        {
            YearlyHospitalProductivityViewModel model = new YearlyHospitalProductivityViewModel();
            await FillProductivitygDetailsForFormatting(model, id);

            return View(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Group_Change })]
        [HttpPost()]
        public async Task<ActionResult> Index(YearlyHospitalProductivityViewModel model)
        {
            // The details load is started before validation and is awaited only just before
            // rendering. It overlaps the validation loop and the bulk save, and the model has its
            // yearly rows, title and month workdays whichever branch runs.
            var fillDetailsTask = FillProductivitygDetailsForFormatting(model, model.Year);
            List<DtoHospitalProductivity> changedProductivities = new List<DtoHospitalProductivity>();
            // Each entry carries a group id and a formatted duration string. Only these changed
            // groups are sent to the bulk edit, not the whole table.
            var changedTimes = JsonConvert.DeserializeObject<List<GroupTimeValue>>(model.ChangedTimesInJsonFormat);
            foreach (var item in changedTimes)
            {
                int? gTime = item.FormattedTimeValue.ConvertTimeDurationStringToInt();
                // An entry whose duration string doesn't convert is skipped silently rather than
                // reported.
                if (gTime is null)
                    continue;
                else if (gTime < Helpers.MinProductiviyGTimeValue || gTime > Helpers.MaxProductivityGTimeValue)
                {
                    ModelState.AddModelError("", string.Format(Dalnoro.Web.Properties.Resources.RangeValidationErrorMessage, Dalnoro.Web.Properties.Resources.Movazaf, Helpers.MinProductiviyGTimeValue.ToCurrentCultureNumber(), Helpers.MaxProductivityGTimeValue.ToCurrentCultureNumber()));
                    break;
                }
                changedProductivities.Add(new DtoHospitalProductivity()
                {
                    GTime = gTime.Value,
                    Id = item.GroupId,
                });
            }
            // The bulk edit runs only if the model binds cleanly and every parsed value is in
            // range.
            if (ModelState.IsValid)
            {
                try
                {
                    var resultDb = await _productivityService.HospitalProductivityBulkEditAsync(changedProductivities);
                    TempData["SuccessMessage"] = string.Format(Dalnoro.Web.Properties.Resources.SuccessSaveMessage, Dalnoro.Web.Properties.Resources.ProductivityGroups);
                }
                catch (Exception exp)
                {
                    // A failed save is reported through ModelState or TempData, and the same view
                    // is rendered with the reloaded details.
                    WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
                }
            }
            await fillDetailsTask;
            return View(model);
        }

        [HttpPost()]
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Edit_Employee })]
        public async Task<JsonResult> ProductivityEmployeesGridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            var model = await FillGridViewDataOfVGEmployeeGetIsUniqList(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Edit_Employee })]
        [HttpPost()]
        public async Task<ActionResult> RemoveProductivity(ProductivityEmployeesManagementModel model)
        {
            // Both grids and the ViewBag are filled before saving, so the view can be rendered
            // again on validation or save failure. On success the redirect discards them.
            FillProductivityViewBag();
            model.GridViewModel = await FillGridViewDataOfProductivityEmployees();
            model.ProductivityEmployeesGridViewModel = await FillGridViewDataOfVGEmployeeGetIsUniqList();
            if (ModelState.IsValid)
            {
                List<int> changedEmpNos = new List<int>();
                // Blank input leaves the list empty. No save happens and the page is simply shown
                // again.
                if (!string.IsNullOrWhiteSpace(model.EmpNoForTransferingToNormalInJsonFormat))
                    changedEmpNos = JsonConvert.DeserializeObject<List<int>>(model.EmpNoForTransferingToNormalInJsonFormat);
                List<DtoEmployeeIsUniqueProductivity> employeeList = new List<DtoEmployeeIsUniqueProductivity>();
                // Duplicates are not removed here, unlike in TransferToProductivity.
                foreach (var item in changedEmpNos)
                {
                    employeeList.Add(new DtoEmployeeIsUniqueProductivity()
                    {
                        Emp_No = item,
                        Is_Uniq = (short)LogicalEnum.False,
                        HospitalProductivityId = new int?(),
                    });
                }
                // The service is never called with an empty list.
                if (employeeList.Count > 0)
                {
                    try
                    {
                        await _employeeService.EmployeeSaveForIsUniqueProductivityAsync(employeeList);
                        TempData["SuccessMessage"] = Dalnoro.Web.Properties.Resources.SuccessOperationMessage;
                        // After a successful save the redirect reloads both grids from the
                        // database.
                        return RedirectToAction("ProductivityEmployees");
                    }
                    catch (Exception exp)
                    {
                        WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
                    }
                }
            }
            return View("ProductivityEmployees", model);
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Employee_Management })]
        [HttpPost()]
        public async Task<JsonResult> ChangeProductivityGroup(ChangedEmployeeProductivityModel model)
        {
            // A single employee is set to unique productivity with the chosen group, so this also
            // moves a normal employee into the unique list.
            List<DtoEmployeeIsUniqueProductivity> employeeIsUnique = new List<DtoEmployeeIsUniqueProductivity>() {
                new DtoEmployeeIsUniqueProductivity(){
                    Emp_No = model.EmpNo,
                    Is_Uniq = (short)LogicalEnum.True,
                    HospitalProductivityId = new int?(model.ProductivityId),
                }
            };
            try
            {
                await _employeeService.EmployeeSaveForIsUniqueProductivityAsync(employeeIsUnique);
                // The client receives true on success, or an error object built from the
                // exception, always as JSON and never as a thrown error.
                return Json(true);
            }
            catch (Exception exp)
            {
                return Json(WebExceptionHelper.GetModelErrorOfExceptionForJson(exp));
            }
        }

        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Employee_Management })]
        [HttpPost()]
        public async Task<ActionResult> TransferToProductivity(ProductivityEmployeesManagementModel model)
        {
            FillProductivityViewBag();
            model.GridViewModel = await FillGridViewDataOfProductivityEmployees();
            model.ProductivityEmployeesGridViewModel = await FillGridViewDataOfVGEmployeeGetIsUniqList();
            if (ModelState.IsValid)
            {
                List<int> changedEmpNos = new List<int>();
                if (!string.IsNullOrWhiteSpace(model.EmpNoForTransferingToProductivityInJsonFormat))
                    changedEmpNos = JsonConvert.DeserializeObject<List<int>>(model.EmpNoForTransferingToProductivityInJsonFormat);
                // Duplicate employee numbers are removed, and every transferred employee gets the
                // same default group. That group can be changed later per employee through
                // ChangeProductivityGroup.
                List<DtoEmployeeIsUniqueProductivity> employeeList = changedEmpNos.Distinct().Select(q => new DtoEmployeeIsUniqueProductivity()
                {
                    Emp_No = q,
                    HospitalProductivityId = new int?(model.DefaultProductivityIdForTransporting),
                    Is_Uniq = (short)LogicalEnum.True,
                }).ToList();
                if (employeeList.Count > 0)
                {
                    try
                    {
                        await _employeeService.EmployeeSaveForIsUniqueProductivityAsync(employeeList);
                        TempData["SuccessMessage"] = Dalnoro.Web.Properties.Resources.SuccessOperationMessage;
                        return RedirectToAction("ProductivityEmployees");
                    }
                    catch (Exception exp)
                    {
                        WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exp, ModelState, TempData);
                    }
                }
            }
            return View("ProductivityEmployees", model);
        }

        [HttpPost()]
        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Employee_Management })]
        public async Task<JsonResult> GridViewData(int page, string searchCriteria, string sortingCriteria)
        {
            // Non-positive page numbers become 1, although on AJAX requests the cookie value
            // replaces the page anyway.
            var model = await FillGridViewDataOfProductivityEmployees(page <= 0 ? 1 : page, searchCriteria, sortingCriteria);
            return Json(model);
        }

        [AuthorizeUser(Permissions = new[] { (int)SystemPermissions.HospitalProductivity_Employee_Management })]
        public async Task<ActionResult> ProductivityEmployees()
        {
            // Both grids start on the first page with no filter unless the grid cookie is read on
            // an AJAX request.
            FillProductivityViewBag();
            var model = new ProductivityEmployeesManagementModel();
            model.GridViewModel = await FillGridViewDataOfProductivityEmployees();
            model.ProductivityEmployeesGridViewModel = await FillGridViewDataOfVGEmployeeGetIsUniqList();
            return View(model);
        }

    
        private async Task FillProductivitygDetailsForFormatting(YearlyHospitalProductivityViewModel model, int year)
        {
            // A year of zero or less, including the GET default id of 0, means the current Persian
            // calendar year.
            if (year <= 0)
                year = PersianDateTime.Now.Year;
            var modelResult = await _productivityService.HospitalProductvityCaculateYearProductvityForBranchAsync(year, SecurityContext.CurrentUser.BranchCode);
            model.YearlyHospitalProductivities = ViewModelMapper.Map<List<YearlyHospitalProductivityModel>>(modelResult);
            ViewBag.Title = string.Format(Dalnoro.Web.Properties.Resources.ProductivityGroupsForm, year.ToCurrentCultureNumber());
            model.Year = year;
            model.YearPersianNumber = year.ToCurrentCultureNumber();
            int monthCount = 0;
            IList<KeyValuePair<int, int>> monthIndexToWorkdaysCount = new List<KeyValuePair<int, int>>();
            // The month columns come from the first group only, so every group is assumed to share
            // the same month layout.
            if (model.YearlyHospitalProductivities.Count > 0)
            {
                for (int i = 0; i < model.YearlyHospitalProductivities[0].CalculatedMonthHours.Count; i++)
                {
                    monthCount++;
                    // Months are numbered from 1. First throws if the first group has no
                    // MonthNormalDays entry for a month index within its CalculatedMonthHours
                    // count, for example month 12 when there are 12 calculated months.
                    monthIndexToWorkdaysCount.Add(new KeyValuePair<int, int>(monthCount, model.YearlyHospitalProductivities[0].MonthNormalDays.First(q => q.Month == monthCount).NormalDaysCount));
                }
            }
            // The localized strings feed the display, and the raw counts in the next line stay
            // numeric for the client.
            model.MonthWorkDaysString = monthIndexToWorkdaysCount.Select(q => (q.Value.ToCurrentCultureNumber()) ?? "").ToArray();
            model.MonthWorkDays = monthIndexToWorkdaysCount.Select(q => q.Value).ToArray();
        }

        private async Task<MdsKnockoutGridViewModel> FillGridViewDataOfVGEmployeeGetIsUniqList(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            var isAjaxRequest = Request.IsAjaxRequest();
            // On AJAX calls the paging, filter and sort saved in the grid cookie replace the
            // arguments. The page value passed by the grid action is then ignored.
            if (isAjaxRequest)
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData();
                pageNumber = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }
            //inittializing the paging and retreiving data from DataBase
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployee>(filteringString, sortingString, pageNumber, permissions: new List<string>());
            // This grid lists only employees whose Is_Uniq is false, the normal work type, that
            // can still be moved to unique productivity.
            criteria.Criteria = criteria.Criteria.And(q => q.Is_Uniq, OperatorEnum.In, new List<int>() { (int)LogicalEnum.False });
            if (criteria.SortCondition == null)
            {
                // Without a requested sort, rows are ordered by employee number so paging stays
                // stable.
                criteria.SortCondition = SortCondition<DtoEmployee>.OrderBy(q => q.Emp_No);
            }
            var resultObject = await _employeeService.EmployeeGetListForIsUniqueProductivityAsync(criteria);
            var employeeList = resultObject;
            // A page beyond the last one, for example after a filter shrinks the result, falls
            // back to the first page and queries again.
            if (pageNumber > Constants.DefaultInitialPageNumber && employeeList.Count() == 0)
            {
                pageNumber = Constants.DefaultInitialPageNumber;
                criteria.PaginationData.PageNumber = Constants.DefaultInitialPageNumber;
                resultObject = await _employeeService.EmployeeGetListForIsUniqueProductivityAsync(criteria);
                employeeList = resultObject;
            }
            int totalItems = 0;
            // The total is counted only when the page is full or is not the first page. A partial
            // first page keeps totalItems at 0, which is what the found-items text and page count
            // then show.
            if (employeeList.Count >= Constants.GridViewDefaultPageSize || pageNumber > Constants.DefaultInitialPageNumber)
            {
                totalItems = await _employeeService.GetEmployeeCountAsync(criteria);
            }
            ////return grid view model
            var gridModel = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };
            // rNum starts at the number before the page's first row and is pre-incremented, so the
            // first row shows that number plus one.
            int rNum = MdsGridViewHelper.GetFirstRowNumber(pageNumber);

            foreach (var item in employeeList)
            {
                ++rNum;
                var gridRow = new Dictionary<object, object>()
                {
                    { "RowNumber", rNum.ToCurrentCultureNumber() },
                    { "EmpNo", item.Emp_No },
                    { "EmpNoString" , item.Emp_No.ToCurrentCultureNumber()},
                    { "SectionTitle", item.SectionTitle },
                    { "HospitalProductivityId" ,item.HospitalProductivityId },
                    { "FullName", item.FamilyName }
                };
                gridModel.Rows.Add(gridRow);
            }
            gridModel.FoundItems = totalItems.ToMoneyFormat();
            gridModel.CurrentPage = pageNumber;
            gridModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItems);
            gridModel.ItemsPerPage = Constants.GridViewDefaultPageSize;
            gridModel.Paging = MdsGridViewHelper.GetPaging(totalItems, pageNumber, gridModel.TotalPages);

            return gridModel;
        }

        private async Task<MdsKnockoutGridViewModel> FillGridViewDataOfProductivityEmployees(int pageNumber = 1, string filteringString = "", string sortingString = "")
        {
            var isAjaxRequest = Request.IsAjaxRequest();
            if (isAjaxRequest)
            {
                var gridViewCookieData = MdsGridViewHelper.GetGridViewCookieData();
                pageNumber = gridViewCookieData.PageNumber;
                filteringString = gridViewCookieData.FilteringString;
                sortingString = gridViewCookieData.SortingString;
            }
            //inittializing the paging and retreiving data from DataBase
            var criteria = MdsGridViewHelper.CreateGridViewCriteria<DtoEmployeeSummaryInformation>(filteringString, sortingString, pageNumber, permissions: new List<string>());
            // This grid lists only employees whose Is_Uniq is true, the unique-productivity work
            // type.
            criteria.Criteria = criteria.Criteria.And(q => q.Is_Uniq, OperatorEnum.Equal, (short)LogicalEnum.True);
            if (criteria.SortCondition == null)
            {
                criteria.SortCondition = SortCondition<DtoEmployeeSummaryInformation>.OrderBy(q => q.Emp_No);
            }
            var resultObject = await _employeeService.EmployeeGetListSummaryInformationAsync(criteria);
            var employeeList = resultObject;
            // This follows the same out-of-range page fallback as the normal-employee grid.
            if (pageNumber > Constants.DefaultInitialPageNumber && employeeList.Count() == 0)
            {
                pageNumber = Constants.DefaultInitialPageNumber;
                criteria.PaginationData.PageNumber = Constants.DefaultInitialPageNumber;
                resultObject = await _employeeService.EmployeeGetListSummaryInformationAsync(criteria);
                employeeList = resultObject;
            }
            int totalItems = 0;
            // This follows the same rule as the other grid: a partial first page reports a total
            // of 0.
            if (employeeList.Count >= Constants.GridViewDefaultPageSize || pageNumber > Constants.DefaultInitialPageNumber)
            {
                totalItems = await _employeeService.GetEmployeeCountAsync(criteria);
            }
            ////return grid view model
            var gridModel = new MdsKnockoutGridViewModel()
            {
                Rows = new List<Dictionary<object, object>>()
            };
            int rNum = MdsGridViewHelper.GetFirstRowNumber(pageNumber);

            foreach (var item in employeeList)
            {
                ++rNum;
                var gridRow = new Dictionary<object, object>()
                {
                    { "RowNumber", rNum.ToCurrentCultureNumber() },
                    { "EmpNo", item.Emp_No },
                    { "EmpNoString", item.Emp_No.ToCurrentCultureNumber() },
                    { "GroupTitle" ,item.GroupTitle},
                    { "FullName", item.FamilyName },
                    { "SectionTitle", item.SectionTitle },
                    { "WorkType" , StaticAssets.IsUniqeSelectListItems.FirstOrDefault(q => q.Value == item.Is_Uniq.ToString())?.Text ?? ""}
                };
                gridModel.Rows.Add(gridRow);
            }
            gridModel.FoundItems = totalItems.ToMoneyFormat();
            gridModel.CurrentPage = pageNumber;
            gridModel.TotalPages = MdsGridViewHelper.GetCountOfPage(totalItems);
            gridModel.ItemsPerPage = Constants.GridViewDefaultPageSize;
            gridModel.Paging = MdsGridViewHelper.GetPaging(totalItems, pageNumber, gridModel.TotalPages);

            return gridModel;
        }

}
}
