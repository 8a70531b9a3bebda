/*
 * Saves monthly employee shift assignments posted as a JSON string, then reloads the month's shift
 * grid and returns the updated model as JSON. Valid entries are turned into dated shift records
 * and saved in one batch. ApplyMonthlyTimeShift is started before the grid is loaded and awaited
 * afterwards. Any exception goes into ModelState or TempData and comes back as the same error JSON
 * used for invalid input.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Filters;
using Dalnoro.Web.Models;
using Newtonsoft.Json;
using MD.PersianDateTime;


namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {

        public async Task<ActionResult> MonthlyEmpsAssignedShiftsList(MonthlyTimeShiftViewModel model, bool isUserPressTheSearchKey = false)
        {
            // Invalid input returns the errors at once, so nothing is saved.
            if (ModelState.IsValid == false)
            {
                return Json(GetModelStateErrors(ModelState));
            }

            try
            {
                var shiftsChangings = JsonConvert.DeserializeObject<List<MonthlyTimeShiftSaveModel>>(model.ShiftsChanging);
                var dtos = new List<DtoEmpShiftStandardFormat>();
                foreach (var empShift in shiftsChangings)
                {
                    // An entry with neither code positive makes no record.
                    if (empShift.ShiftNumber <= 0 && empShift.WorkProgram <= 0)
                    {
                        continue;
                    }

                    // WorkProgram wins over ShiftNumber: WorkProgram 3 and ShiftNumber 5 give 3,
                    // while WorkProgram 0 and ShiftNumber 5 give 5.
                    var shiftCode = empShift.WorkProgram > 0 ? empShift.WorkProgram : empShift.ShiftNumber;
                    // The date string is read as a Persian calendar date and stored as a Gregorian
                    // DateTime.
                    var date = PersianDateTime.Parse(empShift.Date);
                    dtos.Add(new DtoEmpShiftStandardFormat
                    {
                        Emp_No = empShift.EmpNo,
                        Date = date.ToDateTime(),
                        DayAssignedValue = shiftCode
                    });
                }

                if (dtos.Count > 0)
                {
                    await empShifts.EmpShiftSaveAsync(dtos);
                }

                var applyTask = ApplyMonthlyTimeShift(model, true);
                model.GridViewModel = await GetMonthlyTimeShiftGrid(
                    model.Year,
                    model.Month,
                    loadWithTabState: false);
                // Awaiting here sends a failure of the apply task to the catch below.
                await applyTask;

                // When ViewBag.SelectedSectionNumbers is null, the client gets an empty JSON
                // array.
                model.SelectedSectionNumbersInJsonFormat = (ViewBag.SelectedSectionNumbers != null)
                                ? JsonConvert.SerializeObject(ViewBag.SelectedSectionNumbers)
                                : "[]";

                return Json(new
                {
                    isSuccess = true,
                    resultData = model
                });
            }
            catch (Exception ex)
            {
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
            }

            return Json(GetModelStateErrors(ModelState));
        }
    }
}
