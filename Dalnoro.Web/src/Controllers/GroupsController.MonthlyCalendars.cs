/*
 * Serves a group's monthly shift calendar: the GET actions build a view model through
 * SaveGroupCalendar and render it, and the POST action applies day changes sent as JSON. On POST
 * the posted changes become shift records sent to groupCalendarService. On success it redirects
 * back to the GET view; on failure it re-renders the posted model with the error messages.
 */
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using log4net;
using MD.PersianDateTime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser]
    public partial class GroupsController : BaseController
    {
        /*******************************************************/
        [HttpGet]
        public async Task<ActionResult> MonthlyCalendar(short grpNo, int grpYear, int grpMonth)
        {
            GroupCalendarViewModel groupCalendarViewModel = new GroupCalendarViewModel();

            // The final argument compares a value with itself, so it is true, the same as the
            // pediatric action passes.
            await SaveGroupCalendar(groupCalendarViewModel, grpNo, grpYear, grpMonth, (short)CardHolderType.Pedi == (short)CardHolderType.Pedi);
            
            return View(groupCalendarViewModel);
        }

        /*******************************************************/
        [HttpGet]
        public async Task<ActionResult> PediatricClinicMonthlyCalendar(short grpNo, int grpYear, int grpMonth)
        {
            GroupCalendarViewModel groupCalendarViewModel = new GroupCalendarViewModel();

            await SaveGroupCalendar(groupCalendarViewModel, grpNo, grpYear, grpMonth, true);
            
            return View(groupCalendarViewModel);
        }

        /*******************************************************/
        [HttpPost]
        public async Task<ActionResult> MonthlyCalendar(GroupCalendarViewModel groupCalendarViewModel)
        {
            ClearTempDate();

            // The posted JSON is kept aside and restored after the model is refilled, so whatever
            // the refill leaves in this property, the submitted changes are what get parsed and
            // shown again.
            string rawChengedDaysStatus = groupCalendarViewModel.ChangedDaysStatusInJsonFormat;
            
            await SaveGroupCalendar(groupCalendarViewModel, groupCalendarViewModel.GroupNumber, groupCalendarViewModel.CalendarYear.YearNumber, groupCalendarViewModel.CalendarYear.MonthNumber, false);

            groupCalendarViewModel.ChangedDaysStatusInJsonFormat = rawChengedDaysStatus;

            if (ModelState.IsValid == false)
                return View(groupCalendarViewModel);

            List<GroupChangedDaysStatusModel> changedDaysList = new List<GroupChangedDaysStatusModel>();
            // Blank or missing JSON leaves the list empty, so the service is still called, with no
            // records.
            if (string.IsNullOrWhiteSpace(groupCalendarViewModel.ChangedDaysStatusInJsonFormat) == false)
                changedDaysList = JsonConvert.DeserializeObject<List<GroupChangedDaysStatusModel>>(groupCalendarViewModel.ChangedDaysStatusInJsonFormat);

            var dtoList = changedDaysList.Select(z => new DtoGrpShiftStandardFormat()
            {
                DayAssignedValue = z.DayAssignedValue,
                Grp_No = groupCalendarViewModel.GroupNumber,
                Date = new PersianDateTime(groupCalendarViewModel.CalendarYear.YearNumber, z.Month, z.Day).ToDateTime()
            }).ToList();

            try
            {
                await groupCalendarService.GrpShiftEditAsync(dtoList);                  
            
                TempData["SuccessMessage"] = string.Format(Resources.SuccessOperationMessage);
                // Redirecting after a successful post makes a browser refresh reload the calendar
                // instead of resending the form; TempData carries the success message across the
                // redirect.
                return RedirectToAction("MonthlyCalendar", new { grpNo = groupCalendarViewModel.GroupNumber, grpYear = groupCalendarViewModel.CalendarYear.YearNumber, grpMonth = groupCalendarViewModel.CalendarYear.MonthNumber });
            }
            catch (Exception ex)
            {
                // The exception's messages go into ModelState or TempData, and the posted model is
                // shown again below.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return View(groupCalendarViewModel);
        }
    }
}
