/*
 * ChangeShift handles a posted swap of shifts between two employees and answers in JSON. If the
 * change-shift wall flag is off, it returns a login URL. Otherwise it awaits ApplyShiftChange,
 * then calls the employee-shift service, and reports success or the collected model-state errors.
 * GetDaysModels builds one DaysModel per day of a month window, marking non-working days from the
 * current user's branch calendar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Web.Models;
using MD.PersianDateTime;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.Web.Properties;

namespace Dalnoro.Web.Controllers
{
    public partial class ShiftsController : BaseController
    {
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> ChangeShift(ChangeShiftViewModel model)
        {
            #region if Change Shift Wall does not open , Shift Change is not possible
            // When this flag is false, the response carries only a Url to Account/Login and no
            // Result, so the client must check for Url.
            if (StaticAssets.IsChangShiftForWall == false)
            {
	            return Json(new {Url = Url.Action("Login", "Account")});
			}
            #endregion

            // ApplyShiftChange runs before ModelState is checked, so any errors it adds stop the
            // swap.
            await ApplyShiftChange(model);
            // Day is always overwritten with Int_MinusOne, so any Day value the client posts is
            // ignored.
            model.Day = DalnoroDefaultSetting.Int_MinusOne;
			if (ModelState.IsValid)
			{
                try
                {
                    // DateFormatted is parsed as a Persian date with the given separator pattern
                    // and turned into its int form. A parse failure throws and lands in the catch.
                    this.empShifts.EmployeeChangeShiftForOnlySelfPersonnel(model.EmpNo1, model.EmpNo2,
	                    PersianDateTime.Parse(model.DateFormatted, "\\/|-").ToShortDateInt(),
	                    model.Day);

	                TempData["SuccessMessage"] = Resources.SuccessOperationMessage;

	                return Json(new {Result = true, Message = string.Format(Resources.SuccessOperationMessage)});
				}
                catch (Exception ex)
				{
	                // Any exception is copied into ModelState or TempData, and execution then
	                // falls through to the error response below.
	                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(ex, ModelState, TempData);
				}
			}
			// This line is reached both when the model is invalid and after a caught exception.
			return Json(GetModelStateErrors(ModelState));
        }

		private async Task<List<DaysModel>> GetDaysModels(int year, int month)
        {
            #region Find Start And End Of Shifts In Context

            MD.PersianDateTime.PersianDateTime currentDateTime = MD.PersianDateTime.PersianDateTime.Now;

            // The parameter file comes from the current Persian year and month, not from the year
            // and month arguments. Its Start_Day sets where the window begins.
            var parmFile = CachedParams.GetParamFile(currentDateTime.Year, currentDateTime.Month);
            int branchCode = SecurityContext.CurrentUser.BranchCode;


            var dayIndex = 0;
            var item = new List<DaysModel>();

            // Datetime From Day 1 to End
            var dateTime = DalnoroDateAndTimeMethods.GetStartAndEndTimeOfMonth(parmFile.Start_Day, year, month);
            var now = dateTime[0];
            var end = dateTime[1];

            // Calendar rows for the whole window are fetched once. Each day is then matched by
            // month and day number only.
            var calanderDataResult =await calendar.CalendarGetWithIntervalAsync(branchCode, now, end);


            await Task.Run(() =>
            {
                while (now <= end)
                {
                    var currentDateTimeDayCalen =
                        calanderDataResult.FirstOrDefault(c => c.MonthNumber ==
                                                                now.Month && c.DayNumber == now.Day);


                    var titleToolTip = now.ToLongDateString();

					// The status text is appended only for statuses above WorkingDay. A day with
					// no calendar row keeps the plain date and gets DayStatus 0.
					if (currentDateTimeDayCalen?.DayStatus > CalendarDayTypesEnum.WorkingDay)
                    {
                        // First throws if no select item has this status value.
                        titleToolTip = titleToolTip + " - " + StaticAssets.DayStatusCalenSelectListItems.First(s => s.Value == ((short)currentDateTimeDayCalen.DayStatus).ToString()).Text;
                    }

                    item.Add(new DaysModel()
                    {
                        DayIndex = dayIndex,
						DayNumber = now.Day,
						MonthNumber=now.Month,
                        DayNumberString = now.DayOfWeek == DayOfWeek.Friday ? Resources.Friday1 : now.Day.ToCurrentCultureNumber(),
                        IsFriday = now.DayOfWeek == DayOfWeek.Friday,
                        Title = titleToolTip,
                        Date = now.ToShortDateInt(),
                        DayStatus = (short)(currentDateTimeDayCalen == null ? 0 : currentDateTimeDayCalen.DayStatus),
                    });

                    // dayIndex starts at 0, so a 30-day window yields indexes 0 to 29.
                    dayIndex += Dalnoro.SharedConcepts.DalnoroDefaultSetting.Int_Plus_1;

                    now = now.AddDays(Dalnoro.SharedConcepts.DalnoroDefaultSetting.Int_Plus_1);
                }
            });
            #endregion

            return item;

        }
	}
}
