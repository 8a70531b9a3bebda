/*
 * Handles an AJAX POST that marks one calendar day as working or shut down, either for selected
 * work groups or for the kind of update the request names. The action gathers group numbers,
 * parses the Persian date text, maps the calendar status to a work-program status, and passes all
 * of it to the calendar service. Success returns a JSON message. Any thrown error, including the
 * action's own validation errors, is moved into model state or TempData and returned as JSON
 * errors.
 */
#region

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

#endregion

namespace Dalnoro.Web.Controllers
{
    [AuthorizeUser(Permissions = new[] { 1612 })]
    public partial class CalendarController : BaseController
    {
        #region VariabService

        private readonly ParamFileService _paramFileService;//مربوط به پارامفایل
        private readonly GroupService _groupService;//مربوط به گروه کاری
        private readonly CalendarService _calendarService;
        private readonly EmployeeService _employeeService;

        // Static, so every instance of this controller shares one list.
        private static List<int[]> _fixedMonthDays;

        #endregion

        #region Construct

        // The four services arrive through the constructor and are kept in read-only fields, so
        // each request works with the instances it was built with.
        public CalendarController(CalendarService calendarService, ParamFileService paramFileService,
            EmployeeService employeeService, GroupService groupService)
        {
            _calendarService = calendarService;
            _paramFileService = paramFileService;
            _employeeService = employeeService;
            _groupService = groupService;
        }

        #endregion

        #region Initial Method

        // The action accepts only AJAX POST requests; the request body is bound to a
        // ShutdownDayModal.
        [AjaxOnly]
        [HttpPost]
        public async Task<JsonResult> ShutdownDay(ShutdownDayModal model)
        {
            // Every failure below, whether a validation exception thrown here or an error from a
            // service, ends in the catch block instead of reaching the client as an unhandled
            // error.
            try
            {
                // نگهداری لیست کد های گروه کاری های دریافتی
                List<short> groupNoes = new List<short>();

                // Group numbers are gathered only when the day is changed for groups (the model's
                // ShutDownTodayEnum is the UpdateCalenTypeEnumeration the service takes). For any
                // other value, an empty list reaches the service.
                if (model.ShutDownTodayEnum == UpdateCalenTypeEnumeration.Groups)
                {
                    // کمک جی کوئری ارتباط دارد
                    // که گروهی بودن قید شده باشد
                    if (string.IsNullOrWhiteSpace(model.SelectedGroupsFiltering))
                    {
                        // Grid criteria are built from the filter text with an empty string, two
                        // zeros and an empty list as the other arguments, and the group service
                        // turns them into a list of group numbers.
                        var groupFilter =
                            MdsGridViewHelper.CreateGridViewCriteria<DtoGroup>(model.SelectedGroupsFiltering,
                                string.Empty,
                                0,
                                0,
                                new List<string>());
                        // کشیدن همه گروه های سطح کاربر جاری برای اعمال شیف
                        groupNoes = _groupService.GroupGetListForGroupNumber(
                            groupFilter);
                    }
                    else
                        // این گروه های دریافتی از 
                        // سایت می باشند که باز گرداند داده شده اند
                        if (!string.IsNullOrWhiteSpace(model.SelectedGrpNoesInJsonFormat))
                            // تبدیل گروهی بودن از حالت متنی به
                            // اینت برای ارسال به سمت سرور دیکد اطلاعات دریافتی
                            groupNoes =
                                JsonConvert.DeserializeObject<List<short>>(model.SelectedGrpNoesInJsonFormat);
                }

                #region تاریخ دریافتی از آکشن در سمت سرور

                // تبدیل سوپل سازگار به شمسی دattime
                var persianDateTime = new PersianDateTime();
                // If the text cannot be parsed, the value checked next decides whether the request
                // goes on.
                bool convertResult = PersianDateTime.TryParse(model.Date, out persianDateTime);

                // A date at or below PersianDateTime.MinValue is rejected with the required-value
                // message for the Date field, so the service is never called without a usable
                // date.
                if (persianDateTime <= PersianDateTime.MinValue)
                    throw new Exception(string.Format(Resources.NumberRequiredValidationErrorMessage,
                       Resources.Date));

                #endregion تاریخ دریافتی از آکشن در سمت سرور

                #region ست کردن تعطیلی روز دریافت شده براساس بخشنامه

                #region ایا روز جاری تعطیل شود یا کاری

                // The calendar status is mapped to the work-program status the service takes:
                // Normal and Project both become Ordinary, and Unwork becomes Shutdown.
                DayStatusEmployeeWorkProgramEnumeration isTodayIsWorking;
                switch (model.Status)
                {
                    case DayStatusCalenEnumeration.Normal:
                    case DayStatusCalenEnumeration.Project:
                        isTodayIsWorking = DayStatusEmployeeWorkProgramEnumeration.Ordinary;
                        break;
                    case DayStatusCalenEnumeration.Unwork:
                        isTodayIsWorking = DayStatusEmployeeWorkProgramEnumeration.Shutdown;
                        break;
                    // Any other status value stops the request with the required-value message for
                    // the Status field.
                    default:
                        #region چک وضعیت بودن در حالت بودن

                        throw new Exception(string.Format(Resources.NumberRequiredValidationErrorMessage,
                            Resources.Status));

                        #endregion چک وضعیت بودن در حالت بودن
                }

                #endregion ایا روز جاری تعطیل شود یا کاری

                #region نوع برنامه کاری شیف

                // The Persian date is converted to a DateTime here, so the service receives a
                // Gregorian date together with the group list, the mapped status and the update
                // type.
                await _calendarService.CalendarChangeStatusOfSpecificDayAsync(groupNoes,
                    persianDateTime.ToDateTime(), isTodayIsWorking, model.ShutDownTodayEnum);

                #endregion نوع برنامه کاری شیف

                #endregion ست کردن تعطیلی روز دریافت شده براساس بخشنامه

                #region موفقیت آمیز

                return Json(new { success = true, message = Resources.SuccessOperationMessage });

                #endregion موفقیت آمیز
            }
            catch (Exception exceptionMessage)
            {
                #region گزارش خطاها

                // The exception's messages are copied into ModelState or TempData, and execution
                // then falls through to the error response below.
                WebExceptionHelper.FillModelStateOrTempDataWithExceptionMessages(exceptionMessage,
                    ModelState, TempData);

                #endregion گزارش خطاها
            }

            // Reached only after an exception, since the success path returns earlier; the errors
            // collected from ModelState are sent back as JSON.
            return Json(GetModelStateErrors(ModelState));
        }

        #endregion
    }
}
