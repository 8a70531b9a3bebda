/*
 * Two async grid actions pass the page, filter text and sort order to different helpers of this
 * partial class and return each helper's result as JSON.
 */
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class UserController : BaseController
    {
        public async Task<JsonResult> EndDateAndExpireDateUsersGrid(int page, string filterText, string sortOrder)
        {
            return Json(await GetUserGridDataForExpireDateAsync(page <= 0 ? 1 : page, filterText, sortOrder));
        }

        public async Task<JsonResult> EndDateAndExpireDateEmployeesGrid(int page, string filterText, string sortOrder)
        {
            return Json(await BuildUsersGridViewModelTaskAsync(page <= 0 ? 1 : page, filterText, sortOrder));
        }
    }
}
