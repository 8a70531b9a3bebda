/*
 * Serves a daily entry form for these records and a JSON grid feed. The GET action pre-fills a
 * mission-type record for one employee with today's Persian date. The POST action maps the posted
 * record to a DTO and saves it with the client's IP address. Both actions call
 * RunDailyMorMamSubmit and reload the employee's grid before rendering.
 */
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using AutoMapper;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;

namespace Dalnoro.Web.Controllers
{
    public partial class MorMamController : BaseController
    {
        public async Task<ActionResult> DailyMorMamSubmit(int empNo)
        {
            var curentData = PersianDateTime.Now;
            // Start and end default to the same Persian date, so the form opens on a one-day
            // entry.
            var viewModel = new DailyMorMamSubmissionManagementModel
            {
                MorMamModel = new MorMamModel
                {
                    Emp_No = empNo,
                    Type = GttPermitTypes.Mission,
                    StartDateFormatted = curentData.ToShortDateString(),
                    EndDateFormatted = curentData.ToShortDateString()
                }
            };
            await RunDailyMorMamSubmit(viewModel);
            viewModel.GridViewModel = await LoadMorMamGridAsync(empNo, "", "");
            return View(viewModel);
        }
        [HttpPost]
        public async Task<ActionResult> DailyMorMamSubmit(DailyMorMamSubmissionManagementModel model)
        {
            ClearTempDate();
            await RunDailyMorMamSubmit(model);
            // The grid is reloaded before the validity check so an invalid form still re-renders
            // with its grid.
            model.GridViewModel = await LoadMorMamGridAsync(model.MorMamModel.Emp_No, "", "");
            if (!ModelState.IsValid)
                return View(model);
            var dto = mapper.Map<MorMamModel, DtoMor_Mam>(model.MorMamModel);
            try
            {
                await morMamService.MorMamSaveAsync(dto, Request.UserHostAddress);
                TempData["SuccessMessage"] = Resources.SuccessOperationMessage;
                // After a successful save, the redirect to the GET action means a browser refresh
                // does not resubmit the form, and TempData carries the success message across it.
                return RedirectToAction("DailyMorMamSubmit", new { empNo = model.MorMamModel.Emp_No });
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so control falls through and the form is
                // re-rendered with the messages.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }
            return View(model);
        }
        public async Task<JsonResult> GetMorMamByEmployeeId(int empNo, string startDate, string endDate)
        {
            // An empNo of zero or below falls back to BaseEmpinformation.Emp_No.
            var gridViewModel = await LoadMorMamGridAsync(empNo <= 0 ? BaseEmpinformation.Emp_No : empNo, startDate, endDate);
            return Json(gridViewModel);
        }
    }
}
