/*
 * Serves a page holding three paged grids, plus three JSON endpoints that each rebuild one grid
 * for a requested page and sort. The page action starts all three builders at page 1 with empty
 * sort values. Each endpoint calls the same builder its grid used on the page.
 */
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class EmployeeController : BaseController
    {

        #region Jobran
        public async Task<ActionResult> Jobran()
        {
            // All three builds start before any is awaited, so they can run at the same time; the
            // awaits below only set the order in which results are assigned.
            Task<MdsKnockoutGridViewModel> jobranGridTask = BuildFixKarGridAsync(1, "", "");
            Task<MdsKnockoutGridViewModel> floatingTypeGridTask = BuildJobranAltGridAsync(1, "", "");
            Task<MdsKnockoutGridViewModel> floatingInformationGridTask = BuildJobranGridAsync(1, "", "");
            JobranEmployeesManagementModel model = new JobranEmployeesManagementModel();
            model.JobranGridViewModel = await jobranGridTask;
            model.FloatingTypeGridViewModel = await floatingTypeGridTask;
            model.FloatingInformationGridViewModel = await floatingInformationGridTask;
            // EmployeeJobranForAll starts as an empty model rather than null.
            model.EmployeeJobranForAll = new EmployeeJobranModel();


            return View(model);
        }

        public async Task<JsonResult> JobranPagingAndSorting(int pageIndex, string sortProprty, string sortOrder)
        {
            // A page index of zero or below becomes 1 (for example, -3 gives page 1), while the
            // sort values pass through unchanged.
            MdsKnockoutGridViewModel grid = await BuildFixKarGridAsync(pageIndex <= 0 ? 1 : pageIndex, sortProprty, sortOrder);
            return Json(grid);

        }
        #endregion


        #region FloatingType
        public async Task<JsonResult> FloatingTypePagingAndSorting(int pageIndex, string sortProprty, string sortOrder)
        {
            // The page index is clamped here the same way.
            MdsKnockoutGridViewModel grid = await BuildJobranAltGridAsync(pageIndex <= 0 ? 1 : pageIndex, sortProprty, sortOrder);
            return Json(grid);
        }
        #endregion


        #region FloatingInformation
        public async Task<JsonResult> FloatingInformationPagingAndSorting(int pageIndex, string sortProprty, string sortOrder)
        {
            MdsKnockoutGridViewModel grid = await BuildJobranGridAsync(pageIndex <= 0 ? 1 : pageIndex, sortProprty, sortOrder);
            return Json(grid);
        }
        #endregion
    }
}
