/*
 * Saves and serves a group's rotation program of forty shift slots. The POST action first passes
 * the bound model through ProcessCycleProgramAsync. It then gathers the forty shift numbers, looks
 * up a summary for each, and rejects the form if the helper finds overlapping shifts. A valid form
 * is mapped to a DTO and saved through the group service. The JSON action runs the same processing
 * for a group number and returns the model with two fields emptied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Web.Models;
using Resource = Dalnoro.Web.Properties.Resources;

namespace Dalnoro.Web.Controllers
{
    public partial class GroupsController : BaseController
    {
        [HttpPost]
        public async Task<ActionResult> CycleProgram(GroupCycleProgramViewModel model)
        {
            // This runs before any validation, so whatever it sets on the model is already present
            // when View(model) is returned on a failure path.
            await ProcessCycleProgramAsync(model);

            // The slots are listed in order, Sh1 through Sh40, so index 0 is slot 1 and index 39
            // is slot 40.
            var shiftNos = new int[]
            {
                model.CycleProgram.Sh1,
                model.CycleProgram.Sh2,
                model.CycleProgram.Sh3,
                model.CycleProgram.Sh4,
                model.CycleProgram.Sh5,
                model.CycleProgram.Sh6,
                model.CycleProgram.Sh7,
                model.CycleProgram.Sh8,
                model.CycleProgram.Sh9,
                model.CycleProgram.Sh10,

                model.CycleProgram.Sh11,
                model.CycleProgram.Sh12,
                model.CycleProgram.Sh13,
                model.CycleProgram.Sh14,
                model.CycleProgram.Sh15,
                model.CycleProgram.Sh16,
                model.CycleProgram.Sh17,
                model.CycleProgram.Sh18,
                model.CycleProgram.Sh19,
                model.CycleProgram.Sh20,

                model.CycleProgram.Sh21,
                model.CycleProgram.Sh22,
                model.CycleProgram.Sh23,
                model.CycleProgram.Sh24,
                model.CycleProgram.Sh25,
                model.CycleProgram.Sh26,
                model.CycleProgram.Sh27,
                model.CycleProgram.Sh28,
                model.CycleProgram.Sh29,
                model.CycleProgram.Sh30,

                model.CycleProgram.Sh31,
                model.CycleProgram.Sh32,
                model.CycleProgram.Sh33,
                model.CycleProgram.Sh34,
                model.CycleProgram.Sh35,
                model.CycleProgram.Sh36,
                model.CycleProgram.Sh37,
                model.CycleProgram.Sh38,
                model.CycleProgram.Sh39,
                model.CycleProgram.Sh40
            };
            // Select keeps the array order, so the summary list stays aligned with the slots.
            var shiftsSummaryInformation = shiftNos.Select(FindShiftSummary).ToList();


            // The summaries are mapped to DTOs for the overlap helper; the empty key makes the
            // error model-wide instead of tied to one field.
            if (DalnoroHelper.HasShiftsOverLap(mapper.Map<List<ShiftSummaryInformationModel>, List<DtoShiftSummaryInformation>>(shiftsSummaryInformation)))
                ModelState.AddModelError("", Resource.SelectedShiftsHaveOverlap);
            // This check also covers binding errors raised before the action ran.
            if (!ModelState.IsValid)
                return View(model);
            var cycleProgramContainer = mapper.Map<GroupCycleProgramModel, DtoGroupCycleProgram>(model.CycleProgram);
            try
            {
                await groupService.GroupEditCycleProgramAsync(cycleProgramContainer);
                TempData["SuccessMessage"] = Resource.SuccessOperationMessage;
                // Redirecting after a successful post prevents a resubmit on refresh; TempData
                // carries the message across the redirect.
                return RedirectToAction("CycleProgram", new { id = model.CycleProgram.Grp_No });
            }
            catch (Exception ex)
            {
                // After recording the exception messages, control falls through so the form is
                // shown again.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);

            }
            return View(model);
        }

        /// <summary>
        /// اطلاعات برنامه چرخشی گروه
        /// </summary>
        /// <param name="id">شماره گروه</param>
        public async Task<JsonResult> GroupGetCycleProgramAsync(short id)
        {
            // Only the group number is set before processing.
            var model = new GroupCycleProgramViewModel() { CycleProgram = new GroupCycleProgramModel() };
            model.CycleProgram.Grp_No = id;
            await ProcessCycleProgramAsync(model);
            // Both fields are emptied so the JSON response leaves out the shift data and the group
            // list.
            model.AllShiftsInJsonFormat = string.Empty;
            model.Groups = new List<KeyValuePair<short, string>>();

            return Json(model);
        }
    }
}
