/*
 * Serves a group's cycle program and its yearly calendar. GroupCycleProgram seeds a view model
 * with the group number and lets ProcessCycleProgramAsync fill it before rendering. YearlyCalendar
 * calls SaveGroupCalendar on every request. On a valid POST it turns the posted JSON of changed
 * days into shift DTOs, passes them to groupCalendarService and redirects back with a success
 * message.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using MD.PersianDateTime;
using System.Net.NetworkInformation;
using Dalnoro.SharedConcepts.Dto;
using AutoMapper;
using System.Data;

#endregion

namespace Dalnoro.Web.Controllers
{
    public partial class GroupsController : BaseController
    {
        #region Methods

        #region Action Methods

        #region GroupCycleProgram

        public async Task<ActionResult> GroupCycleProgram(short groupNumber)
        {
            var cycleProgramViewModel = new GroupCycleProgramViewModel { CycleProgram = new GroupCycleProgramModel() };
            cycleProgramViewModel.CycleProgram.Grp_No = groupNumber;

            await ProcessCycleProgramAsync(cycleProgramViewModel);

            return View(cycleProgramViewModel);
        }

        #endregion

        public async Task<ActionResult> YearlyCalendar(GroupCalendarViewModel model)
        {
            ClearTempDate();

            // SaveGroupCalendar is given the whole model, so the posted JSON is kept aside and
            // restored, which lets the changes survive that call.
            var changedDaysStatusInJsonFormat = model.ChangedDaysStatusInJsonFormat;
            await SaveGroupCalendar(model, model.GroupNumber, model.CalendarYear.YearNumber, 1, false);
            model.ChangedDaysStatusInJsonFormat = changedDaysStatusInJsonFormat;

            // The edits are applied only on a post with a valid model state; a GET (as after the
            // redirect below) or an invalid model renders the view again without saving.
            if (!ModelState.IsValid || Request.HttpMethod != "POST")
            {
                return View(model);
            }

            var changedDaysStatus = new List<GroupChangedDaysStatusModel>();
            // A missing or blank JSON string leaves the list empty, so the edit call below
            // receives an empty list.
            if (!string.IsNullOrWhiteSpace(model.ChangedDaysStatusInJsonFormat)) changedDaysStatus = JsonConvert.DeserializeObject<List<GroupChangedDaysStatusModel>>(model.ChangedDaysStatusInJsonFormat);
            var GrpShiftFromJsonList = changedDaysStatus.Select(x => MapDtoHelper.GroupChangedDaysStatusModelToDtoGrpShiftStandardFormat(x)).ToList();

            try
            {
                await groupCalendarService.GrpShiftEditAsync(GrpShiftFromJsonList);
                TempData["SuccessMessage"] = String.Format(Properties.Resources.SuccessOperationMessage);

                // The route keys match the model's binding names, so the redirected GET rebinds
                // the same group and year.
                return RedirectToAction("YearlyCalendar", new System.Web.Routing.RouteValueDictionary { { "GroupNumber", model.GroupNumber }, { "CalendarYear.YearNumber", model.CalendarYear.YearNumber } });
            }
            catch (Exception ex)
            {
                // On failure, the messages go into ModelState or TempData and the posted model is
                // shown again unsaved.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return View(model);
        }

        #endregion

        #endregion
    }
}
