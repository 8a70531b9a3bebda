using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Dalnoro.Common.Predicate;
using Dalnoro.Web.Models;
using Dalnoro.Web.Properties;
using MD.PersianDateTime;
using Newtonsoft.Json;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Assets.ClientsServices;
using Dalnoro.Web.Filters;

namespace Dalnoro.Web.Controllers
{
    // Stays out of the build: the two Index actions of another version. The page's model there carries
    // AllShutDownedDayEnum and DayStatusCalendarChanged (the site's CalendarViewModel has
    // ChangedDaysStatusInJsonFormat instead), the year is built by InitializeViewModelDayCalendarStatus,
    // which no part holds, and the save calls CalendarsDeleteClientServAsync, an operation the
    // resource-information service does not have (it has CalendarEdit).
    public partial class CalendarController
    {
        public async Task<ActionResult> Index(int id = 0)
        {
            var resultVm = new CalendarViewModel();
            await InitializeViewModelDayCalendarStatus(resultVm, id);

            return View(resultVm);
        }

        [HttpPost]
        [AjaxOnly]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> Index(CalendarViewModel model)
        {
            try
            {
                #region وضعیت روزهای تقویم

                #region قبل از حذف روز های تقویم کاری

                // The first entry always carries the year-wide status in AllShutDownedDayEnum,
                // dated on day 1 of month 1 of the chosen Persian year. It is sent even when no
                // single day was changed.
                var dtoCalendarStatus = new List<DtoCalendarStandardFormat>
                {
                    new DtoCalendarStandardFormat
                    {
                        #region استاندارد فرمت از روز دریافتی که آکشن موجود در سمت اینجا

                        BranchCode = SecurityContext.CurrentUser.BranchCode,

                        DayStatus = model.AllShutDownedDayEnum,

                        Date = new PersianDateTime(model.CalendarYear.YearNumber, 1, 1)
                            .ToDateTime()

                        #endregion استاندارد فرمت از روز دریافتی که آکشن موجود در سمت اینجا
                    }
                };

                #endregion

                // Changed days are appended after the year entry, so the year entry stays first in
                // the list. A null or empty change list sends only the year entry.
                if (model.DayStatusCalendarChanged != null && model.DayStatusCalendarChanged.Count > 0)
                {
                    // Each changed day is built from the chosen year plus its own month and day. A
                    // month or day outside the Persian calendar makes the PersianDateTime
                    // constructor throw, and the catch below reports it.
                    dtoCalendarStatus.AddRange(
                        model.DayStatusCalendarChanged.Select(x => new DtoCalendarStandardFormat()
                        {
                            BranchCode = SecurityContext.CurrentUser.BranchCode,
                            DayStatus = x.Status,
                            Date = new PersianDateTime(model.CalendarYear.YearNumber, x.Month, x.Day).ToDateTime()
                        }));
                }

                #region حذف تقویم کاری

                // The whole list goes to the service in one call, together with a false flag.
                await _calendarService.CalendarsDeleteClientServAsync(false, dtoCalendarStatus);

                #endregion حذف تقویم کاری

                #endregion

                #region پیغام موفقیت آمیز

                return Json(new { success = true, message = Resources.SuccessOperationMessage });

                #endregion پیغام موفقیت آمیز
            }
            catch (Exception exceptionMessage)
            {
                #region گزارش خطاها

                // Exception messages are copied into ModelState or TempData. Control then falls
                // through to the JSON error result, so the page always gets JSON back.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exceptionMessage,
                    ModelState, TempData);

                #endregion گزارش خطاها
            }

            return Json(GetModelStateErrors(ModelState));
        }

    }
}
