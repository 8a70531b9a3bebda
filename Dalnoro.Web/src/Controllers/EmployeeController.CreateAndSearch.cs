/*
 * Serves the employee list page, the create-employee page and a JSON endpoint that reloads grid
 * rows for a page and sort order. The list page's model is filled by starting the grid, group and
 * section lookups together and awaiting them afterward.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using Dalnoro.Web.Models.ViewModels;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region View
        [HttpGet]
        public async Task<ActionResult> Index()
        {
            AllEmployeesViewModel model = new AllEmployeesViewModel();
            await ProcessAllEmployeesAsync(model);
            return View(model);
        }
        [HttpGet]
        public async Task<ActionResult> CreateEmployee()
        {
            EmployeeAuthenticationMethodViewModel model = new EmployeeAuthenticationMethodViewModel { };
            await SaveEmployeeAuthenticationAsync(model);
            return View(model);
        }
        #endregion
        #region Refresh Grid
        [HttpPost]
        public async Task<JsonResult> SearchEmployee(int n, string sortColumn, string sortDirection)
        {
            // Page numbers of zero or below fall back to the first page, so n = 0 or n = -3 both
            // request page 1.
            var model = await GetEmployeeGridViewDataAsync(n > 0 ? n : 1, sortColumn, sortDirection);
            return Json(model);
        }
        #endregion

        private async Task ProcessAllEmployeesAsync(AllEmployeesViewModel model)
        {
            // All three tasks start before any await, so the lookups can overlap. The grid loads
            // page 1 with empty sort strings.
            var gridTask = GetEmployeeGridViewDataAsync(1, "", "");
            var groupsTask = groupService.GetAllGroupsNumbersTitleAsync();
            var sectionsTask = sectionService.GetAllSectionsNameValueAsync();
            model.GridViewModel = await gridTask;
            model.AllGroupsNumberTitle = await groupsTask;
            model.AllSectionsNumberTitle = await sectionsTask;
        }
    }
}
