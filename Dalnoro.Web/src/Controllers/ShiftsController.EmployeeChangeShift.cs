/*
 * Serves the shift-change page and its Ajax post, which passes two employee numbers, a date and a
 * day value to the empGroups service. Index prefills the model with today's Persian date, and the
 * post parses that date back into an integer before the service call. Invalid input and thrown
 * exceptions both return model-state errors as JSON.
 */
using Autofac.Features.AttributeFilters;
using Dalnoro.ServiceProxy;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using log4net;
using MD.PersianDateTime;
using Support;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        public async Task<ActionResult> Index()
        {
            ChangeShiftViewModel model = new ChangeShiftViewModel { Day = EmbeddedDataReader.ReadInt32(58456), DateFormatted = PersianDateTime.Now.ToShortDateString() };
            await ChangeActionListAsync(model);
            return View(model);
        }

        // Ajax Post
        [ValidateAntiForgeryToken]
        [HttpPost]
        public async Task<JsonResult> EmployeeChangeShift(ChangeShiftViewModel model)
        {
            // Runs before the validity check, so it happens on every post, including invalid ones.
            await ChangeActionListAsync(model);

            if (!ModelState.IsValid)
                return Json(GetModelStateErrors(ModelState));

            try
            {
                // The pattern accepts either '/' or '-' as the date separator.
                var date = PersianDateTime.Parse(model.DateFormatted, "\\/|-").ToShortDateInt();
                await empGroups.EmployeeChangeShiftOfPersonelAsync(model.EmpNo1, model.EmpNo2, date, model.Day);
                // TempData keeps the message for the next request, while the JSON carries it to
                // the Ajax caller now.
                TempData["SuccessMessage"] = Properties.Resources.SuccessOperationMessage;
                return Json(new
                {
                    Successed = true,
                    Message = string.Format(Properties.Resources.SuccessOperationMessage)
                });
            }
            catch (Exception ex)
            {
                // Messages go to ModelState or TempData, and the return below then serializes the
                // ModelState errors.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return Json(GetModelStateErrors(ModelState));
        }
    }
}
