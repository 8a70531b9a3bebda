/*
 * Backs the employee pickers used to assign employees to devices or remove them. Child actions
 * render modal views from a grid model, and matching AJAX POST actions return further grid pages
 * as JSON. Grid building is left to GetEmployeeGridViewModel and
 * GetSearchEmployeeKnockoutGridViewModel, with any page below 1 clamped to 1. Other actions build
 * a ServicePredicateBuilder scoped to the current user's Sec_No and Is_Uniq, then ask
 * employeeClient for counts and lists. Saving a device assignment reads productNo from the route
 * and hands off to the shared EmployeeSave.
 */
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        [ChildActionOnly]
        public ActionResult EditableForDeviceSearchEmployee(List<int> ids = null,
            bool containsHourlyContract = false,
            bool onlyHourlyContract = false,
            bool allEmployees = false,
            int productNo = 0)
        {
            // The flag goes into ViewBag as well as into the model builder, so the modal view can
            // read it directly.
            ViewBag.AllEmployees = allEmployees;
            // Unlike the paging action, this passes the caller's ids and useParamsOnSelected:
            // true, with empty search and sort strings for the first render.
            var model = GetEmployeeGridViewModel(ids,
                containsHourlyContract,
                onlyHourlyContract,
                allEmployees,
                searchCriteria: "", sortingCriteria: "",
                productNo: productNo,
                useParamsOnSelected: true);
            // IsEditable is set after the model is built, so it overrides whatever the builder
            // produced.
            model.IsEditable = true;
            return View("~/Views/Employee/EditableSearchEmployeeForDeviceModal.cshtml", model);
        }
        [AjaxOnly]
        [HttpPost]
        public JsonResult EditableSearchEmployeeForDeviceGridViewData(int page, string searchCriteria, string sortingCriteria,
            bool containsHourlyContract = false,
            bool onlyHourlyContract = false,
            bool allEmployees = false,
            int productNo = 0)
        {
            // No ids are passed on paging calls. A page of 0 or -3 becomes 1 before the grid is
            // built.
            var model = GetEmployeeGridViewModel(null,
                containsHourlyContract,
                onlyHourlyContract,
                allEmployees,
                page > 0 ? page : 1, searchCriteria, sortingCriteria, productNo);
            return Json(model);
        }
        [AuthorizeUser]
        [HttpPost]
        [AjaxOnly]
        public async Task<JsonResult> GetSelectedEmployeeForDeviceByPredicateString(string selectedEmployeesFiltering,
            List<int> deviceIds = null, int productNo = 0)
        {
            // With currentPage 1, Skip is 100000000 * (1 - 1) = 0 and TakeCount is 100000000, so
            // one call fetches every match instead of a single page.
            int pageSize = 100000000;
            int currentPage = 1;
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>();
            // Scopes results to the current user's Sec_No. Is_Uniq must be 1 when the user's own
            // Is_Uniq is 0, and 0 for any other value; for example, a user with Is_Uniq 0 only
            // sees rows with Is_Uniq 1.
            predicate.Criteria = Criteria<DtoEmployeeSummaryInformation>.True().And(q => q.Sys_Active == false, OperatorEnum.Equal, true)
                .And(q => q.Sec_No, OperatorEnum.Equal, SecurityContext.CurrentUser.ViewEmployee.Sec_No)
                .And(q => q.Is_Uniq, OperatorEnum.Equal, SecurityContext.CurrentUser.ViewEmployee.Is_Uniq == 0 ? (short)1 : (short)0);
            predicate.TakeCount = pageSize;
            predicate.Skip = pageSize * (currentPage - 1);
            predicate.SortIndex = "";
            // The client-supplied filter string travels as Predicate alongside the fixed Criteria.
            // Both service calls below receive it.
            predicate.Predicate = selectedEmployeesFiltering;
            predicate.UseGetEmployeeMissionCode = false;
            predicate.UseSellerMeliCode = false;
            // The count and the data are fetched one after the other with the same predicate and
            // deviceIds, so TotalCount describes the same filter as Data.
            var sumOfItem = await employeeClient.GetEmployeeSummaryCountRowByPredicateStringAsync(predicate,deviceIds);
            var data = await employeeClient.GetEmployeeSummaryInformationsByPredicateStringAsync(predicate, deviceIds).ConfigureAwait(false);
            // The response wraps the list with a success message, the total count and a numeric
            // state code.
            return Json(new { Data = data, Success = Message.Success, TotalCount = sumOfItem, StateCode = (int)ResponseResult.Success }, JsonRequestBehavior.AllowGet);
        }
        [ChildActionOnly]
        public ActionResult EditableForRemoveFromDeviceSearchEmployee(List<int> ids = null,
            bool containsHourlyContract = false,
            bool onlyHourlyContract = false,
            bool allEmployees = false,
            int productNo = 0)
        {
            ViewBag.AllEmployees = allEmployees;
            // Same model building as the assign modal; only the view path below differs.
            var model = GetEmployeeGridViewModel(ids,
                containsHourlyContract,
                onlyHourlyContract,
                allEmployees,
                searchCriteria: "",
                sortingCriteria: "",
                productNo: productNo,
           useParamsOnSelected: true);
            model.IsEditable = true;
            return View("~/Views/Employee/EditableSearchEmployeeForRemoveFromDeviceModal.cshtml", model);
        }
        [HttpPost]
        [AjaxOnly]
        public JsonResult EditableSearchEmployeeForRemoveFromDeviceGridViewData(int page, string searchCriteria,
            string sortingCriteria,  bool containsHourlyContract = false,
            bool onlyHourlyContract = false, bool allEmployees = false, int productNo = 0)
        {
            var model = GetEmployeeGridViewModel(null,
                containsHourlyContract, onlyHourlyContract, allEmployees, page > 0 ? page : 1, searchCriteria,
                sortingCriteria, productNo);
            return Json(model);
        }

        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> EmployeeSaveForDevice(DtoEmployeeDevice model)
        {
            // If the route value comes back null, Convert.ToInt32 yields 0, so productNo defaults
            // to 0 rather than failing.
            var productNo =Convert.ToInt32( Request.SafeGetRouteId("productNo"));
            return await EmployeeSave(model, true, productNo);
        }

        [ChildActionOnly]
        public ActionResult SearchEmployee(int fixkar = 0, short isUnique = 0, bool containsHourlyContract = false, bool onlyHourlyContract = false, int employeeRole = 0)
        {
            ViewBag.ContainsHourly = containsHourlyContract;
            ViewBag.OnlyHourly = onlyHourlyContract;
            // The builder takes employeeRole first, so this argument order differs from the
            // action's parameter order.
            var model = GetSearchEmployeeKnockoutGridViewModel(employeeRole, fixkar, isUnique, containsHourlyContract, onlyHourlyContract);
            return View("~/Views/Employee/SearchEmployeeModal.cshtml", model);
        }
        [HttpPost]
        public JsonResult SearchEmployeeGridViewData(int page, string searchCriteria, string sortingCriteria,
        int fixkar = 0, short isUnique = 0, bool containsHourlyContract = false, bool onlyHourlyContract = false, int employeeRole = 0)
        {
            // Same clamp as the device grids: non-positive pages become 1.
            var model = GetSearchEmployeeKnockoutGridViewModel(employeeRole, fixkar, isUnique, containsHourlyContract, onlyHourlyContract, page > 0 ? page : 1, searchCriteria, sortingCriteria);
            return Json(model);
        }
        public ActionResult SerachEmployeeWithoutFilter()
        {
            var predicate = new ServicePredicateBuilder<DtoEmployeeSummaryInformation>();
            // Besides the user's Sec_No and Is_Uniq scoping, this query also requires IsCut true
            // and Sys_Active false.
            predicate.Criteria = Criteria<DtoEmployeeSummaryInformation>.True()
                .And(q => q.IsCut, OperatorEnum.Equal, true)
                .And(q => q.Sec_No, OperatorEnum.Equal, SecurityContext.CurrentUser.ViewEmployee.Sec_No)
                .And(q => q.Sys_Active, OperatorEnum.Equal, false)
                .And(q => q.Is_Uniq,OperatorEnum.Equal, SecurityContext.CurrentUser.ViewEmployee.Is_Uniq == 0 ? (short)1 : (short)0);

            // Unlike the async lookups above, this call is synchronous. Its list is passed
            // straight to the partial view.
            List<DtoEmployeeDevice> result = employeeClient.EmployeeGetListForDevice(predicate);
            return PartialView(result);
        }

        [HttpPost]
        public JsonResult GetEmployeeByEmpNo(int empNo)
        {
            var result = employeeClient.GetEmployeeByEmpNo(empNo);
            return Json(result);
        }
    }
}
