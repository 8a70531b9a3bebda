/*
 * Serves a form for changing shifts between two employees and handles its AJAX post. The GET
 * action prefills today's Persian date and runs ChangeActionListAsync on the model. The POST
 * action runs ChangeActionListAsync again, validates, then calls the shift-change service and
 * returns JSON with either success or model-state errors.
 */
using AutoMapper;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceProxy;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Support;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        public async Task<ActionResult> ChangePersonelShift()
        {
            var model = new ChangeShiftViewModel { Day = EmbeddedDataReader.GetConstant(58740) };
            model.DateFormatted = MD.PersianDateTime.PersianDateTime.Now.ToShortDateString();
            await ChangeActionListAsync(model);
            return View(model);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> AjaxChangePersonelShift(ChangeShiftViewModel model)
        {
            await ChangeActionListAsync(model);
            model.Day = EmbeddedDataReader.GetConstant(58772);

            if (!ModelState.IsValid)
            {
                return Json(GetModelStateErrors(ModelState));
            }

            try
            {
                // The Persian date text is parsed to an integer date here, so a malformed date
                // throws and falls to the catch below.
                await empGroups.EmployeeChangeShiftOfPersonelAsync(model.EmpNo1, model.EmpNo2, PersianDateTime.Parse(model.DateFormatted, "\\/|-").ToShortDateInt(), model.Day);
                TempData["SuccessMessage"] = Resources.SuccessOperationMessage;
                return Json(new { success = true, message = string.Format(Resources.SuccessOperationMessage) });
            }
            catch (Exception ex)
            {
                // Exception messages land in ModelState or TempData; the final return then sends
                // whatever errors ModelState holds.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(GetModelStateErrors(ModelState));
        }
    }
}
