/*
 * Returns one page of grid data as JSON, passing the page number, search text and sort text to a
 * shared loader.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts;
using Dalnoro.Web.Models;

namespace Dalnoro.Web.Controllers
{
    public partial class OverWorkController : BaseController
    {
        public async Task<JsonResult> GetMdsSearchKnockoutGridView ( int page, string searchCriteria , string sortingCriteria ) {
            // A page of zero or below becomes 1, so page 0 or -3 loads the first page.
            var result = await LoadLimitationGridData(page<=0?1:page, searchCriteria,sortingCriteria);
            return Json(result);
        }
    }
}
