/*
 * Serves the employee selection search: a child action renders the modal with an initial grid, and
 * a POST endpoint returns later grid pages as JSON. Both pass the same contract and all-employee
 * flags to GetEmployeeGridData; only the JSON endpoint adds paging, search and sort.
 */
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region ViewActions

        /// <summary>
        /// View for searching employees
        /// </summary>
        /// <param name="containsHourlyContract"></param>
        /// <param name="onlyHourlyContract"></param>
        /// <param name="ids"></param>
        [ChildActionOnly]
        public ActionResult SelectableSearchEmployee(List<int> ids = null , bool containsHourlyContract = false, bool onlyHourlyContract = false, bool allEmployees = false)
        {
            // The modal view reads these two flags from ViewBag; containsHourlyContract is not
            // exposed there.
            ViewBag.AllEmployees = allEmployees;
            ViewBag.onlyHourlyContract = onlyHourlyContract;
            // Paging, search and sort arguments are omitted here, so the first render uses the
            // shared method's defaults for them.
            var viewModel = this.GetEmployeeGridData(ids,containsHourlyContract,onlyHourlyContract,allEmployees);
            // An explicit path is needed because the view's file name differs from the action
            // name.
            return View("~/Views/Employee/SelectableSearchEmployeeModal.cshtml", viewModel);
        }

        #endregion ViewActions

        #region JsonResults

        /// <summary>
        /// View for searching employees
        /// </summary>
        /// <param name="containsHourlyContract"></param>
        /// <param name="onlyHourlyContract"></param>
        /// <param name="page"></param>
        /// <param name="searchCriteria"></param>
        /// <param name="sortingCriteria"></param>
        /// <param name="allEmployees"></param>
        [HttpPost]
        public JsonResult SelectableSearchEmployeeGridViewData(int page, string searchCriteria, string sortingCriteria,
            bool containsHourlyContract = false, bool onlyHourlyContract = false, bool allEmployees = false)
        {
            // Page values of zero or below become 1, e.g. -3 gives 1 and 2 stays 2; ids are always
            // null here.
            var viewModel = this.GetEmployeeGridData(null, containsHourlyContract, onlyHourlyContract,
                allEmployees, page <= 0 ? 1 : page, searchCriteria, sortingCriteria);

            return Json(viewModel);
        }

        #endregion JsonResults
    }
}
