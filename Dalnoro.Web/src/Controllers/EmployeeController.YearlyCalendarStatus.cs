/*
 * Saves a special employee's yearly calendar, then applies per-day status changes posted as a JSON
 * list. Each changed day becomes a DtoEmpShiftStandardFormat saved through empShiftsService. On
 * success it sets a success message and redirects to the yearly calendar for the same employee and
 * year. On invalid model state or a failed save it re-renders the view with the posted model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts;
using Dalnoro.Common.Predicate;
using Newtonsoft.Json;
using Dalnoro.Web.Properties;
using Dalnoro.Web.Filters;

namespace Dalnoro.Web.Controllers
{
    public partial class EmployeeController : BaseController
    {
        #region SpecialEmployees

        public async Task<ActionResult> SpecialEmployeesYearlyCalendarChangeStatus(SpecialEmployeesCalendarViewModel specialEmployeesCalendarViewModel)
        {
            ClearTempDate();

            // The JSON is captured before SaveSpecialEmployeesCalendar and restored after it, so
            // the day changes applied below are the ones originally posted, whatever that call
            // does to the model.
            var changedDaysStatusInJsonFormat = specialEmployeesCalendarViewModel.ChangedDaysStatusInJsonFormat;

            await SaveSpecialEmployeesCalendar(specialEmployeesCalendarViewModel, specialEmployeesCalendarViewModel.EmployeeNumber, specialEmployeesCalendarViewModel.CalendarYear.YearNumber, (int)Definitions.ShowMenuOn.SpecialEmployees, false);

            specialEmployeesCalendarViewModel.ChangedDaysStatusInJsonFormat = changedDaysStatusInJsonFormat;

            // Validity is checked only after the calendar save, and before any day changes are
            // saved.
            if (!ModelState.IsValid)
            {
                return View(specialEmployeesCalendarViewModel);
            }

            var changedDaysStatusModelList = new List<SpecialEmployeesChangedDaysStatusModel>();

            // A null or blank JSON string leaves the list empty, so an empty list is passed to
            // EmpShiftSaveAsync.
            if (!string.IsNullOrWhiteSpace(specialEmployeesCalendarViewModel.ChangedDaysStatusInJsonFormat))
                changedDaysStatusModelList = JsonConvert
                    .DeserializeObject<List<SpecialEmployeesChangedDaysStatusModel>>(specialEmployeesCalendarViewModel.ChangedDaysStatusInJsonFormat);

            // A confirmation flag is kept only for its matching exception type. For example, a
            // LeftWork item keeps LeftWorkConfirmation and gets a null DayOffConfirmation.
            var changedDaysStatus = changedDaysStatusModelList.Select(item => new DtoEmpShiftStandardFormat
            {
                EmployeeNumber = specialEmployeesCalendarViewModel.EmployeeNumber,
                Date = item.Date,
                OfficialHoliday = item.OfficialHoliday,
                SumOfPresenceTime = item.SumOfPresenceTime,
                SpecialDayTitle = item.Description,
                IsLeavingBeforeOfficialExitTime = item.IsLeavingBeforeOfficialExitTime,
                ExecptionType = item.ExecptionType,
                ExcpetionCode = item.ExcpetionCode,
                LeftWorkConfirmation = item.ExecptionType == (int)ExecptionType.LeftWork ? (bool?)item.LeftWorkConfirmation : null,
                DayOffConfirmation = item.ExecptionType == (int)ExecptionType.DayOff ? (bool?)item.DayOffConfirmation : null,
            }).ToList();

            try
            {
                await empShiftsService.EmpShiftSaveAsync(changedDaysStatus);

                TempData["SuccessMessage"] =
                    string.Format(Resources.SuccessOperationMessage);

                return RedirectToAction("SpecialEmployeesYearlyCalendar",
                    new { employeeNumber = specialEmployeesCalendarViewModel.EmployeeNumber, calendarYear = specialEmployeesCalendarViewModel.CalendarYear.YearNumber });
            }
            catch (Exception e)
            {
                // Exception messages go to ModelState or TempData, and control falls through to
                // re-render the view below.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(e, ModelState, TempData);
            }


            return View(specialEmployeesCalendarViewModel);
        }
        #endregion
    }
}
