/*
 * Shows and saves a special employee's monthly shift calendar. The GET action builds a fresh view
 * model through SaveSpecialEmployeesCalendar and renders it. The POST action rebuilds the model
 * the same way and turns the posted JSON list of changed days into shift records that
 * empShiftsService stores. On success it redirects back to the GET action for the same employee
 * and month; on failure it shows the view again with the error messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using Newtonsoft.Json;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        /// <summary>
        /// Employee special monthly calendar with selected month (Current month for selected employee)
        /// </summary>
        [AuthorizeUser]
        public async Task<ActionResult> SpecialEmployeesMonthlyCalendar(int specialEmployeeId, int yearNumber, int monthNumber)
        {
            SpecialEmployeesCalendarViewModel viewModel = new SpecialEmployeesCalendarViewModel();

            await SaveSpecialEmployeesCalendar(viewModel, specialEmployeeId, yearNumber, monthNumber, false);

            return View(viewModel);
        }

        /// <summary>
        /// Saves the changed days of the employee's monthly shift calendar
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [AuthorizeUser(Permissions = new int[] { 1412 })]
        public async Task<ActionResult> UpdateSpecialEmployeesCalendarView(SpecialEmployeesCalendarViewModel viewModel)
        {
            ClearTempDate();

            // The posted JSON is held aside and put back after the rebuild call, so the user's
            // submitted changes survive whatever that call does to this property.
            string changedDaysStatusInJsonFormat = viewModel.ChangedDaysStatusInJsonFormat;
            await SaveSpecialEmployeesCalendar(viewModel, viewModel.EmployeeNumber, viewModel.CalendarYear.YearNumber, viewModel.CalendarYear.MonthNumber, false);
            viewModel.ChangedDaysStatusInJsonFormat = changedDaysStatusInJsonFormat;

            // When validation fails, the view shows the rebuilt calendar together with the user's
            // pending changes.
            if (!ModelState.IsValid)
                return View(viewModel);

            List<SpecialEmployeesChangedDaysStatusModel> changedDays = new List<SpecialEmployeesChangedDaysStatusModel>();
            // Blank or whitespace input leaves the list empty, so the service receives an empty
            // list.
            if (!string.IsNullOrWhiteSpace(viewModel.ChangedDaysStatusInJsonFormat))
                changedDays = JsonConvert.DeserializeObject<List<SpecialEmployeesChangedDaysStatusModel>>(viewModel.ChangedDaysStatusInJsonFormat);

            // The year comes from the view model, and each entry supplies its own month and day.
            // For example, year 1401, month 7 and day 15 go into PersianDateTime and come out as a
            // Gregorian DateTime.
            List<DtoEmpShiftStandardFormat> shiftRecords = changedDays
                .Select(x => new DtoEmpShiftStandardFormat()
                {
                    DayAssignedValue = x.DayAssignedValue,
                    Emp_No = viewModel.EmployeeNumber,
                    Date = new PersianDateTime(viewModel.CalendarYear.YearNumber, x.Month, x.Day).ToDateTime()
                })
                .ToList();

            try
            {
                await empShiftsService.EmpShiftSaveAsync(shiftRecords);

                TempData["SuccessMessage"] = string.Format(Resources.SuccessOperationMessage);
                // Redirecting after a successful save means refreshing the page reloads the
                // calendar instead of posting the changes again.
                return RedirectToAction(nameof(EmployeeController.SpecialEmployeesMonthlyCalendar), new { specialEmployeeId = viewModel.EmployeeNumber, yearNumber = viewModel.CalendarYear.YearNumber, monthNumber = viewModel.CalendarYear.MonthNumber });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return View(viewModel);
        }
    }
}
