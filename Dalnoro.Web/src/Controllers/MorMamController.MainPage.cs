/*
 * Handles GET requests for the main page, guarded by the Priv filter, and renders a view whose
 * grid shows page 1 with no filter or sort.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using System;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        [HttpGet]
        [Priv]
        public async Task<ActionResult> Main()
        {
            var viewModel = new EstehSaveViewModel
            {
                GridViewModel = await PrepareGridData(1, string.Empty, string.Empty)
            };

            return View(viewModel);
        }
    }
}
